/*
 * On click, toggles the Setting_Video preference between 0 and 1, makes Vegnetting reapply it and
 * swaps the button texture to match. RefreshLang chooses the texture array by the Lang preference
 * (0 selects Texture_Button_En, any other value Texture_Button_Ru) and the index by Setting_Param.
 */
using UnityEngine;

[System.Serializable]
public class Button_Setting : MonoBehaviour
{
	public Setting Vegnetting;
	public Material GraphicButtonMaterial;
	public Texture[] Texture_Button_Ru;
	public Texture[] Texture_Button_En;
	private int Setting_Param;

	public virtual void Start()
	{
		RefreshLang();
	}

	public virtual void OnMouseDown()
	{
		// A missing key reads as 0, so the first click stores 1.
		Setting_Param = PlayerPrefs.GetInt("Setting_Video");
		if (Setting_Param == 1) {
			PlayerPrefs.SetInt("Setting_Video", 0);
		} else {
			PlayerPrefs.SetInt("Setting_Video", 1);
		}

		Vegnetting.RefreshSetting();
		RefreshLang();
	}

	public virtual void RefreshLang()
	{
		Setting_Param = PlayerPrefs.GetInt("Setting_Video");
		if (PlayerPrefs.GetInt("Lang") == 0) {
			// A stored value other than 0 or 1 leaves the current texture unchanged.
			if (Setting_Param == 0) {
				GraphicButtonMaterial.mainTexture = Texture_Button_En[0];
			}
			if (Setting_Param == 1) {
				GraphicButtonMaterial.mainTexture = Texture_Button_En[1];
			}
		} else {
			if (Setting_Param == 0) {
				GraphicButtonMaterial.mainTexture = Texture_Button_Ru[0];
			}
			if (Setting_Param == 1) {
				GraphicButtonMaterial.mainTexture = Texture_Button_Ru[1];
			}
		}
	}
}
