/*
 * Keeps the endless run's shared static state. While the game is in play and not paused, each
 * frame adds the scroll distance to the metres, which become the score and a level capped at 10.
 * Touching a saw blade ends the run and records it, and 3 s later the menu opens on its results.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RunnerEndless : MonoBehaviour
{
	[NonSerialized]
	public static int iCurrentLevel = 1;

	[NonSerialized]
	public static bool bRunnerIsDead;

	[NonSerialized]
	public static bool bGameIsPaused;

	[NonSerialized]
	public static bool bGameIsInPlay;

	public float fMetresPerLevel;

	private float fMetres;

	public RunnerEndless()
	{
		fMetresPerLevel = 100f;
	}

	public virtual void Start()
	{
		bGameIsInPlay = true;
		bRunnerIsDead = false;
		bGameIsPaused = false;
		iCurrentLevel = 1;
		fMetres = 0f;
		GazzaEndless.iScore = 0;
	}

	public virtual void Update()
	{
		if (bGameIsInPlay && !bGameIsPaused)
		{
			fMetres += MoveTowerTexture.fScrollSpeed * Time.deltaTime;
			GazzaEndless.iScore = (int)fMetres;
			// For example, 250 m at 100 m per level gives 1 + 2 = level 3.
			iCurrentLevel = Math.Min(1 + (int)(fMetres / fMetresPerLevel), 10);
		}
	}

	public virtual void OnApplicationPause(bool bPause)
	{
		bGameIsPaused = bPause;
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (bGameIsInPlay && other.GetComponent<SawBladeEndless>() != null)
		{
			bRunnerIsDead = true;
			bGameIsInPlay = false;
			GazzaEndless.RecordRun();
			yield return new WaitForSeconds(3f);
			MainMenu.g_eMenuState = MenuState.Results;
			Application.LoadLevel("MainMenu");
		}
	}
}
