/*
 * When an object tagged Player enters its trigger, destroys this pickup and tells GuiSystem to
 * count it.
 */
using UnityEngine;

[System.Serializable]
public class Kost : MonoBehaviour
{
	public GUISystem GuiSystem;

	public virtual void OnTriggerEnter( Collider obj )
	{
		if (obj.tag == "Player") {
			Destroy(gameObject);
			GuiSystem.KostAdd();
		}
	}
}
