/*
 * Shows the gadget saved for slot NumGadget and uses it when tapped. On Start it reads the gadget
 * id from PlayerPrefs: id 0 hides the button; any other id picks texture GadgetsTexture[id-1]
 * through a SetTexture message. Tapping id 1 calls SysWorld.GadgetInviseActive once, then clears
 * the slot and hides the button. Tapping id 2 calls GadgetStackActive, and the slot empties after
 * two taps. Taps on any other id do nothing.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System;

[Serializable]
public class Button_Active_Gadget : MonoBehaviour
{
	public int NumGadget;

	public SystemWorld SysWorld;

	public Texture[] GadgetsTexture;

	private int Id_Gadget;

	/// <summary>
	/// The count of uses left for id 2. It is not saved, so it goes back to 2 whenever the
	/// component is created again.
	/// </summary>
	private int stackCount= 2;

	public virtual void Start()
	{
		Id_Gadget = PlayerPrefs.GetInt("ActiveGadget_"+NumGadget);
		SysWorld = (SystemWorld)Camera.mainCamera.camera.GetComponent(typeof(SystemWorld));
		if (Id_Gadget == 0)
			this.gameObject.active = false;
		else
			this.gameObject.SendMessage("SetTexture", GadgetsTexture[Id_Gadget-1]);
	}

	public virtual void OnMouseDown()
	{
		if (Id_Gadget == 1)
		{
			SysWorld.GadgetInviseActive();
			PlayerPrefs.SetInt("ActiveGadget_"+NumGadget, 0);
			this.gameObject.active = false;
		}
		else if (Id_Gadget == 2)
		{
			SysWorld.GadgetStackActive();
			stackCount-=1;
			if (stackCount <= 0)
			{
				PlayerPrefs.SetInt("ActiveGadget_"+NumGadget, 0);
				this.gameObject.active = false;
			}
		}
	}

	public virtual void Main()
	{

	}
}
