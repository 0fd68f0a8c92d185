/*
 * Shows one level at a time on a level-select screen, with its picture, localized name, star
 * rating and load-button lock. Index_level is 1-based and indexes every array as Index_level-1.
 * NextLevel and BackLevel step the index and start the animation, then refuse further steps until
 * ChekNext sets ChekLevelNext again. SetImage redraws the level from its saved score.
 */
using UnityEngine;

[System.Serializable]
public class SystemLevels : MonoBehaviour
{
	public GameObject Image_Level;
	public GameObject NameMission;
	public GameObject Star;
	public GameObject Back_Button;
	public Texture CloseLevel;
	
	public Texture[] Stars;
	public Texture[] Texture_ImageLevel;
	public Texture Back_En;
	public Texture Back_Ru;
	
	public string[] Name_Levels_Rus;
	public string[] Name_Levels_Eng;
	
	
	private bool ChekLevelNext;

	public int Index_level;

	public SystemLevels()
	{
		ChekLevelNext=true;
		Index_level=1;
	}

	public virtual void Start()
	{
		NameMission.guiText.text =Name_Levels_Rus[0];
		// On a fresh save the first level gets a score of 1 and SetImage is skipped, so the star
		// and button lock keep their scene state.
		if(PlayerPrefs.GetInt("Score_Level_1")==0)
		{
			PlayerPrefs.SetInt("Score_Level_1",1);
		}
		else
		{
			
			SetImage();
		}
		if(PlayerPrefs.GetInt("Lang")==0)
		{

			NameMission.guiText.text =Name_Levels_Eng[Index_level-1];
			Back_Button.guiTexture.texture= Back_En;
		}
		else
		{
			NameMission.guiText.text =Name_Levels_Rus[Index_level-1];
			Back_Button.guiTexture.texture=Back_Ru;
		}
		Image_Level.guiTexture.texture=Texture_ImageLevel[Index_level-1];
	}
	
	public virtual void Update()
	{


	}
	
	public virtual void NextLevel()
	{
		// Length > Index_level keeps the 1-based index inside the image array; e.g. with 5 images
		// it stops at 5.
		if(ChekLevelNext==true && Texture_ImageLevel.Length>Index_level)
		{	
			Index_level++;
			animation.Play("Img_NextLevel");

			ChekLevelNext=false;
		}

	}

	public virtual void BackLevel()
	{
		if(ChekLevelNext==true && Index_level>1)
		{
			Index_level--;
			animation.Play("Img_NextLevel");

			
			ChekLevelNext=false;
		}

	}

	public virtual void SetImage()
	{	
		int ScoreLevel =  PlayerPrefs.GetInt("Score_Level_"+Index_level);
		if(ScoreLevel==0)
		{	
			// A level with no score still opens when the previous level's score is above 1, and
			// then shows the lowest star; for level 1 this reads Score_Level_0.
			int ZApret =PlayerPrefs.GetInt("Score_Level_"+(Index_level-1).ToString());
			if(ZApret>1)
			{
				ScoreLevel=1;
			}

		}
		Image_Level.guiTexture.texture = Texture_ImageLevel[Index_level-1];
		if(PlayerPrefs.GetInt("Lang")==0)
		{
			NameMission.guiText.text =Name_Levels_Eng[Index_level-1];
			Back_Button.guiTexture.texture=Back_En;
		}
		else
		{

			NameMission.guiText.text =Name_Levels_Rus[Index_level-1];
			Back_Button.guiTexture.texture=Back_Ru;

		}
		Star.active=true;
		if(ScoreLevel>0)
		{
			// Bands: e.g. 750 falls in 500–999 and picks Stars[1], while 1500 or more picks
			// Stars[3].
			if(ScoreLevel<500)
			{
				Star.guiTexture.texture=Stars[0];
			}
			if(ScoreLevel>499 && ScoreLevel<1000)
			{
				Star.guiTexture.texture=Stars[1];
			}
			if(ScoreLevel>999 && ScoreLevel<1500)
			{
				Star.guiTexture.texture=Stars[2];
			}
			if(ScoreLevel>=1500)
			{
				Star.guiTexture.texture=Stars[3];
			}
			(Image_Level.GetComponent("ButtonLevelLoad") as ButtonLevelLoad).Level=Index_level; 
			(Image_Level.GetComponent("ButtonLevelLoad") as ButtonLevelLoad).Lock=false; 
			
		}
		else
		{
			Star.active=false;
			if(PlayerPrefs.GetInt("Lang")==0)
			{
				NameMission.guiText.text="Not available" ;
			}
			else
			{
				NameMission.guiText.text="Недоступно" ;
			}


			Image_Level.guiTexture.texture=CloseLevel;
			(Image_Level.GetComponent("ButtonLevelLoad") as ButtonLevelLoad).Lock=true; 

		}
	}



	public virtual void ChekNext()
	{
		ChekLevelNext =true;
	}
}
