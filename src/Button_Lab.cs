/*
 * On click, plays Camera_Level forwards on Cameras, hides the Menu objects, shows the Lab objects,
 * then calls SysLab.SetGadget.
 */
using UnityEngine;

[System.Serializable]
public class Button_Lab : MonoBehaviour
{
	public System_Lab SysLab;
	public GameObject[] Menu;
	public GameObject[] Lab;
	public GameObject Cameras;

	public virtual void OnMouseDown()
	{
		// Speed is set to 1 explicitly because other buttons run the same clip name at speed -1.
		Cameras.animation["Camera_Level"].speed = 1f;
		Cameras.animation.Play("Camera_Level");
		foreach (GameObject item in Menu) {
			item.active = false;
		}
		foreach (GameObject item in Lab) {
			item.active = true;
		}
		SysLab.SetGadget();
	}
}
