/*
 * On click, rewinds three animations together: Camera_Level on the main camera, GUI_LevelOpen on
 * Session and GUI_EnterLevelSelect on Menu. Each is set to speed -1 and started at its final
 * frame, so it plays in reverse back to its start.
 */
using UnityEngine;

[System.Serializable]
public class Button_Level_Back : MonoBehaviour
{
	public GameObject Session;
	public GameObject Menu;

	public virtual void OnMouseDown()
	{
		Camera.mainCamera.animation["Camera_Level"].speed = -1f;
		Camera.mainCamera.animation["Camera_Level"].time = Camera.mainCamera.animation["Camera_Level"].length;
		Camera.mainCamera.animation.Play("Camera_Level");
		Session.animation["GUI_LevelOpen"].speed = -1f;
		Session.animation["GUI_LevelOpen"].time = Session.animation["GUI_LevelOpen"].length;
		Session.animation.Play("GUI_LevelOpen");
		Menu.animation["GUI_EnterLevelSelect"].speed = -1f;
		Menu.animation["GUI_EnterLevelSelect"].time = Menu.animation["GUI_EnterLevelSelect"].length;
		Menu.animation.Play("GUI_EnterLevelSelect");
	}
}
