/*
 * Sets the GUITexture to EN when the Lang preference is 0 or unset and to RU otherwise, once in
 * Start and again on each Refresh call.
 */
using UnityEngine;

[System.Serializable]
public class Version_Texture_Lang : MonoBehaviour
{
	public Texture RU;
	public Texture EN;

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("Lang") == 0) {
			guiTexture.texture = EN;
		} else {
			guiTexture.texture = RU;
		}
	}

	public virtual void Refresh()
	{
		if (PlayerPrefs.GetInt("Lang") == 0) {
			guiTexture.texture = EN;
		} else {
			guiTexture.texture = RU;
		}
	}
}
