/*
 * Takes the player home when they enter carrying enough, and opens and closes the door object. On
 * entry by a "Player" whose GUIsys.GetKostCount() is at least Count_Kost, it calls GoToHome with
 * PointStart, plays "Open" and sets StartPoint.Close. On exit it plays "Close" once.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class TriggerOpenSenoBase : MonoBehaviour
{
	public GameObject Obj;

	/// <summary>
	/// Starts true, so a player leaving before any successful entry also plays "Close".
	/// </summary>
	private bool isOpen= true;

	public Transform PointStart;

	public Run_Players PlayerSystem;

	public GUISystem GUIsys;

	public StartPoint_CloseBase StartPoint;

	public int Count_Kost= 1;

	public virtual void OnTriggerEnter(Collider obj)
	{
		if (obj.tag == "Player" && GUIsys.GetKostCount() >= Count_Kost)
		{
			PlayerSystem.GoToHome(PointStart);
			Obj.animation.Play("Open");
			isOpen = true;
			StartPoint.Close = true;
		}
	}

	public virtual void OnTriggerExit(Collider obj)
	{
		if (obj.tag == "Player" && isOpen)
		{
			Obj.animation.Play("Close");
			isOpen = false;
		}
	}

	public virtual void Main()
	{

	}
}
