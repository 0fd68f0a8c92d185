/*
 * Holds a System_Levels reference; its Start and click handlers do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Button_SetLevel : MonoBehaviour
{
	public System_Levels SysLev;

	public virtual void Start()
	{}

	public virtual void OnMouseDown()
	{
	}
}
