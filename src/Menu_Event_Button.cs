/*
 * On Android, while the Escape key is held, shows Otziv if the Otziv preference is 0 or unset;
 * otherwise it quits the application.
 */
using UnityEngine;

[System.Serializable]
public class Menu_Event_Button : MonoBehaviour
{
	public GameObject Otziv;

	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)) {
			if (PlayerPrefs.GetInt("Otziv") == 0) {
				Otziv.active = true;
			} else {
				Application.Quit();
			}
		}
	}
}
