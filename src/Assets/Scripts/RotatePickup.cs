/*
 * Spins this object about its vertical axis at fRotateSpeed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class RotatePickup : MonoBehaviour
{
	public float fRotateSpeed;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(0f, fRotateSpeed * Time.deltaTime, 0f);
	}

	public virtual void Main()
	{
	}
}
