/*
 * Opens the credits view: plays "GUI_EnterLevelSelect" on the menu and "Camera_Level" on the main
 * camera forward, shows Titry with its "Titre_Open" clip, and hides Logo. Button_ExitTitry plays
 * these backward to close it.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System;

[Serializable]
public class GUI_Button_Titry : MonoBehaviour
{
	public GameObject GUIMenu;

	public GameObject Titry;

	public GameObject Logo;

	public virtual void OnMouseDown()
	{
		GUIMenu.animation["GUI_EnterLevelSelect"].speed= 1f;
		GUIMenu.animation.Play("GUI_EnterLevelSelect");
		Titry.active = true;
		Titry.animation.Play("Titre_Open");
		Logo.active = false;
		Camera.mainCamera.animation["Camera_Level"].speed= 1f;
		Camera.mainCamera.animation.Play("Camera_Level");
	}

	public virtual void Main()
	{

	}
}
