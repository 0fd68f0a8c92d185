/*
 * Closes the credits view. It plays "GUI_EnterLevelSelect" on the menu and "Camera_Level" on the
 * main camera backward from their ends, then shows Logo and hides Titry. This undoes what
 * GUI_Button_Titry does.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System;

[Serializable]
public class Button_ExitTitry : MonoBehaviour
{
	public GameObject GUIMenu;

	public GameObject Titry;

	public GameObject Logo;

	public virtual void OnMouseDown()
	{
		GUIMenu.animation["GUI_EnterLevelSelect"].speed= -1f;
		GUIMenu.animation["GUI_EnterLevelSelect"].time= GUIMenu.animation["GUI_EnterLevelSelect"].length;
		GUIMenu.animation.Play("GUI_EnterLevelSelect");
		Logo.active = true;
		Titry.active = false;
		Camera.mainCamera.animation["Camera_Level"].speed= -1f;
		Camera.mainCamera.animation["Camera_Level"].time= Camera.mainCamera.animation["Camera_Level"].length;
		Camera.mainCamera.animation.Play("Camera_Level");
	}

	public virtual void Main()
	{

	}
}
