/*
 * Picks the background track from the current level each frame. Level 1 sets the first track, and
 * at levels 4, 7 and 10 the previous track fades out at fFadeSpeed per second before the next clip
 * is assigned at full volume. It then plays, stops or pauses the AudioSource according to the
 * runner's pause, in-play, death and sound-enabled flags.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicControllerEndless : MonoBehaviour
{
	public AudioClip Track01;

	public AudioClip Track02;

	public AudioClip Track03;

	public AudioClip Track04;

	private float fFadeSpeed;

	public MusicControllerEndless()
	{
		fFadeSpeed = 1f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		int iLevel = RunnerEndless.iCurrentLevel;
		if (iLevel == 1)
		{
			audio.clip = Track01;
		}
		else if (iLevel == 4)
		{
			// With fFadeSpeed 1, a full-volume clip reaches zero in about one second, after which
			// the else branch swaps clips.
			if (audio.clip == Track01 && audio.volume > 0f)
			{
				audio.volume -= fFadeSpeed * Time.deltaTime;
			}
			else
			{
				audio.volume = 1f;
				audio.clip = Track02;
			}
		}
		else if (iLevel == 7)
		{
			if (audio.clip == Track02 && audio.volume > 0f)
			{
				audio.volume -= fFadeSpeed * Time.deltaTime;
			}
			else
			{
				audio.volume = 1f;
				audio.clip = Track03;
			}
		}
		else if (iLevel == 10)
		{
			if (audio.clip == Track03 && audio.volume > 0f)
			{
				audio.volume -= fFadeSpeed * Time.deltaTime;
			}
			else
			{
				audio.volume = 1f;
				audio.clip = Track04;
			}
		}
		if (!RunnerEndless.bGameIsPaused)
		{
			if (RunnerEndless.bGameIsInPlay && !audio.isPlaying && MainMenu.bSoundEnabled)
			{
				audio.Play();
			}
			else if (RunnerEndless.bRunnerIsDead)
			{
				audio.Stop();
			}
		}
		else
		{
			audio.Pause();
		}
	}

	public virtual void Main()
	{
	}
}
