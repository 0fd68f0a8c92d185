/*
 * When tapped, loads the scene whose build index is one past the current scene's index.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ButtonLevelNext : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	public virtual void Main()
	{

	}
}
