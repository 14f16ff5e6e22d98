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

	private float fSpawnGapTime;

	private float fPreviousSpawnTime;

	private int iCounter1;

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
		bool flag = true;
		int num = Random.Range(1, 6);
		if (num == 1 || num == 2)
		{
			if (fPreviousSpawnTime + fSpawnGapTime < Time.fixedTime)
			{
				if (iCounter2 < PlatformV1Array.Length - 1)
				{
					if (PlatformV1Array[iCounter2].active == flag)
					{
						iCounter2++;
					}
					PlatformV1Array[iCounter2].SetActiveRecursively(true);
					int num2 = Random.Range(0, 360);
					Quaternion localRotation = PlatformV1Array[iCounter2].transform.localRotation;
					localRotation = Quaternion.Euler(0f, num2, 0f);
					PlatformV1Array[iCounter2].transform.localRotation = localRotation;
					fPreviousSpawnTime = Time.fixedTime;
				}
				else
				{
					iCounter2 = 0;
				}
			}
		}
		if (num == 3 && fPreviousSpawnTime + fSpawnGapTime < Time.fixedTime)
		{
			if (iCounter3 < PlatformV2Array.Length - 1)
			{
				if (PlatformV2Array[iCounter3].active == flag)
				{
					iCounter3++;
				}
				PlatformV2Array[iCounter3].SetActiveRecursively(true);
				int num4 = Random.Range(0, 360);
				Quaternion localRotation2 = PlatformV2Array[iCounter3].transform.localRotation;
				localRotation2 = Quaternion.Euler(0f, num4, 0f);
				PlatformV2Array[iCounter3].transform.localRotation = localRotation2;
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
				if (PlatformV3Array[iCounter4].active == flag)
				{
					iCounter4++;
				}
				PlatformV3Array[iCounter4].SetActiveRecursively(true);
				int num6 = Random.Range(0, 360);
				Quaternion localRotation3 = PlatformV3Array[iCounter4].transform.localRotation;
				localRotation3 = Quaternion.Euler(0f, num6, 0f);
				PlatformV3Array[iCounter4].transform.localRotation = localRotation3;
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
				if (PlatformV4Array[iCounter5].active == flag)
				{
					iCounter5++;
				}
				PlatformV4Array[iCounter5].SetActiveRecursively(true);
				int num8 = Random.Range(0, 360);
				Quaternion localRotation4 = PlatformV4Array[iCounter5].transform.localRotation;
				localRotation4 = Quaternion.Euler(0f, num8, 0f);
				PlatformV4Array[iCounter5].transform.localRotation = localRotation4;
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
			if (PlatformV1Array[num].transform.position.y < -70f)
			{
				float num2 = fInitialPosition;
				Vector3 val2 = PlatformV1Array[num].transform.position;
				val2.y = num2;
				PlatformV1Array[num].transform.position = val2;
				PlatformV1Array[num].SetActiveRecursively(false);
			}
			if (PlatformV2Array[num].transform.position.y < -70f)
			{
				float num4 = fInitialPosition;
				Vector3 val4 = PlatformV2Array[num].transform.position;
				val4.y = num4;
				PlatformV2Array[num].transform.position = val4;
				PlatformV2Array[num].SetActiveRecursively(false);
			}
			if (PlatformV3Array[num].transform.position.y < -70f)
			{
				float num6 = fInitialPosition;
				Vector3 val6 = PlatformV3Array[num].transform.position;
				val6.y = num6;
				PlatformV3Array[num].transform.position = val6;
				PlatformV3Array[num].SetActiveRecursively(false);
			}
			if (PlatformV4Array[num].transform.position.y < -70f)
			{
				float num8 = fInitialPosition;
				Vector3 val8 = PlatformV4Array[num].transform.position;
				val8.y = num8;
				PlatformV4Array[num].transform.position = val8;
				PlatformV4Array[num].SetActiveRecursively(false);
			}
		}
	}

	public virtual void SetSpawnTime()
	{
		int num = RunnerEndless.iCurrentLevel;
		if (num == 1)
		{
			fSpawnGapTime = Random.Range(2.5f, 4.5f);
		}
		else if (num == 2)
		{
			fSpawnGapTime = Random.Range(2.2f, 4f);
		}
		else if (num == 3)
		{
			fSpawnGapTime = Random.Range(1.8f, 3f);
		}
		else if (num == 4)
		{
			fSpawnGapTime = Random.Range(1.5f, 3f);
		}
		else if (num == 5)
		{
			fSpawnGapTime = Random.Range(1.2f, 3f);
		}
		else if (num == 6)
		{
			fSpawnGapTime = Random.Range(1f, 3f);
		}
		else if (num == 7)
		{
			fSpawnGapTime = Random.Range(0.8f, 3f);
		}
		else if (num == 8)
		{
			fSpawnGapTime = Random.Range(0.7f, 2.8f);
		}
		else if (num == 9)
		{
			fSpawnGapTime = Random.Range(0.7f, 2.5f);
		}
		else if (num == 10)
		{
			fSpawnGapTime = Random.Range(0.5f, 1.5f);
		}
	}

	public virtual void Main()
	{
	}
}
