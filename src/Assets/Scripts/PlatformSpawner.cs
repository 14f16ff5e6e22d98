/*
 * Pools four kinds of platform and releases them one at a time down the tower. SetObstacles, run
 * from Start, fills every pool with hidden, scaled-down clones of the matching prefab. Each frame
 * Update rolls a kind and activates its next pooled copy if the current gap has passed, moves
 * copies that fell below y -70 back to fInitialPosition and hides them, then re-rolls the gap from
 * the level. All four pools are indexed up to PlatformV1Array's length, so each must be at least
 * that long.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;

[Serializable]
public class PlatformSpawner : MonoBehaviour
{
	public GameObject[] PlatformV1Array;

	public GameObject PlatformV1;

	public GameObject[] PlatformV2Array;

	public GameObject PlatformV2;

	public GameObject[] PlatformV3Array;

	public GameObject PlatformV3;

	public GameObject[] PlatformV4Array;

	public GameObject PlatformV4;

	/// <summary>
	/// Minimum seconds between two spawns, re-rolled every frame by SetSpawnTime.
	/// </summary>
	private float fSpawnGapTime;

	private float fPreviousSpawnTime;

	private int iCounter1;

	/// <summary>
	/// Cursors into the V1 to V4 pools in that order; each wraps back to 0.
	/// </summary>
	private int iCounter2;

	private int iCounter3;

	private int iCounter4;

	private int iCounter5;

	private float fInitialPosition;

	private int iObjectsActive;

	public PlatformSpawner()
	{
		fSpawnGapTime = 3f;
		fInitialPosition = 100f;
	}

	public virtual void Start()
	{
		SetObstacles();
	}

	public virtual void Update()
	{
		SpawnObstacles();
		ResetObstacles();
		SetSpawnTime();
	}

	public virtual void SetObstacles()
	{
		for (int num = 0; num < PlatformV1Array.Length; num++)
		{
			PlatformV1Array[num] = (GameObject)Object.Instantiate(PlatformV1);
			// Deactivating the clone keeps it out of the scene until SpawnObstacles picks it.
			PlatformV1Array[num].active = false;
			PlatformV1Array[num].name = "Platform_v1_" + num;
			PlatformV1Array[num].transform.localScale = new Vector3(0.15f, 0.1f, 0.15f);
			PlatformV2Array[num] = (GameObject)Object.Instantiate(PlatformV2);
			PlatformV2Array[num].active = false;
			PlatformV2Array[num].name = "Platform_v2_" + num;
			PlatformV2Array[num].transform.localScale = new Vector3(0.15f, 0.1f, 0.15f);
			PlatformV3Array[num] = (GameObject)Object.Instantiate(PlatformV3);
			PlatformV3Array[num].active = false;
			PlatformV3Array[num].name = "Platform_v3_" + num;
			PlatformV3Array[num].transform.localScale = new Vector3(0.15f, 0.1f, 0.15f);
			PlatformV4Array[num] = (GameObject)Object.Instantiate(PlatformV4);
			PlatformV4Array[num].active = false;
			PlatformV4Array[num].name = "Platform_v4_" + num;
			PlatformV4Array[num].transform.localScale = new Vector3(0.15f, 0.1f, 0.15f);
		}
	}

	public virtual void SpawnObstacles()
	{
		// Integer Range(1, 6) yields 1 to 5: 1 or 2 picks V1, 3 picks V2, 4 picks V3 and 5 picks
		// V4, so V1 is chosen twice as often as each other kind.
		int num = Random.Range(1, 6);
		if (num == 1 || num == 2)
		{
			// Compares against the last spawn time; with a spawn at 10 s and a gap of 3 s, nothing
			// spawns until fixedTime passes 13 s.
			if (fPreviousSpawnTime + fSpawnGapTime < Time.fixedTime)
			{
				// The cursor advances only when its copy is already active, then activates the
				// copy it lands on. With 5 copies, once it reaches index 4 the next eligible frame
				// resets it to 0 without spawning, and because fPreviousSpawnTime is left
				// unchanged a spawn can follow on a later frame.
				if (iCounter2 < PlatformV1Array.Length - 1)
				{
					if (PlatformV1Array[iCounter2].active)
					{
						iCounter2++;
					}
					PlatformV1Array[iCounter2].SetActiveRecursively(true);
					// Gives each spawn a random yaw of 0 to 359 degrees.
					PlatformV1Array[iCounter2].transform.localRotation = Quaternion.Euler(0f, Random.Range(0, 360), 0f);
					fPreviousSpawnTime = Time.fixedTime;
				}
				else
				{
					iCounter2 = 0;
				}
			}
		}
		// The other kinds follow the same cursor rules with their own counters; since num is
		// rolled once, at most one kind spawns per frame.
		if (num == 3 && fPreviousSpawnTime + fSpawnGapTime < Time.fixedTime)
		{
			if (iCounter3 < PlatformV2Array.Length - 1)
			{
				if (PlatformV2Array[iCounter3].active)
				{
					iCounter3++;
				}
				PlatformV2Array[iCounter3].SetActiveRecursively(true);
				PlatformV2Array[iCounter3].transform.localRotation = Quaternion.Euler(0f, Random.Range(0, 360), 0f);
				fPreviousSpawnTime = Time.fixedTime;
			}
			else
			{
				iCounter3 = 0;
			}
		}
		if (num == 4 && fPreviousSpawnTime + fSpawnGapTime < Time.fixedTime)
		{
			if (iCounter4 < PlatformV3Array.Length - 1)
			{
				if (PlatformV3Array[iCounter4].active)
				{
					iCounter4++;
				}
				PlatformV3Array[iCounter4].SetActiveRecursively(true);
				PlatformV3Array[iCounter4].transform.localRotation = Quaternion.Euler(0f, Random.Range(0, 360), 0f);
				fPreviousSpawnTime = Time.fixedTime;
			}
			else
			{
				iCounter4 = 0;
			}
		}
		if (num == 5 && fPreviousSpawnTime + fSpawnGapTime < Time.fixedTime)
		{
			if (iCounter5 < PlatformV4Array.Length - 1)
			{
				if (PlatformV4Array[iCounter5].active)
				{
					iCounter5++;
				}
				PlatformV4Array[iCounter5].SetActiveRecursively(true);
				PlatformV4Array[iCounter5].transform.localRotation = Quaternion.Euler(0f, Random.Range(0, 360), 0f);
				fPreviousSpawnTime = Time.fixedTime;
			}
			else
			{
				iCounter5 = 0;
			}
		}
	}

	public virtual void ResetObstacles()
	{
		for (int num = 0; num < PlatformV1Array.Length; num++)
		{
			// Only y is reset on recycling; x and z are kept.
			if (PlatformV1Array[num].transform.position.y < -70f)
			{
				Vector3 vPosition = PlatformV1Array[num].transform.position;
				vPosition.y = fInitialPosition;
				PlatformV1Array[num].transform.position = vPosition;
				PlatformV1Array[num].SetActiveRecursively(false);
			}
			if (PlatformV2Array[num].transform.position.y < -70f)
			{
				Vector3 vPosition = PlatformV2Array[num].transform.position;
				vPosition.y = fInitialPosition;
				PlatformV2Array[num].transform.position = vPosition;
				PlatformV2Array[num].SetActiveRecursively(false);
			}
			if (PlatformV3Array[num].transform.position.y < -70f)
			{
				Vector3 vPosition = PlatformV3Array[num].transform.position;
				vPosition.y = fInitialPosition;
				PlatformV3Array[num].transform.position = vPosition;
				PlatformV3Array[num].SetActiveRecursively(false);
			}
			if (PlatformV4Array[num].transform.position.y < -70f)
			{
				Vector3 vPosition = PlatformV4Array[num].transform.position;
				vPosition.y = fInitialPosition;
				PlatformV4Array[num].transform.position = vPosition;
				PlatformV4Array[num].SetActiveRecursively(false);
			}
		}
	}

	public virtual void SetSpawnTime()
	{
		// This runs every frame, so the gap tested in SpawnObstacles is a fresh draw each frame.
		// Higher levels narrow it: level 1 draws 2.5 to 4.5 s and level 10 draws 0.5 to 1.5 s,
		// while levels outside 1 to 10 keep the last value.
		int iLevel = RunnerEndless.iCurrentLevel;
		if (iLevel == 1)
		{
			fSpawnGapTime = Random.Range(2.5f, 4.5f);
		}
		else if (iLevel == 2)
		{
			fSpawnGapTime = Random.Range(2.2f, 4f);
		}
		else if (iLevel == 3)
		{
			fSpawnGapTime = Random.Range(1.8f, 3f);
		}
		else if (iLevel == 4)
		{
			fSpawnGapTime = Random.Range(1.5f, 3f);
		}
		else if (iLevel == 5)
		{
			fSpawnGapTime = Random.Range(1.2f, 3f);
		}
		else if (iLevel == 6)
		{
			fSpawnGapTime = Random.Range(1f, 3f);
		}
		else if (iLevel == 7)
		{
			fSpawnGapTime = Random.Range(0.8f, 3f);
		}
		else if (iLevel == 8)
		{
			fSpawnGapTime = Random.Range(0.7f, 2.8f);
		}
		else if (iLevel == 9)
		{
			fSpawnGapTime = Random.Range(0.7f, 2.5f);
		}
		else if (iLevel == 10)
		{
			fSpawnGapTime = Random.Range(0.5f, 1.5f);
		}
	}

	public virtual void Main()
	{
	}
}
