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

	[Fact]
	public void PlayerMoneySeedsLevelOneThenReadsTheStore()
	{
		SystemGame game = Script<SystemGame>();
		game.CountMission = 1;
		Engine.Send("Start");
		Assert.Equal(50, PlayerPrefs.GetInt("MoneyPlayer"));
		PlayerPrefs.SetInt("MoneyPlayer", 70);
		Assert.Equal(70, game.GetPlayerMoney());
	}

	[Fact]
	public void GuiShopSellsAGadgetThatALevelCanUse()
	{
		PlayerPrefs.SetInt("OneStart", 1);
		PlayerPrefs.SetInt("MoneyPlayer", 200);
		GameObject cam = Make("Camera", typeof(Camera), typeof(SystemGame));
		cam.tag = "MainCamera";
		SystemLab lab = Script<SystemLab>(typeof(Animation));
		lab.MoneyGUIPlayer = Make("Money", typeof(GUIText)).guiText;
		lab.MoneyGUIGadget = Make("Price", typeof(GUIText)).guiText;
		lab.Gadget = Make("Gadget", typeof(GUITexture)).guiTexture;
		lab.CensGadget = new[] { 100, 300 };
		lab.TextureGadget = Textures("ru", 2);
		lab.TextureGadget_En = Textures("en", 2);
		Button_NextTovar next = Script<Button_NextTovar>();
		next.SysLab = lab;
		next.Next = true;
		Button_BayGadget buy = Script<Button_BayGadget>(typeof(AudioSource));
		buy.SysLab = lab;
		Engine.Send("Start");
		Assert.Equal("200", lab.MoneyGUIPlayer.text);

		Tap(next);
		lab.RefreshTovar();
		Assert.Equal("300", lab.MoneyGUIGadget.text);
		Assert.Same(lab.TextureGadget_En[1], lab.Gadget.texture);
		Tap(buy);
		Assert.Equal(0, PlayerPrefs.GetInt("ActiveGadget_1"));
		next.Next = false;
		Tap(next);
		Tap(buy);
		Assert.Equal(1, PlayerPrefs.GetInt("ActiveGadget_1"));
		Assert.Equal("100", lab.MoneyGUIPlayer.text);

		Application.LoadLevel(1);
		Make("Camera", typeof(Camera), typeof(SystemWorld)).tag = "MainCamera";
		Button_Active_Gadget slot = Script<Button_Active_Gadget>(typeof(GUITexture), typeof(GUITexture_SetTexture));
		slot.NumGadget = 1;
		slot.GadgetsTexture = Textures("gadget", 2);
		Engine.Send("Start");
		Assert.Same(slot.GadgetsTexture[0], slot.guiTexture.texture);
	}
}
