/*
 * Acts as a coin pickup. On first Player contact it plays crashSound and adds money through the
 * main camera's GUISystem, then hides its own renderer and its first child's renderer and destroys
 * itself after one second.
 */
using UnityEngine;

[System.Serializable]
public class Money : MonoBehaviour
{
	public AudioClip crashSound;
	public bool soundPlay;
	public GUISystem GUISys;

	public virtual void Start()
	{
		GUISys = (GUISystem)Camera.mainCamera.GetComponent(typeof(GUISystem));
	}

	public virtual void OnTriggerEnter( Collider obj )
	{
		if (obj.tag == "Player") {
			// soundPlay stops repeated trigger entries during that second from adding money again.
			if (!soundPlay) {
				audio.PlayOneShot(crashSound);
				GUISys.AddMoney();
			}
			soundPlay = true;
			transform.GetChild(0).renderer.enabled = false;
			renderer.enabled = false;
			Destroy(gameObject, 1);
		}
	}
}
