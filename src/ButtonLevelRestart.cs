/*
 * When tapped, reloads the current scene by its name, which starts that level over.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ButtonLevelRestart : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}

	public virtual void Main()
	{

	}
}
