/*
 * A component whose Start, Update and Main bodies are all empty, so it does nothing at runtime.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class BlockSheep_Animation : MonoBehaviour
{
	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		
	}

	public virtual void Main()
	{

	}
}
