/*
 * Covers menu scenes built on an empty Scene: the two level pickers System_Levels and
 * SystemLevels, the two gadget shops, the language and graphics toggles, the menu transition
 * buttons, the back-key review prompt, tutorial dialogs and the level map. Each test writes
 * PlayerPrefs before sending Start, because the assertions depend on scores, money, language and
 * gadget slots being read from them. It then taps buttons or calls picker methods directly and
 * checks textures, texts, animation states, the loaded level and stored values. Reversed is the
 * shared check that a clip runs backward from its end.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void LevelPickerPagesOpensAndLoadsOnlyOpenLevels()
	{
		// Only level 1 has a score before Start, and Start must store 50 for level 2.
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
		// Two taps must leave Index_Level at 2 with NextLevel playing. SetLevels and SetNext are
		// called directly to show the new level, which uses Images_Level[1].
		Assert.Equal(2, levels.Index_Level);
		Assert.True(levels.animation.IsPlaying("NextLevel"));
		levels.SetLevels();
		levels.SetNext();
		Assert.Same(levels.Images_Level[1], levels.Material_LevelImgame.mainTexture);

		Tap(next);
		levels.SetLevels();
		levels.SetNext();
		// Level 3 must show Texture_Lock and hide the stars, and the load button must ignore it,
		// leaving loadedLevel at 0.
		Assert.Same(levels.Texture_Lock, levels.Material_LevelImgame.mainTexture);
		Assert.False(levels.Stars_Object.active);
		Tap(load);
		Assert.Equal(0, Application.loadedLevel);
		// With Next false the same button steps back, and level 2 must load as index 2.
		next.Next = false;
		Tap(next);
		levels.SetLevels();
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
		// Each tap flips every listed object between its EN and RU picture.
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
		// With no money stored, Start must seed 50. GetPlayerMoney must then report whatever value
		// is stored later.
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
		// OneStart is set, and this check requires the 200 in MoneyPlayer to survive Start
		// unchanged.
		Assert.Equal("200", lab.MoneyGUIPlayer.text);

		Tap(next);
		lab.RefreshTovar();
		Assert.Equal("300", lab.MoneyGUIGadget.text);
		Assert.Same(lab.TextureGadget_En[1], lab.Gadget.texture);
		// The second gadget costs 300, more than the 200 held, so buying it must leave
		// ActiveGadget_1 at 0.
		Tap(buy);
		Assert.Equal(0, PlayerPrefs.GetInt("ActiveGadget_1"));
		next.Next = false;
		Tap(next);
		// Back on the 100 gadget, a purchase must store 1 in the first slot and cut the purse to
		// 100.
		Tap(buy);
		Assert.Equal(1, PlayerPrefs.GetInt("ActiveGadget_1"));
		Assert.Equal("100", lab.MoneyGUIPlayer.text);

		// The bought gadget must then show in a level's slot 1 after a load.
		Application.LoadLevel(1);
		Make("Camera", typeof(Camera), typeof(SystemWorld)).tag = "MainCamera";
		Button_Active_Gadget slot = Script<Button_Active_Gadget>(typeof(GUITexture), typeof(GUITexture_SetTexture));
		slot.NumGadget = 1;
		slot.GadgetsTexture = Textures("gadget", 2);
		Engine.Send("Start");
		Assert.Same(slot.GadgetsTexture[0], slot.guiTexture.texture);
	}

	[Fact]
	public void LevelMapPaintsStarBandsAndUnlocksTheNextIcon()
	{
		// These scores straddle the thresholds 500, 1000 and 1500. 499 must get Texture0, 500 and
		// 999 Texture1, 1000 and 1499 Texture2, and 1500 Texture3.
		int[] scores = { 499, 500, 999, 1000, 1499, 1500 };
		for (int i = 0; i < scores.Length; i++) PlayerPrefs.SetInt("Score_Level_" + (i + 1), scores[i]);
		SystemMenu map = Script<SystemMenu>();
		map.Levels_Img = new GUITexture[8];
		for (int i = 0; i < 8; i++)
		{
			map.Levels_Img[i] = Make("Icon", typeof(GUITexture), typeof(ButtonLevelLoad)).guiTexture;
			GameObject open = Make("Open");
			open.active = false;
			open.transform.parent = map.Levels_Img[i].transform;
		}
		Texture[] stars = Textures("stars", 4);
		map.Texture0 = stars[0];
		map.Texture1 = stars[1];
		map.Texture2 = stars[2];
		map.Texture3 = stars[3];
		Engine.Send("Start");
		// Level 7, the one after the last scored level, has no score: it gets Texture0 and must be
		// unlocked with its Open child shown. Level 8 must stay locked, with no texture assigned.
		Assert.Equal(new[] { stars[0], stars[1], stars[1], stars[2], stars[2], stars[3], stars[0], null }, Array.ConvertAll(map.Levels_Img, icon => icon.texture));
		Assert.False(map.Levels_Img[6].GetComponent<ButtonLevelLoad>().Lock);
		Assert.True(map.Levels_Img[6].transform.GetChild(0).active);
		Assert.True(map.Levels_Img[7].GetComponent<ButtonLevelLoad>().Lock);
		Assert.False(map.Levels_Img[7].transform.GetChild(0).active);
	}

	[Fact]
	public void GuiLevelPickerShowsStarsAndLoadsOnlyUnlockedLevels()
	{
		PlayerPrefs.SetInt("Score_Level_1", 1200);
		SystemLevels levels = Script<SystemLevels>(typeof(Animation));
		levels.Image_Level = Make("Image", typeof(GUITexture), typeof(ButtonLevelLoad));
		levels.NameMission = Make("Name", typeof(GUIText));
		levels.Star = Make("Star", typeof(GUITexture));
		levels.Back_Button = Make("Back", typeof(GUITexture));
		levels.Stars = Textures("stars", 4);
		levels.Texture_ImageLevel = Textures("level", 3);
		levels.Name_Levels_Eng = new[] { "One", "Two", "Three" };
		levels.Name_Levels_Rus = new[] { "Odin", "Dva", "Tri" };
		levels.CloseLevel = new Texture();
		levels.Back_En = new Texture();
		ButtonMenuNextLevel next = Script<ButtonMenuNextLevel>();
		next.LevelSys = levels;
		next.Next = true;
		ButtonLevelLoad load = levels.Image_Level.GetComponent<ButtonLevelLoad>();
		Engine.Send("Start");
		// A level 1 score of 1200 must show Stars[2]. The English name and the Back_En texture are
		// used because Lang is unset.
		Assert.Same(levels.Stars[2], levels.Star.guiTexture.texture);
		Assert.Equal("One", levels.NameMission.guiText.text);
		Assert.Same(levels.Back_En, levels.Back_Button.guiTexture.texture);

		Tap(next);
		Tap(next);
		// Two taps must leave Index_level at 2 with Img_NextLevel playing. Level 2 has no score,
		// so after SetImage and ChekNext it must show Stars[0].
		Assert.Equal(2, levels.Index_level);
		Assert.True(levels.animation.IsPlaying("Img_NextLevel"));
		levels.SetImage();
		levels.ChekNext();
		Assert.Same(levels.Stars[0], levels.Star.guiTexture.texture);
		Tap(next);
		levels.SetImage();
		levels.ChekNext();
		// Level 3 must read Not available, show CloseLevel and hide the star, and tapping load
		// must not load it.
		Assert.Equal("Not available", levels.NameMission.guiText.text);
		Assert.Same(levels.CloseLevel, levels.Image_Level.guiTexture.texture);
		Assert.False(levels.Star.active);
		Tap(load);
		Assert.Equal(0, Application.loadedLevel);
		next.Next = false;
		Tap(next);
		levels.SetImage();
		// Back on level 2, the image must be Texture_ImageLevel[1], and load must pick index 2.
		Assert.Same(levels.Texture_ImageLevel[1], levels.Image_Level.guiTexture.texture);
		Tap(load);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelPickersStayBetweenTheFirstAndLastLevel()
	{
		System_Levels materials = Script<System_Levels>(typeof(Animation));
		materials.Images_Level = new Texture[2];
		SystemLevels gui = Script<SystemLevels>(typeof(Animation));
		gui.Texture_ImageLevel = new Texture[2];
		materials.BackLevel();
		gui.BackLevel();
		// BackLevel at the first level must not start either picker's animation.
		Assert.False(materials.animation.isPlaying || gui.animation.isPlaying);
		// With two levels, two next steps, each followed by SetNext or ChekNext, must stop both
		// indexes at 2.
		for (int i = 0; i < 2; i++)
		{
			materials.NextLevel();
			gui.NextLevel();
			materials.SetNext();
			gui.ChekNext();
		}
		Assert.Equal(2, materials.Index_Level);
		Assert.Equal(2, gui.Index_level);
	}

	[Fact]
	public void MaterialShopBuysIntoTwoSlotsWhileMoneyLasts()
	{
		PlayerPrefs.SetInt("OneStart", 1);
		// With 90 to spend and prices of 30 and 50, the expected path has three steps. Gadget 2 is
		// bought, taking the purse from 90 to 40 and putting 2 in slot 1. The next attempt on it
		// fails at 40. Gadget 1 is then bought, taking the purse from 40 to 10 and putting 1 in
		// slot 2.
		PlayerPrefs.SetInt("MoneyPlayer", 90);
		GameObject cam = Make("Camera", typeof(Camera), typeof(Animation), typeof(SystemGame));
		GameObject menu = Make("Menu");
		GameObject shop = Make("Shop");
		shop.active = false;
		System_Lab lab = Script<System_Lab>(typeof(Animation));
		lab.Cameras = cam;
		lab.Material_Gadget = new Material();
		lab.ImageGadget_En = Textures("en", 2);
		lab.ImageGadget_Ru = Textures("ru", 2);
		lab.Cena_Gadget = new[] { 30, 50 };
		lab.PlayerMoney_Text = Make("Money", typeof(GUIText), typeof(GUIText_SetText));
		lab.GadgetCena_Text = Make("Price", typeof(GUIText), typeof(GUIText_SetText));
		Button_Lab open = Script<Button_Lab>();
		open.SysLab = lab;
		open.Cameras = cam;
		open.Menu = new[] { menu };
		open.Lab = new[] { shop };
		Button_NextGadget next = Script<Button_NextGadget>();
		next.SysLab = lab;
		Button_BuyGadget buy = Script<Button_BuyGadget>(typeof(AudioSource));
		buy.SysLab = lab;
		Engine.Send("Start");
		Tap(open);
		// Opening the shop must run Camera_Level, show the shop, hide the menu and price the first
		// gadget at 30.
		Assert.True(cam.animation.IsPlaying("Camera_Level") && shop.active && !menu.active);
		Assert.Equal("30", lab.GadgetCena_Text.guiText.text);
		Tap(next);
		Assert.True(lab.animation.IsPlaying("NextGadget"));
		lab.SetGadget();
		Assert.Same(lab.ImageGadget_En[1], lab.Material_Gadget.mainTexture);

		Tap(buy);
		Tap(buy);
		Assert.Equal(new[] { 2, 0, 40 }, new[] { PlayerPrefs.GetInt("ActiveGadget_1"), PlayerPrefs.GetInt("ActiveGadget_2"), PlayerPrefs.GetInt("MoneyPlayer") });
		Assert.Equal("40", lab.PlayerMoney_Text.guiText.text);
		// Only the successful purchase plays a sound, so two taps leave a single one-shot.
		Assert.Single(buy.audio.oneShots);
		next.Next = false;
		Tap(next);
		Tap(buy);
		Assert.Equal(new[] { 1, 10 }, new[] { PlayerPrefs.GetInt("ActiveGadget_2"), PlayerPrefs.GetInt("MoneyPlayer") });
		PlayerPrefs.SetInt("MoneyPlayer", 1000);
		lab.Refresh_Lab();
		// Both slots are full, so even with 1000 the purchase must be refused, leaving the money
		// unchanged and adding no sound.
		Tap(buy);
		Assert.Equal(1000, PlayerPrefs.GetInt("MoneyPlayer"));
		Assert.Equal(2, buy.audio.oneShots.Count);
	}

	static void Reversed(GameObject holder, string clip)
	{
		AnimationState state = holder.animation[clip];
		// A reversed clip must be playing at speed -1 with its time set to the clip's full length.
		Assert.True(state.speed == -1 && state.time == state.length && holder.animation.IsPlaying(clip));
	}

	[Fact]
	public void MenuTransitionsPlayTheirClipsAndSwapObjects()
	{
		GameObject cam = Make("Camera", typeof(Camera), typeof(Animation));
		cam.tag = "MainCamera";
		GameObject menu = Make("Menu", typeof(Animation)), levels = Make("Levels", typeof(Animation)), logo = Make("Logo"), titry = Make("Titry", typeof(Animation));
		Button_Play play = Script<Button_Play>();
		play.Cameras = cam;
		play.Menu = new[] { menu };
		play.Levels = new[] { levels };
		Tap(play);
		// Play must run Camera_Level and swap the menu for the level list. Back must reverse the
		// camera clip and swap them back.
		Assert.True(cam.animation.IsPlaying("Camera_Level") && levels.active && !menu.active);
		Button_BackButton back = Script<Button_BackButton>();
		back.Cameras = cam;
		back.Interface_1 = new[] { levels };
		back.Interface_2 = new[] { menu };
		Tap(back);
		Reversed(cam, "Camera_Level");
		Assert.True(menu.active && !levels.active);
		Button_Level_Back levelBack = Script<Button_Level_Back>();
		levelBack.Session = levels;
		levelBack.Menu = menu;
		Tap(levelBack);
		// Level_Back must reverse both the list's opening clip and the menu's entry clip.
		Reversed(levels, "GUI_LevelOpen");
		Reversed(menu, "GUI_EnterLevelSelect");

		GUI_Button_Titry credits = Script<GUI_Button_Titry>();
		credits.GUIMenu = menu;
		credits.Titry = titry;
		credits.Logo = logo;
		Tap(credits);
		// Credits must show the titles, hide the logo and set the menu clip forward. Exiting must
		// restore the logo and reverse the camera clip.
		Assert.True(titry.active && titry.animation.IsPlaying("Titre_Open") && !logo.active && menu.animation["GUI_EnterLevelSelect"].speed == 1);
		Button_ExitTitry exit = Script<Button_ExitTitry>();
		exit.GUIMenu = menu;
		exit.Titry = titry;
		exit.Logo = logo;
		Tap(exit);
		Assert.True(logo.active && !titry.active);
		Reversed(cam, "Camera_Level");

		ButtonSetting settings = Script<ButtonSetting>();
		settings.GUIMenu = menu;
		Tap(settings);
		// Settings toggles: the first tap plays the clip forward, and the second plays it
		// backward.
		Assert.True(menu.animation.IsPlaying("Setting") && menu.animation["Setting"].speed == 1);
		Tap(settings);
		Reversed(menu, "Setting");

		TapAnimPlay panel = Script<TapAnimPlay>();
		panel.ObjectAnim = Make("Panel", typeof(Animation));
		panel.ObjectAnim.active = false;
		panel.NameAnimation = "Panel_Open";
		panel.Button_Off_On = true;
		panel.ObjectAnim.animation.Play("Panel_Idle");
		Tap(panel);
		// With Button_Off_On, the first tap must activate the panel and play Panel_Open over the
		// idle clip, and the second must reverse it.
		Assert.True(panel.ObjectAnim.active && panel.ObjectAnim.animation.IsPlaying("Panel_Open"));
		Tap(panel);
		Reversed(panel.ObjectAnim, "Panel_Open");

		// Stopping the camera first means the final check shows that OtzivButton_Yes's Start
		// itself played Camera_Level and hid the menu.
		cam.animation.Stop();
		OtzivButton_Yes review = Script<OtzivButton_Yes>();
		review.Menu = menu;
		Engine.Send("Start");
		Assert.True(!menu.active && cam.animation.IsPlaying("Camera_Level"));
	}

	[Fact]
	public void GraphicsButtonFlipsTheVideoSetting()
	{
		Setting setting = Script<Setting>();
		Button_Setting button = Script<Button_Setting>();
		button.Vegnetting = setting;
		button.GraphicButtonMaterial = new Material();
		button.Texture_Button_En = Textures("en", 2);
		button.Texture_Button_Ru = Textures("ru", 2);
		Engine.Send("Start");
		// With no stored video setting, Start must leave the effect on, antialiasing at 2 and the
		// first English texture.
		Assert.True(setting.active && QualitySettings.antiAliasing == 2);
		Assert.Same(button.Texture_Button_En[0], button.GraphicButtonMaterial.mainTexture);
		Tap(button);
		// A tap must turn the effect off, drop antialiasing to 0 and store Setting_Video 1.
		Assert.True(!setting.active && QualitySettings.antiAliasing == 0 && PlayerPrefs.GetInt("Setting_Video") == 1);
		Assert.Same(button.Texture_Button_En[1], button.GraphicButtonMaterial.mainTexture);
		// Setting Lang to 1 before the next tap must make the button use the Russian textures.
		PlayerPrefs.SetInt("Lang", 1);
		Tap(button);
		Assert.True(setting.active && QualitySettings.antiAliasing == 2);
		Assert.Same(button.Texture_Button_Ru[0], button.GraphicButtonMaterial.mainTexture);
	}

	[Fact]
	public void BackKeyAsksForAReviewOnceThenQuits()
	{
		GameObject prompt = Make("Otziv");
		prompt.active = false;
		Menu_Event_Button back = Script<Menu_Event_Button>();
		back.Otziv = prompt;
		OtzivButton_Yes yes = Script<OtzivButton_Yes>();
		yes.Otziv = prompt;
		OtzivButton_No no = Script<OtzivButton_No>();
		no.Otziv = prompt;
		Input.held.Add(KeyCode.Escape);
		Engine.Frame(0.1f);
		// Escape is held, but off Android nothing must happen.
		Assert.False(prompt.active);
		Application.platform = RuntimePlatform.Android;
		Engine.Frame(0.1f);
		// On Android the first press must show the review prompt without quitting.
		Assert.True(prompt.active && !Application.quit);
		Tap(yes);
		// Yes must hide the prompt, open an https link and quit. Afterwards Escape must quit at
		// once, with no prompt.
		Assert.True(!prompt.active && Application.quit && Application.openedURL.StartsWith("https://"));
		Application.quit = false;
		Engine.Frame(0.1f);
		Assert.True(!prompt.active && Application.quit);

		// Resetting Otziv to 0 must bring the prompt back. No must then quit and store a nonzero
		// Otziv.
		PlayerPrefs.SetInt("Otziv", 0);
		Application.quit = false;
		Engine.Frame(0.1f);
		Tap(no);
		Assert.True(!prompt.active && Application.quit && PlayerPrefs.GetInt("Otziv") != 0);
	}

	[Fact]
	public void TutorialDialogPlaysOncePagesAndHides()
	{
		Dialog dialog = Script<Dialog>(typeof(Animation));
		dialog.KeyRetry = "Dialog_Farm";
		dialog.a = Make("Page", typeof(GUITexture)).guiTexture;
		dialog.a.active = false;
		dialog.Dialogs_Texture_En = Textures("en", 2);
		dialog.Dialogs_Texture_Ru = Textures("ru", 2);
		DialogNewMission mission = Script<DialogNewMission>(typeof(GUITexture), typeof(Animation));
		// With Count_Mission 2 and only Score_Level_1 set, the mission dialog must play on Start.
		mission.Count_Mission = 2;
		PlayerPrefs.SetInt("Score_Level_1", 100);
		Engine.Send("Start");
		Assert.True(dialog.animation.IsPlaying("Into") && mission.animation.IsPlaying("Menu_Dialog"));
		Assert.Same(dialog.Dialogs_Texture_En[0], dialog.a.texture);
		dialog.NextDialog();
		dialog.NextDialog();
		// Two NextDialog calls must land on the second English page.
		Assert.Same(dialog.Dialogs_Texture_En[1], dialog.a.texture);
		dialog.ShowDialog();
		Assert.True(dialog.a.active);
		dialog.HideDialog();
		dialog.ShowDialog();
		// After HideDialog, a later ShowDialog must no longer show the page.
		Assert.False(dialog.a.active);

		PlayerPrefs.SetInt("Score_Level_2", 50);
		dialog.animation.Stop();
		mission.animation.Stop();
		Engine.Send("Start");
		// On a second Start the Into clip must not replay, and the mission dialog must stay silent
		// once Score_Level_2 is stored.
		Assert.False(dialog.animation.isPlaying || mission.animation.isPlaying);
	}

	[Fact]
	public void RussianPicksTheRuPictures()
	{
		// Lang 1 must select each component's Russian texture at Start. Refresh must re-read Lang
		// and switch back to English.
		PlayerPrefs.SetInt("Lang", 1);
		Version_Texture_Lang version = Script<Version_Texture_Lang>(typeof(GUITexture));
		version.RU = new Texture();
		version.EN = new Texture();
		Dialog_NewMissionEvryDay daily = Script<Dialog_NewMissionEvryDay>(typeof(GUITexture));
		daily.EvreDayTexture_Ru = new Texture();
		DialogNewMission mission = Script<DialogNewMission>(typeof(GUITexture), typeof(Animation));
		mission.NewMissionRu = new Texture();
		Engine.Send("Start");
		Assert.Same(version.RU, version.guiTexture.texture);
		Assert.Same(daily.EvreDayTexture_Ru, daily.guiTexture.texture);
		Assert.Same(mission.NewMissionRu, mission.guiTexture.texture);
		PlayerPrefs.SetInt("Lang", 0);
		version.Refresh();
		Assert.Same(version.EN, version.guiTexture.texture);
	}
}
