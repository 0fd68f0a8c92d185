/*
 * Opens and closes a settings menu, one step per tap, by playing its "Setting" clip forward or
 * backward.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ButtonSetting : MonoBehaviour
{
	public GameObject GUIMenu;

	/// <summary>
	/// False means the menu is closed, so the next tap plays the clip forward.
	/// </summary>
	private bool Chek= false;

	public virtual void OnMouseDown()
	{
		if (!Chek)
		{
			GUIMenu.animation["Setting"].speed= 1f;
			GUIMenu.animation.Play("Setting");
			Chek = true;
		}
		else
		{
			GUIMenu.animation["Setting"].speed= -1f;
			// Starting the reversed clip at its full length makes it play back from the open pose
			// to the start.
			GUIMenu.animation["Setting"].time= GUIMenu.animation["Setting"].length;
			GUIMenu.animation.Play("Setting");
			Chek = false;
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Main()
	{

	}
}
