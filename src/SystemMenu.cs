/*
 * Paints the level buttons from saved scores at start. Each scored level gets a star texture by
 * score band. The button after it gets Texture0, has its first child shown and its ButtonLevelLoad
 * unlocked.
 */
using UnityEngine;

[System.Serializable]
//Этот скрипт необходим для видимости открытых меню
public class SystemMenu : MonoBehaviour
{

	public GUITexture[] Levels_Img;
	public Texture TextureClose;
	public Texture Texture0;
	public Texture Texture1;
	public Texture Texture2;
	public Texture Texture3;
	
	public virtual void Start ()
	{
		int ScoreLevel =0;
		int i=0;
		foreach(GUITexture img_Level in Levels_Img) {
			i++;
			  ScoreLevel =  PlayerPrefs.GetInt("Score_Level_"+i);
			if(ScoreLevel>0)
			{
				if(ScoreLevel<500)
				{
					Levels_Img[i-1].texture=Texture0;
				}
				if(ScoreLevel>499 && ScoreLevel<1000)
				{
					Levels_Img[i-1].texture=Texture1;
				}
				if(ScoreLevel>999 && ScoreLevel<1500)
				{
					Levels_Img[i-1].texture=Texture2;
				}
				if(ScoreLevel>=1500)
				{
					Levels_Img[i-1].texture=Texture3;
				}
				// Levels_Img[i] is the following button because i is 1-based; the bound check
				// skips it for the last level.
				if(i<Levels_Img.Length)
				{
					Levels_Img[i].texture=Texture0;
					Levels_Img[i].transform.GetChild(0).active=true;
					(Levels_Img[i].GetComponent("ButtonLevelLoad") as ButtonLevelLoad).Lock=false;
				}

			}
		}
	}

	public virtual void Update (){
	
	}
}
