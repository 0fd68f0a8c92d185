/*
 * Picks the new-mission texture by language, then plays "Menu_Dialog" if any of levels 1 to
 * Count_Mission has a saved score of 0 or less. A level with no saved key reads as 0. With
 * Count_Mission 0 it never plays.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
using System;

[Serializable]
public class DialogNewMission : MonoBehaviour
{
	public int Count_Mission= 0;

	public Texture NewMissionEn;

	public Texture NewMissionRu;

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("Lang") == 0)
			this.guiTexture.texture = NewMissionEn;
		else
			this.guiTexture.texture = NewMissionRu;
		for (int i= 1; i < Count_Mission + 1; i++)
		{
			if (PlayerPrefs.GetInt("Score_Level_"+i) <= 0)
			{
				this.gameObject.animation.Play("Menu_Dialog");
				break;
			}
		}
	}

	public virtual void Main()
	{

	}
}
