/*
 * On click, plays Camera_Level forwards on Cameras, hides every Menu object and shows every Levels
 * object.
 */
using UnityEngine;

[System.Serializable]
public class Button_Play : MonoBehaviour
{
	public GameObject[] Menu;
	public GameObject[] Levels;
	public GameObject Cameras;

	public virtual void OnMouseDown()
	{
		// Speed is forced to 1 because the same clip name is reversed elsewhere.
		Cameras.animation["Camera_Level"].speed = 1f;
		Cameras.animation.Play("Camera_Level");
		foreach (GameObject item in Menu) {
			item.active = false;
		}
		foreach (GameObject item in Levels) {
			item.active = true;
		}
	}
}
