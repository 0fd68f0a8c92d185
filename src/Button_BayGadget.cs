/*
 * When tapped, calls SysLab.BayGadget and then SysLab.Refresh, and plays Audio once on this
 * object's AudioSource.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System;

[Serializable]
public class Button_BayGadget : MonoBehaviour
{
	public SystemLab SysLab;

	public AudioClip Audio;

	public virtual void OnMouseDown()
	{
		SysLab.BayGadget();
		SysLab.Refresh();
		this.audio.PlayOneShot(Audio);
	}

	public virtual void Main()
	{

	}
}
