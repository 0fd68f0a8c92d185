/*
 * Start hides Menu and plays Camera_Level on the main camera. A click hides Otziv, opens an
 * external URL, stores 1 in the Otziv preference and quits.
 */
using UnityEngine;

[System.Serializable]
public class OtzivButton_Yes : MonoBehaviour
{
	public GameObject Otziv;
	public GameObject Menu;

	public virtual void Start()
	{
		Menu.active = false;
		Camera.mainCamera.animation.Play("Camera_Level");
	}
	
	public virtual void OnMouseDown()
	{
		Otziv.active = false;
		Application.OpenURL("https://store.example/apps/details?id=com.example.game&hl=ru");
		// Any nonzero value makes Menu_Event_Button quit instead of showing Otziv.
		PlayerPrefs.SetInt("Otziv", 1);
		Application.Quit();
	}
}
