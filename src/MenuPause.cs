/*
 * Each mouse release toggles pause. The first release stops the world through the main camera's
 * SystemWorld and plays GUI_Pause forwards on menupanel. The next release resumes the world and
 * plays GUI_Pause backwards from its end, and chek records which state is active.
 */
using UnityEngine;

[System.Serializable]
public class MenuPause : MonoBehaviour
{
	public GameObject menupanel;
	private bool chek;

	public virtual void OnMouseUp()
	{
		if (!chek) {
			((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).StopAll();
			menupanel.animation["GUI_Pause"].speed = 1f;
			menupanel.animation.Play("GUI_Pause");
			chek = true;
		} else {
			((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).PlayAll();
			menupanel.animation["GUI_Pause"].speed = -1f;
			menupanel.animation["GUI_Pause"].time = menupanel.animation["GUI_Pause"].length;
			menupanel.animation.Play("GUI_Pause");
			chek = false;
		}
	}
}
