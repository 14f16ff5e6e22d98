using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class PlatformEndless : MonoBehaviour
{
	public Transform Tower;

	private float fRotateSpeed;

	private float fSpeed;

	private float fInitialPosition;

	private float fMultiplier;

	public PlatformEndless()
	{
		fInitialPosition = 80f;
		fMultiplier = 10f;
	}

	public virtual void Start()
	{
		transform.localScale = new Vector3(10.2f, 0.8f, 10.2f);
		transform.parent = Tower;
		Vector3 vPosition = transform.position;
		vPosition.x = Tower.position.x;
		vPosition.z = Tower.position.z;
		transform.position = vPosition;
		AdjustRotationSpeed();
	}

	public virtual void Update()
	{
		fSpeed = MoveTowerTexture.fScrollSpeed * fMultiplier * Time.deltaTime;
		transform.Translate(0f, -fSpeed, 0f);
		transform.Rotate(0f, fRotateSpeed * Time.deltaTime, 0f);
	}

	public virtual void AdjustRotationSpeed()
	{
		int num = Random.Range(0, 10);
		if (0 < num && num <= 5)
		{
			int num2 = RunnerEndless.iCurrentLevel;
			if (num2 == 1)
			{
				fRotateSpeed = Random.Range(0, 25);
			}
			else if (num2 == 2)
			{
				fRotateSpeed = Random.Range(25, 50);
			}
			else if (num2 == 3)
			{
				fRotateSpeed = Random.Range(50, 75);
			}
			else if (num2 == 4)
			{
				fRotateSpeed = Random.Range(75, 100);
			}
			else if (num2 == 5)
			{
				fRotateSpeed = Random.Range(100, 125);
			}
			else if (num2 == 6)
			{
				fRotateSpeed = Random.Range(125, 150);
			}
			else if (num2 == 7)
			{
				fRotateSpeed = Random.Range(150, 175);
			}
			else if (num2 == 8)
			{
				fRotateSpeed = Random.Range(175, 200);
			}
			else if (num2 == 9)
			{
				fRotateSpeed = Random.Range(200, 225);
			}
			else if (num2 == 10)
			{
				fRotateSpeed = Random.Range(225, 250);
			}
		}
		else
		{
			int num3 = RunnerEndless.iCurrentLevel;
			if (num3 == 1)
			{
				fRotateSpeed = Random.Range(0, -25);
			}
			else if (num3 == 2)
			{
				fRotateSpeed = Random.Range(-25, -50);
			}
			else if (num3 == 3)
			{
				fRotateSpeed = Random.Range(-50, -75);
			}
			else if (num3 == 4)
			{
				fRotateSpeed = Random.Range(-75, -100);
			}
			else if (num3 == 5)
			{
				fRotateSpeed = Random.Range(-100, -125);
			}
			else if (num3 == 6)
			{
				fRotateSpeed = Random.Range(-125, -150);
			}
			else if (num3 == 7)
			{
				fRotateSpeed = Random.Range(-150, -175);
			}
			else if (num3 == 8)
			{
				fRotateSpeed = Random.Range(-175, -200);
			}
			else if (num3 == 9)
			{
				fRotateSpeed = Random.Range(-200, -225);
			}
			else if (num3 == 10)
			{
				fRotateSpeed = Random.Range(-225, -250);
			}
		}
	}

	public virtual void Main()
	{
	}
}
