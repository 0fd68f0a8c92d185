/*
 * On click, steps SysLev's level selection forward, or back when Next is false; Next defaults to
 * true.
 */
using UnityEngine;

[System.Serializable]
public class Button_NextLevel : MonoBehaviour
{
	public System_Levels SysLev;
	public bool Next;
	
	public Button_NextLevel()
	{
		Next = true;
	}

	public virtual void OnMouseDown()
	{
		if (Next) {
			SysLev.NextLevel();
		} else {
			SysLev.BackLevel();
		}
	}
}
