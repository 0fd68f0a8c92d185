/*
 * On click, steps SysLab's gadget selection forward, or back when Next is false; Next defaults to
 * true.
 */
using UnityEngine;

[System.Serializable]
public class Button_NextGadget : MonoBehaviour
{
	public System_Lab SysLab;
	public bool Next;
	
	public Button_NextGadget()
	{
		Next = true;
	}

	public virtual void OnMouseDown()
	{
		if (Next) {
			SysLab.NextGadget();
		} else {
			SysLab.BackGadget();
		}
	}
}
