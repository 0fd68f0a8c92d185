using UnityEngine;

[System.Serializable]
public class GUIText_SetText : MonoBehaviour
{
	/// <summary>
	/// Answers the SetText message: shows the text on this object's GUIText.
	/// </summary>
	public virtual void SetText(string text)
	{
		guiText.text = text;
	}
}
