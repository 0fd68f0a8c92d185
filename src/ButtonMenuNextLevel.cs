using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ButtonMenuNextLevel : MonoBehaviour
{
	public SystemLevels LevelSys;

	public bool Next;

	public virtual new void Start()
	{
	}

	public virtual new void OnMouseDown()
	{
		// The Inspector flag picks the direction.
		if (Next)
			LevelSys.NextLevel();
		else
			LevelSys.BackLevel();
	}

	public virtual new void Main()
	{

	}
}
