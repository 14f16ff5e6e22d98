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
		float x = Tower.position.x;
		Vector3 val = transform.position;
		val.x = x;
		transform.position = val;
		float z = Tower.position.z;
		Vector3 val3 = transform.position;
		val3.z = z;
		transform.position = val3;
	}

	public virtual void Update()
	{
		fSpeed = MoveTowerTexture.fScrollSpeed * fMultiplier * Time.deltaTime;
		transform.Translate(0f, 0f - fSpeed, 0f);
		transform.Rotate(0f, fRotateSpeed * Time.deltaTime, 0f, Space.Self);
	}

	public virtual void Main()
	{
	}
}
