/*
 * Scrolls this object's texture vertically each frame, freezing once the runner dies; the static
 * fScrollSpeed also sets how fast platforms and saw blades descend.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveTowerTexture : MonoBehaviour
{
	public float fOffset;

	[NonSerialized]
	public static float fScrollSpeed = 3f;

	public virtual void  Update()
	{
		if (!RunnerEndless.bRunnerIsDead)
		{
			fOffset += fScrollSpeed * Time.deltaTime;
		}
		renderer.material.mainTextureOffset = new Vector2(0f, fOffset);
	}

	public virtual void  Main()
	{
	}
}
