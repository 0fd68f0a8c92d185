/*
 * Applies the Setting_Video preference: 1 deactivates this object's GameObject and turns
 * anti-aliasing off, while any other value activates it with anti-aliasing 2. Button_Setting calls
 * RefreshSetting after each toggle.
 */
using UnityEngine;

[System.Serializable]
public class Setting : MonoBehaviour
{
	public virtual void Start()
	{
		RefreshSetting();
	}

	public virtual void RefreshSetting()
	{
		if (PlayerPrefs.GetInt("Setting_Video") == 1) {
			active = false;
			QualitySettings.antiAliasing = 0;
		} else {
			active = true;
			QualitySettings.antiAliasing = 2;
		}
	}
}
