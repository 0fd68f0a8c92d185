using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Sounds the parent's alarm and sends the dog while a player stands inside this trigger, then
/// stops the sound after four seconds.
/// </summary>
[Serializable]
public class TriggerAlarm : MonoBehaviour
{
	private float time= 0.0f;

	private bool chek= false;

	public virtual void OnTriggerStay(Collider obj)
	{
		// The alarm fires only while this renderer is on and the parent's audio is silent. A
		// player still inside after the stop sets it off again.
		if (obj.tag == "Player" && this.renderer.enabled && !this.transform.parent.audio.isPlaying)
		{
			this.transform.parent.audio.Play();
			((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).DogAlarmGoTo(this.transform.position);
			chek = true;
		}
	}

	public virtual void Update()
	{
		if (chek)
		{
			// Adds up time since the alarm went off. Once it passes 4 seconds it stops the audio
			// and resets.
			time += Time.deltaTime;
			if (time > 4)
			{
				time = 0;
				chek = false;
				this.transform.parent.audio.Stop();
			}
		}
	}

	public virtual void Main()
	{

	}
}
