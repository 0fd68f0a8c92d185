using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Each frame, sets the GUIText font size and pixel offset from the first screen-size band that
/// matches. Screens larger than all the bands are left as they are.
/// </summary>
[Serializable]
public class GUIText_AutoSize : MonoBehaviour
{
	public float Size_480_500= 0.0f;

	public float Size_800_480= 0.0f;

	public float Size_1024_600= 0.0f;

	public Vector2 Position_480_500;

	public Vector2 Position_800_480;

	public Vector2 Position_1024_600;

	public virtual void Update()
	{
		int width= Screen.width;
		int height= Screen.height;
		// Bands are checked in order. For example, a 480×500 screen matches here and an 800×480
		// screen matches the next band.
		if (width <= 480 && height <= 500)
		{
			this.guiText.fontSize = (int)Size_480_500;
			Vector2 pixelOffset= this.guiText.pixelOffset;
			pixelOffset.x = Position_480_500.x;
			pixelOffset.y = Position_480_500.y;
			this.guiText.pixelOffset = pixelOffset;
		}
		else if (width <= 1000 && height <= 600)
		{
			this.guiText.fontSize = (int)Size_800_480;
			Vector2 pixelOffset= this.guiText.pixelOffset;
			pixelOffset.x = Position_800_480.x;
			pixelOffset.y = Position_800_480.y;
			this.guiText.pixelOffset = pixelOffset;
		}
		else if (width <= 1024 && height <= 600)
		{
			this.guiText.fontSize = (int)Size_1024_600;
			Vector2 pixelOffset= this.guiText.pixelOffset;
			pixelOffset.x = Position_1024_600.x;
			pixelOffset.y = Position_1024_600.y;
			this.guiText.pixelOffset = pixelOffset;
		}
	}

	public virtual void Main()
	{

	}
}
