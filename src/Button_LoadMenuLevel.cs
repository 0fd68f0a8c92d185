/*
 * On click, hands control to SysLevel.LoadingLevel; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Button_LoadMenuLevel : MonoBehaviour
{
	public System_Levels SysLevel;
	
	public virtual void OnMouseDown()
	{
		SysLevel.LoadingLevel();
	}

	public virtual void Update()
	{
	}		
}
