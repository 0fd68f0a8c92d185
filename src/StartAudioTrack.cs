/*
 * Assigns audios to the object's AudioSource, then switches the source off and on, so it starts
 * again with the new clip if it plays on awake.
 */
using UnityEngine;

[System.Serializable]
public class StartAudioTrack : MonoBehaviour
{
	public AudioClip audios;

	public virtual void Start()
	{
		gameObject.audio.clip = audios;
		gameObject.audio.enabled = false;
		gameObject.audio.enabled = true;
	}

	public virtual void Update()
	{
	}
}
