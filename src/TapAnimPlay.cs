/*
 * Turns ObjectAnim on and plays the named clip forward, or backward from its end when Invers is
 * set. When Button_Off_On is set, each tap flips Invers, so taps alternate between opening and
 * closing.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class TapAnimPlay : MonoBehaviour
{
	public string NameAnimation;

	public GameObject ObjectAnim;

	public bool Invers;

	public bool Button_Off_On;

	public virtual void OnMouseDown()
	{
		ObjectAnim.active = true;
		if (!Invers)
		{
			ObjectAnim.animation[NameAnimation].speed= 1f;
			ObjectAnim.animation.Play(NameAnimation);
		}
		else
		{
			ObjectAnim.animation[NameAnimation].speed= -1f;
			// A reversed clip has to start at its full length, or it would begin at 0 and have
			// nothing left to play.
			ObjectAnim.animation[NameAnimation].time= ObjectAnim.animation[NameAnimation].length;
			ObjectAnim.animation.Play(NameAnimation);
		}
		if (Button_Off_On)
			if (Invers)
				Invers= false;
			else
				Invers= true;
	}

	public virtual void Main()
	{

	}
}
