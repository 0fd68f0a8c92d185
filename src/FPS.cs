using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Shows the average frame rate in a GUIText, updated every updateInterval seconds. The component
/// turns itself off if there is no GUIText.
/// </summary>
[Serializable]
public class FPS : MonoBehaviour
{
	public float updateInterval= 0.5f;

	private float accum;

	private int frames;

	private float timeleft;

	public virtual void Start()
	{
		if (!this.guiText)
		{
			print("FramesPerSecond needs a GUIText component!");
			this.enabled = false;
		}
		else
		{
			timeleft = updateInterval;
		}
	}

	public virtual void Update()
	{
		timeleft -= Time.deltaTime;
		// Each frame adds timeScale / deltaTime. For example, 25 frames of 0.02 s at timeScale 1
		// each add 50, so the text shows "50.00".
		accum += Time.timeScale / Time.deltaTime;
		frames += 1;
		if (timeleft <= 0)
		{
			this.guiText.text = (accum / frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0f;
			frames = 0;
		}
	}

	public virtual void Main()
	{

	}
}
