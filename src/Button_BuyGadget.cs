/*
 * On click, asks SysLab to buy a gadget and plays Audio only when BuyGadget returns true.
 */
using UnityEngine;

[System.Serializable]
public class Button_BuyGadget : MonoBehaviour
{
	public System_Lab SysLab;
	public AudioClip Audio;

	public virtual void OnMouseDown()
	{
		if (SysLab.BuyGadget()) {
			audio.PlayOneShot(Audio);
		}
	}
}
