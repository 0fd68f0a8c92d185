/*
 * Each mouse release toggles the world through the main camera's SystemWorld: the first release
 * calls StopAll, the next PlayAll, and chek records which one comes next.
 */
using UnityEngine;

[System.Serializable]
public class Button_Pause : MonoBehaviour
{
	private bool chek;

	public virtual void OnMouseUp()
	{
		if (!chek) {
			((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).StopAll();
			chek = true;
		} else {
			((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).PlayAll();
			chek = false;
		}
	}
}
