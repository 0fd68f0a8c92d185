/*
 * Awake runs once when the object loads and moves this GUITexture's pixel inset to an x and y
 * offset computed from the screen width and height.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class AUTOSIZE_Texture : MonoBehaviour
{
	public virtual void Awake()
	{
		int dx= Screen.width / 2 / Screen.width;
		int dy= Screen.height / 2 / Screen.height;
		Rect pixelInset= this.guiTexture.pixelInset;
		pixelInset.x = dx;
		pixelInset.y = dy;
		this.guiTexture.pixelInset = pixelInset;
	}

	public virtual void Main()
	{

	}
}
