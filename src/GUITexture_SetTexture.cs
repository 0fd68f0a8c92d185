using UnityEngine;

[System.Serializable]
public class GUITexture_SetTexture : MonoBehaviour
{
	/// <summary>
	/// Answers the SetTexture message: shows the picture on this object's GUITexture.
	/// </summary>
	public virtual void SetTexture(Texture texture)
	{
		guiTexture.texture = texture;
	}
}
