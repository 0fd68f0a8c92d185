/*
 * Sends a SetTexture message to this object with EN when the saved language is 0, and with RU
 * otherwise. It does this on Start, on each enable, and when Button_Lang refreshes it.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Texture_AutoLang : MonoBehaviour
{
	public Texture RU;

	public Texture EN;

	private bool chek= false;

	public virtual void Start()
	{
		RefreshLang();
	}

	public virtual void OnEnable()
	{
		RefreshLang();
	}

	public virtual void RefreshLang()
	{
		if (PlayerPrefs.GetInt("Lang") == 0)
			this.SendMessage("SetTexture", EN);
		else
			this.SendMessage("SetTexture", RU);
	}

	public virtual void Main()
	{

	}
}
