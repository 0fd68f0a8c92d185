/*
 * Optionally starts the named animation clip when the object starts, and sets that clip's playback
 * speed whether or not it was started.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class AnimationSpeed : MonoBehaviour
{
	public string Name_Animation;

	public float Speed;

	public bool StartPlay;

	public virtual void Start()
	{
		if (StartPlay)
			this.animation.Play(Name_Animation);
		this.animation[Name_Animation].speed= Speed;
	}

	public virtual void Main()
	{

	}
}
