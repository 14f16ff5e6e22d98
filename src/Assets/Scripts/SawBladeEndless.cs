/*
 * Moves a saw blade down the tower while spinning it about its own vertical axis. Start scales it,
 * parents it to Tower and centres it on Tower's x and z. Update then descends at
 * MoveTowerTexture.fScrollSpeed times fMultiplier per second.
 */
using System;
using UnityEngine;

[Serializable]
public class SawBladeEndless : MonoBehaviour
{
	public float fRotateSpeed;

	private float fSpeed;

	public float fMultiplier;

	private float fInitialPosition;

	public Transform Tower;

	public SawBladeEndless()
	{
		fInitialPosition = 80f;
	}

	public virtual void Start()
	{
		transform.localScale = new Vector3(1.5f, 1f, 1.5f);
		transform.parent = Tower;
		Vector3 vPosition = transform.position;
		vPosition.x = Tower.position.x;
		vPosition.z = Tower.position.z;
		transform.position = vPosition;
	}

	public virtual void Update()
	{
		fSpeed = MoveTowerTexture.fScrollSpeed * fMultiplier * Time.deltaTime;
		transform.Translate(0f, -fSpeed, 0f);
		transform.Rotate(0f, fRotateSpeed * Time.deltaTime, 0f, Space.Self);
	}

	public virtual void Main()
	{
	}
}
