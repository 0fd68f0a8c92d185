using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void LevelPickerPagesOpensAndLoadsOnlyOpenLevels()
	{
		PlayerPrefs.SetInt("Score_Level_1", 100);
		System_Levels levels = Script<System_Levels>(typeof(Animation));
		levels.Stars_Object = Make("Stars");
		levels.Material_LevelImgame = new Material();
		levels.Material_Zabanie = new Material();
		levels.Material_Stars = new Material();
		levels.Images_Level = Textures("level", 3);
		levels.Image_Starts = Textures("stars", 4);
		levels.Images_Name_En = Textures("en", 3);
		levels.Images_Name_Ru = Textures("ru", 3);
		levels.Texture_Lock = new Texture();
		Button_NextLevel next = Script<Button_NextLevel>();
		next.SysLev = levels;
		Button_LoadMenuLevel load = Script<Button_LoadMenuLevel>();
		load.SysLevel = levels;
		Engine.Send("Start");
		Assert.Same(levels.Images_Level[0], levels.Material_LevelImgame.mainTexture);
		Assert.Same(levels.Images_Name_En[0], levels.Material_Zabanie.mainTexture);
		Assert.Same(levels.Image_Starts[0], levels.Material_Stars.mainTexture);
		Assert.Equal(50, PlayerPrefs.GetInt("Score_Level_2"));

		Tap(next);
		Tap(next);
		Assert.Equal(2, levels.Index_Level);
		Assert.True(levels.animation.IsPlaying("NextLevel"));
		levels.SetLevels();
		levels.SetNext();
		Assert.Same(levels.Images_Level[1], levels.Material_LevelImgame.mainTexture);
		Tap(load);
		Assert.Equal(2, Application.loadedLevel);

		Tap(next);
		levels.SetLevels();
		Assert.Same(levels.Texture_Lock, levels.Material_LevelImgame.mainTexture);
		Assert.False(levels.Stars_Object.active);
		Tap(load);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LanguageButtonFlipsEveryPicture()
	{
		Texture_AutoLang picture = Script<Texture_AutoLang>(typeof(GUITexture), typeof(GUITexture_SetTexture));
		picture.EN = new Texture();
		picture.RU = new Texture();
		Button_Lang lang = Script<Button_Lang>();
		lang.Objects = new[] { picture.gameObject };
		Engine.Send("Start");
		Assert.Same(picture.EN, picture.guiTexture.texture);
		Tap(lang);
		Assert.Same(picture.RU, picture.guiTexture.texture);
		Tap(lang);
		Assert.Same(picture.EN, picture.guiTexture.texture);
	}
}
