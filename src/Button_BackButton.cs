/*
 * On click, hides every object in Interface_1, shows every object in Interface_2, and plays the
 * Camera_Level clip on Cameras backwards.
 */
using UnityEngine;

[System.Serializable]
public class Button_BackButton : MonoBehaviour
{
	public GameObject[] Interface_1;
	public GameObject[] Interface_2;
	public GameObject Cameras;

	public virtual void OnMouseDown()
	{
		Cameras.animation.Play("Camera_Level");
		foreach (GameObject item in Interface_1) {
			item.active = false;
		}
		foreach (GameObject item in Interface_2) {
			item.active = true;
		}
		// A speed of -1 with the time set to the clip length makes the final Play run the clip
		// from its last frame back to its first.
		Cameras.animation["Camera_Level"].speed = -1f;
		Cameras.animation["Camera_Level"].time = Cameras.animation["Camera_Level"].length;
		Cameras.animation.Play();
	}
}
