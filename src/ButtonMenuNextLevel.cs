/*
 * Passes a tap on to the SystemLevels component: NextLevel when Next is set, otherwise BackLevel.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ButtonMenuNextLevel : MonoBehaviour
{
	public SystemLevels LevelSys;

	public bool Next;

	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		if (Next)
			LevelSys.NextLevel();
		else
			LevelSys.BackLevel();
	}

	public virtual void Main()
	{

	}
}
