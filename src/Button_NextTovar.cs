/*
 * Passes a tap on to SysLab: NextGadget when Next is set, otherwise BackGadget.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System;

[Serializable]
public class Button_NextTovar : MonoBehaviour
{
	public SystemLab SysLab;

	public bool Next;

	public virtual void OnMouseDown()
	{
		if (Next)
			SysLab.NextGadget();
		else
			SysLab.BackGadget();
	}

	public virtual void Update()
	{
		
	}

	public virtual void Main()
	{

	}
}
