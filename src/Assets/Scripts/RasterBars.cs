/*
 * Scrolls this object's texture horizontally at one UV unit per second, even while paused or after
 * death.
 */
using System;
using UnityEngine;

[Serializable]
public class RasterBars : MonoBehaviour
{
	private float fScrollSpeed;

	private float fOffset;

	public RasterBars()
	{
		fScrollSpeed = 1f;
	}

	public virtual void Update()
	{
		fOffset += fScrollSpeed * Time.deltaTime;
		renderer.material.mainTextureOffset = new Vector2(fOffset, 0f);
	}

	public virtual void Main()
	{
	}
}
