using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Shows a sequence of dialog textures in the saved language and uses KeyRetry to show it only
/// once.
/// </summary>
[Serializable]
public class Dialog : MonoBehaviour
{
	public string KeyRetry;

	public GUITexture a;

	public Texture[] Dialogs_Texture_Ru;

	public Texture[] Dialogs_Texture_En;

	private int Index_Dialog= 0;

	public virtual void Start()
	{
		// Language 1 picks the Ru textures and any other value picks the En ones, so both arrays
		// need entry 0.
		if (PlayerPrefs.GetInt("Lang") == 1)
			a.texture = Dialogs_Texture_Ru[0];
		else
			a.texture = Dialogs_Texture_En[0];
		if (PlayerPrefs.GetInt(KeyRetry) == 0)
			this.animation.Play("Into");
	}

	public virtual void NextDialog()
	{
		// The bound is taken from the Ru array, but the same index is used for En, so En must be
		// at least as long. Calls after the last page do nothing.
		if (Index_Dialog < Dialogs_Texture_Ru.Length - 1)
		{
			Index_Dialog += 1;
			if (PlayerPrefs.GetInt("Lang") == 1)
				a.texture = Dialogs_Texture_Ru[Index_Dialog];
			else
				a.texture = Dialogs_Texture_En[Index_Dialog];
		}
	}

	public virtual void HideDialog()
	{
		a.active = false;
	}

	public virtual void ShowDialog()
	{
		// Shows the dialog only while the KeyRetry flag is 0, then saves 1 so later calls skip it.
		if (PlayerPrefs.GetInt(KeyRetry) == 0)
		{
			a.active = true;
			PlayerPrefs.SetInt(KeyRetry, 1);
		}
	}

	public virtual void Main()
	{

	}
}
