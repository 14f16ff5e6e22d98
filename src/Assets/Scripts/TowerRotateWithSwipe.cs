/*
 * Turns the tower about its vertical axis while the first touch is dragging and the game is not
 * paused. Each frame's horizontal touch delta in pixels, times fTouchSpeedMultiplier, gives the
 * degrees to turn, so 2 pixels × 10 = 20 degrees; bControlsReverse flips the direction.
 */
using System;
using UnityEngine;

[Serializable]
public class TowerRotateWithSwipe : MonoBehaviour
{
	[NonSerialized]
	public static bool bControlsReverse;

	public float inputX;

	public float inputY;

	public float fMouseSpeedMultiplier;

	public float fTouchSpeedMultiplier;

	public TowerRotateWithSwipe()
	{
		fTouchSpeedMultiplier = 10f;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			TouchPhase phase = Input.GetTouch(0).phase;
			if (phase == TouchPhase.Moved && !RunnerEndless.bGameIsPaused)
			{
				float x = Input.GetTouch(0).deltaPosition.x;
				if (!bControlsReverse)
				{
					transform.Rotate(0f, x * fTouchSpeedMultiplier, 0f);
				}
				else
				{
					transform.Rotate(0f, -x * fTouchSpeedMultiplier, 0f);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
