using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System;

/// <summary>
/// Fits a GUITexture to one of four screen-size bands. Start reads the screen size once and scales
/// the inset's width and height by that band's percentage. Update then sets the inset position for
/// the same band each frame. Because the size is read only in Start, resizing the screen later does
/// not change the band, and screens larger than every band keep their original size and position.
/// </summary>
[Serializable]
public class GUITexture_AutoSize : MonoBehaviour
{
	public float Size_300_500= 0.0f;

	public float Size_350_500= 0.0f;

	public float Size_800_480= 0.0f;

	public float Size_1024_600= 0.0f;

	public Vector2 Position_300_500;

	public Vector2 Position_350_500;

	public Vector2 Position_800_480;

	public Vector2 Position_1024_600;

	private float width;

	private float height;

	private float f_x;

	private float f_y;

	public virtual void Start()
	{
		f_x = this.guiTexture.pixelInset.x;
		f_y = this.guiTexture.pixelInset.x;
		width = Screen.width;
		height = Screen.height;
		// The first band covers width ≤ 300 and height ≤ 480. For example, a 300×490 screen fails
		// this test and falls to the next band.
		if (width <= 300 && height <= 480)
		{
			Rect pixelInset= this.guiTexture.pixelInset;
			// Size values are percentages. For example, a Size of 50 turns a 200-pixel width into
			// 100 pixels.
			pixelInset.width = this.guiTexture.pixelInset.width / 100f * Size_300_500;
			pixelInset.height = this.guiTexture.pixelInset.height / 100f * Size_300_500;
			this.guiTexture.pixelInset = pixelInset;
		}
		else if (width <= 480 && height <= 500)
		{
			Rect pixelInset= this.guiTexture.pixelInset;
			pixelInset.width = this.guiTexture.pixelInset.width / 100f * Size_350_500;
			pixelInset.height = this.guiTexture.pixelInset.height / 100f * Size_350_500;
			this.guiTexture.pixelInset = pixelInset;
		}
		else if (width <= 1000 && height <= 600)
		{
			Rect pixelInset= this.guiTexture.pixelInset;
			pixelInset.width = this.guiTexture.pixelInset.width / 100f * Size_800_480;
			pixelInset.height = this.guiTexture.pixelInset.height / 100f * Size_800_480;
			this.guiTexture.pixelInset = pixelInset;
		}
		else if (width <= 1024 && height <= 600)
		{
			Rect pixelInset= this.guiTexture.pixelInset;
			pixelInset.width = this.guiTexture.pixelInset.width / 100f * Size_1024_600;
			pixelInset.height = this.guiTexture.pixelInset.height / 100f * Size_1024_600;
			this.guiTexture.pixelInset = pixelInset;
		}
	}

	public virtual void Update()
	{
		// Uses the same bands as Start, read from the cached width and height, so the position
		// always matches the scaling that was applied.
		if (width <= 300 && height <= 480)
		{
			Rect pixelInset= this.guiTexture.pixelInset;
			pixelInset.x = Position_300_500.x;
			pixelInset.y = Position_300_500.y;
			this.guiTexture.pixelInset = pixelInset;
		}
		else if (width <= 480 && height <= 500)
		{
			Rect pixelInset= this.guiTexture.pixelInset;
			pixelInset.x = Position_350_500.x;
			pixelInset.y = Position_350_500.y;
			this.guiTexture.pixelInset = pixelInset;
		}
		else if (width <= 1000 && height <= 600)
		{
			Rect pixelInset= this.guiTexture.pixelInset;
			pixelInset.x = Position_800_480.x;
			pixelInset.y = Position_800_480.y;
			this.guiTexture.pixelInset = pixelInset;
		}
		else if (width <= 1024 && height <= 600)
		{
			Rect pixelInset= this.guiTexture.pixelInset;
			pixelInset.x = Position_1024_600.x;
			pixelInset.y = Position_1024_600.y;
			this.guiTexture.pixelInset = pixelInset;
		}
	}

	public virtual void Main()
	{

	}
}
