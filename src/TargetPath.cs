/*
 * Switches its renderer off on any frame it is active.
 */
using UnityEngine;

[System.Serializable]
public class TargetPath : MonoBehaviour {

	//Установка перед стартом
	public virtual void Start ()
	{
	
	}
	
	public virtual void Update ()
	{
		if(renderer.active)
			renderer.active=false;
	}
}
