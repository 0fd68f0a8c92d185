/*
 * On Start, sets this GUITexture to the English texture when the saved language is 0, and to the
 * Russian one for any other value.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System;

[Serializable]
public class Dialog_NewMissionEvryDay : MonoBehaviour
{
	public Texture EvreDayTexture_Ru;

	public Texture EvreDayTexture_En;

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("Lang") == 0)
			this.guiTexture.texture = EvreDayTexture_En;
		else
			this.guiTexture.texture = EvreDayTexture_Ru;
	}

	public virtual void Main()
	{

	}
}
