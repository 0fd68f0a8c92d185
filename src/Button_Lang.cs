/*
 * Switches the saved language when tapped, then asks every listed object to reload its texture.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Button_Lang : MonoBehaviour
{
	public GameObject[] Objects;

	public virtual void OnMouseDown()
	{
		// Only 0 becomes 1; every other stored value, 1 included, becomes 0.
		if (PlayerPrefs.GetInt("Lang") == 0)
			PlayerPrefs.SetInt("Lang", 1);
		else
			PlayerPrefs.SetInt("Lang", 0);
		RefreshAll();
	}

	public virtual void RefreshAll()
	{
		// Each object must carry a Texture_AutoLang component, or the cast result is null and the
		// call fails.
		foreach (GameObject item in Objects)
		{
			((Texture_AutoLang)item.GetComponent(typeof(Texture_AutoLang))).RefreshLang();
		}
	}

	public virtual void Main()
	{

	}
}
