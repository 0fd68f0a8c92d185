/*
 * Loads the scene at build index Level when tapped, but only if Lock is false. Lock is true by
 * default.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ButtonLevelLoad : MonoBehaviour
{
	public int Level= 0;

	public bool Lock= true;

	public virtual void OnMouseDown()
	{
		if (!Lock)
			Application.LoadLevel(Level);
	}

	public virtual void Main()
	{

	}
}
