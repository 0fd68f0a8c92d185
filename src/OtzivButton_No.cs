/*
 * On click, hides Otziv, stores 3 in the Otziv preference so Menu_Event_Button quits directly next
 * time, and quits.
 */
using UnityEngine;

[System.Serializable]
public class OtzivButton_No : MonoBehaviour
{
	public GameObject Otziv;
	
	public virtual void OnMouseDown()
	{
		Otziv.active = false;
		PlayerPrefs.SetInt("Otziv", 3);
		Application.Quit();
	}
}
