/*
 * Moves one platform down the tower and spins it about the vertical axis. Start scales it, parents
 * it to Tower and centres it on Tower's x and z, then picks a spin speed once from the current
 * level. Update descends at MoveTowerTexture.fScrollSpeed times fMultiplier per second (3 × 10 =
 * 30 units per second with the defaults) and rotates at the chosen speed.
 */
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
		// Integer Range(0, 10) returns 0 to 9, so 1 to 5 (five values in ten) picks a positive
		// spin and 0 or 6 to 9 picks a negative one.
		int num = Random.Range(0, 10);
		if (0 < num && num <= 5)
		{
			int iLevel = RunnerEndless.iCurrentLevel;
			if (iLevel == 1)
			{
				// Integer Range excludes its maximum, so level 1 gives 0 to 24 degrees per second,
				// level 2 gives 25 to 49, and so on; a level outside 1 to 10 leaves fRotateSpeed
				// unchanged.
				fRotateSpeed = Random.Range(0, 25);
			}
			else if (iLevel == 2)
			{
				fRotateSpeed = Random.Range(25, 50);
			}
			else if (iLevel == 3)
			{
				fRotateSpeed = Random.Range(50, 75);
			}
			else if (iLevel == 4)
			{
				fRotateSpeed = Random.Range(75, 100);
			}
			else if (iLevel == 5)
			{
				fRotateSpeed = Random.Range(100, 125);
			}
			else if (iLevel == 6)
			{
				fRotateSpeed = Random.Range(125, 150);
			}
			else if (iLevel == 7)
			{
				fRotateSpeed = Random.Range(150, 175);
			}
			else if (iLevel == 8)
			{
				fRotateSpeed = Random.Range(175, 200);
			}
			else if (iLevel == 9)
			{
				fRotateSpeed = Random.Range(200, 225);
			}
			else if (iLevel == 10)
			{
				fRotateSpeed = Random.Range(225, 250);
			}
		}
		else
		{
			int iLevel = RunnerEndless.iCurrentLevel;
			if (iLevel == 1)
			{
				// Mirrors the positive branch with negative speeds, so the platform turns the
				// other way.
				fRotateSpeed = Random.Range(0, -25);
			}
			else if (iLevel == 2)
			{
				fRotateSpeed = Random.Range(-25, -50);
			}
			else if (iLevel == 3)
			{
				fRotateSpeed = Random.Range(-50, -75);
			}
			else if (iLevel == 4)
			{
				fRotateSpeed = Random.Range(-75, -100);
			}
			else if (iLevel == 5)
			{
				fRotateSpeed = Random.Range(-100, -125);
			}
			else if (iLevel == 6)
			{
				fRotateSpeed = Random.Range(-125, -150);
			}
			else if (iLevel == 7)
			{
				fRotateSpeed = Random.Range(-150, -175);
			}
			else if (iLevel == 8)
			{
				fRotateSpeed = Random.Range(-175, -200);
			}
			else if (iLevel == 9)
			{
				fRotateSpeed = Random.Range(-200, -225);
			}
			else if (iLevel == 10)
			{
				fRotateSpeed = Random.Range(-225, -250);
			}
		}
	}

	public virtual void Main()
	{
	}
}
