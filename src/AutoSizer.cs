/*
 * Once, in Awake, stretches this object's horizontal scale to match its texture's shape on the
 * current screen.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class AutoSizer : MonoBehaviour
{
	public virtual void Awake()
	{
		RefreshAspect();
	}

	public virtual void RefreshAspect()
	{
		// The new x scale is y scale × (1 / camera aspect) × texture width / height. For example,
		// with aspect 1.5, a 200×100 texture and y scale 0.5, that is 0.5 × 0.667 × 2 ≈ 0.667.
		float aspect_ratio_f= 1.0f / Camera.main.aspect;
		float new_scale= this.transform.localScale.y * aspect_ratio_f * this.guiElement.guiTexture.texture.width / this.guiElement.guiTexture.texture.height;
		Vector3 scale= this.transform.localScale;
		scale.x = new_scale;
		this.transform.localScale = scale;
		this.transform.position = this.transform.localPosition;
	}

	public virtual void Main()
	{

	}
}
