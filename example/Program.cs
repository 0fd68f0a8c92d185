// The start: does the engine's part for the game's real scripts. It builds the menu and level 1 as
// their scenes would, sets what the Inspector would set, sends the engine's messages, moves the
// agents and reports contacts, and prints what a player would see. Textures, clips and materials
// are blank placeholders named after what they show.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The Transform is added first and the listed parts after it. The object joins the live list
	/// at once, so the next Engine.Send reaches it.
	/// </summary>
	static GameObject Make(string name, params Type[] parts) { return new GameObject(name, parts); }
	/// <summary>
	/// The script is added after any parts Make gave, and GetComponent returns the first match in
	/// that order.
	/// </summary>
	static T Script<T>(GameObject on) where T : Component { return (T)on.AddComponent(typeof(T)); }
	/// <summary>
	/// Object.ToString gives the name, so the printed lines show these names. Every texture is 256
	/// by 128.
	/// </summary>
	static Texture Tex(string name) { return new Texture { name = name, width = 256, height = 128 }; }
	static Texture[] Texs(params string[] names) { return Array.ConvertAll(names, Tex); }
	/// <summary>
	/// GUIText_SetText answers SetText, so a SetText message sent to this object finds a receiver
	/// and shows on its GUIText.
	/// </summary>
	static GameObject Text(string name) { return Make(name, typeof(GUIText), typeof(GUIText_SetText)); }
	/// <summary>
	/// SendMessage requires a receiver: it throws if no script on the object has OnMouseDown, and
	/// it reaches disabled scripts too.
	/// </summary>
	static void Tap(Component button) { button.SendMessage("OnMouseDown"); }
	static void Say(string what) { Console.WriteLine(what); }

	static void Saved()
	{
		// GetInt gives 0 for a key never set, so 0 here cannot tell unsaved from saved as zero.
		Say("  saved: MoneyPlayer " + PlayerPrefs.GetInt("MoneyPlayer") + ", Score_Level_1 " + PlayerPrefs.GetInt("Score_Level_1") + ", ActiveGadget_1 " + PlayerPrefs.GetInt("ActiveGadget_1"));
	}

	public static void Main()
	{
		// PlayerPrefs is a static dictionary that nothing here clears, so Level1 starts with what
		// Menu saved. Any LoadLevel in between destroys each object not kept by DontDestroyOnLoad.
		Menu();
		Level1();
	}

	static void Menu()
	{
		Say("== Menu");
		GameObject cam = Make("Main Camera", typeof(Camera), typeof(Animation));
		// Camera.main returns the first live, active object tagged MainCamera.
		cam.tag = "MainCamera";
		Script<SystemGame>(cam).CountMission = 3;

		System_Levels levels = Script<System_Levels>(Make("Levels", typeof(Animation)));
		levels.Stars_Object = Make("Stars");
		levels.Material_LevelImgame = new Material();
		levels.Material_Zabanie = new Material();
		levels.Material_Stars = new Material();
		levels.Images_Level = Texs("Meadow", "Farm", "Mill");
		levels.Images_Name_En = Texs("Meadow EN", "Farm EN", "Mill EN");
		levels.Images_Name_Ru = Texs("Meadow RU", "Farm RU", "Mill RU");
		levels.Image_Starts = Texs("1 star", "2 stars", "3 stars", "4 stars");
		levels.Texture_Lock = Tex("Locked");
		Button_NextLevel nextLevel = Script<Button_NextLevel>(Make("Next level"));
		nextLevel.SysLev = levels;
		Button_NextLevel backLevel = Script<Button_NextLevel>(Make("Back level"));
		backLevel.SysLev = levels;
		backLevel.Next = false;
		Button_LoadMenuLevel load = Script<Button_LoadMenuLevel>(Make("Load level"));
		load.SysLevel = levels;

		System_Lab lab = Script<System_Lab>(Make("Lab", typeof(Animation)));
		lab.Cameras = cam;
		lab.Material_Gadget = new Material();
		lab.ImageGadget_En = Texs("Cloak EN", "Haystack EN");
		lab.ImageGadget_Ru = Texs("Cloak RU", "Haystack RU");
		lab.Cena_Gadget = new[] { 40, 60 };
		lab.PlayerMoney_Text = Text("Player money");
		lab.GadgetCena_Text = Text("Gadget price");
		GameObject shop = Make("Shop panel");
		// Engine.Send skips inactive objects, so the panel gets no Awake or Start; turning it on
		// later sends only OnEnable.
		shop.active = false;
		Button_Lab openLab = Script<Button_Lab>(Make("Lab button"));
		openLab.SysLab = lab;
		openLab.Cameras = cam;
		openLab.Menu = new[] { levels.gameObject };
		openLab.Lab = new[] { shop };
		Button_NextGadget nextGadget = Script<Button_NextGadget>(Make("Next gadget"));
		nextGadget.SysLab = lab;
		Button_NextGadget backGadget = Script<Button_NextGadget>(Make("Back gadget"));
		backGadget.SysLab = lab;
		backGadget.Next = false;
		Button_BuyGadget buy = Script<Button_BuyGadget>(Make("Buy", typeof(AudioSource)));
		buy.SysLab = lab;
		buy.Audio = new AudioClip { name = "Cash" };

		Texture_AutoLang title = Script<Texture_AutoLang>(Make("Title", typeof(GUITexture), typeof(GUITexture_SetTexture)));
		title.EN = Tex("Title EN");
		title.RU = Tex("Title RU");
		Button_Lang lang = Script<Button_Lang>(Make("Language"));
		lang.Objects = new[] { title.gameObject };

		// Every active object gets Awake before any gets Start. Each pass walks a copy of the live
		// list, so an object made during a pass waits for the next message.
		Engine.Send("Awake");
		Engine.Send("Start");
		// A null mainTexture adds nothing to the line, and the stars texture is printed only while
		// Stars_Object is active.
		Action show = () => Say("  level " + levels.Index_Level + ": " + levels.Material_LevelImgame.mainTexture + ", " + levels.Material_Zabanie.mainTexture + (levels.Stars_Object.active ? ", " + levels.Material_Stars.mainTexture : ""));
		Say("First start, title " + title.guiTexture.texture);
		show();
		Saved();

		// The Animation stub records which clip plays but fires no clip events, so the calls the
		// clip would make follow each tap by hand.
		Say("Tap next level (the clip calls SetLevels and SetNext)");
		Tap(nextLevel);
		levels.SetLevels();
		levels.SetNext();
		show();
		Say("Tap the locked level");
		Tap(load);
		// Only LoadLevel(int) changes loadedLevel; LoadLevel(string) sets loadedLevelName alone
		// and leaves this at its last value.
		Say("  loaded level: " + Application.loadedLevel);
		Say("Tap back");
		Tap(backLevel);
		levels.SetLevels();
		levels.SetNext();
		show();

		Action gadget = () => Say("  gadget " + lab.Material_Gadget.mainTexture + ", price " + lab.GadgetCena_Text.guiText.text + ", money " + lab.PlayerMoney_Text.guiText.text);
		Say("Open the lab");
		Tap(openLab);
		// IsPlaying is true only when the last clip played has that name and Stop has not been
		// called since.
		Say("  camera plays Camera_Level: " + cam.animation.IsPlaying("Camera_Level") + ", shop shown: " + shop.active + ", levels shown: " + levels.gameObject.active);
		gadget();
		Say("Tap next gadget (the clip calls SetGadget), then buy it");
		Tap(nextGadget);
		lab.SetGadget();
		gadget();
		Tap(buy);
		// oneShots keeps every clip played and is never cleared, so the check after the second
		// purchase is true if either purchase played the cash sound.
		Say("  bought: " + (buy.audio.oneShots.Count > 0));
		Say("Tap back gadget, then buy it");
		Tap(backGadget);
		lab.SetGadget();
		Tap(buy);
		Say("  bought: " + (buy.audio.oneShots.Count > 0));
		gadget();
		Saved();

		Say("Tap language");
		Tap(lang);
		Say("  title " + title.guiTexture.texture);
		Tap(lang);
		Say("Tap language again: title " + title.guiTexture.texture);

		Say("Tap level 1");
		Tap(load);
		// A destroyed object tests false, so !levels prints True when the load removed the menu.
		Say("  loaded level: " + Application.loadedLevel + ", menu gone: " + !levels);
	}

	static void Level1()
	{
		Say("== Level 1");
		// LoadLevel only records the scene and destroys objects, so the scene is built here. It is
		// named first, for code that reads loadedLevelName.
		Application.loadedLevelName = "Level_1";
		Screen.width = 800;
		Screen.height = 480;
		GameObject cam = Make("Main Camera", typeof(Camera), typeof(Animation));
		cam.tag = "MainCamera";
		// With the camera at height 30, orthographicSize 30 and an 800 by 480 screen, aspect is
		// 1.667. The view then spans x from -50 to 50 and z from -30 to 30.
		cam.transform.position = new Vector3(0, 30, 0);
		cam.camera.orthographicSize = 30;
		SystemWorld world = Script<SystemWorld>(cam);
		GUISystem gui = Script<GUISystem>(cam);
		GameObject music = Make("Music", typeof(AudioSource));
		music.tag = "Music";
		GameObject moneyCount = Text("Money count");
		moneyCount.tag = "MoneyCount";
		GameObject kostCount = Text("Kost count");
		kostCount.tag = "KostCount";
		gui.MatKost = new Material();
		gui.TexturesKostOff = Tex("Bone off");
		gui.TexturesKostOn = Tex("Bone on");
		gui.AudioMusic = new AudioClip { name = "Theme" };
		gui.AudioWarning = new AudioClip { name = "Warning" };
		gui.MissionFailed = Make("Mission failed");
		gui.MissionFailed.active = false;
		gui.SysWorld = world;
		// The ground box runs from y -1.5 to -0.5 and over x and z from -100 to 100. A click ray
		// cast down from y 30 ends on it unless a nearer box lies above.
		GameObject ground = Make("Ground", typeof(Collider));
		ground.transform.position = new Vector3(0, -1, 0);
		ground.transform.localScale = new Vector3(200, 1, 200);

		GameObject sheep = Make("Sheep", typeof(NavMeshAgent), typeof(Animation), typeof(Collider));
		sheep.tag = "Player";
		Run_Players player = Script<Run_Players>(sheep);
		// Setting parent keeps each part's world position, here the origin, as its offset from the
		// sheep.
		for (int i = 0; i < 3; i++) Make("Sheep part " + i).transform.parent = sheep.transform;
		player.CellPosition = Make("Marker");
		world.Sheep = sheep;
		world.Sheep_Render = Script<SkinnedMeshRenderer>(Make("Sheep skin"));
		world.Sheep_Material = world.Sheep_Render.sharedMaterial = new Material { name = "Wool" };
		world.InviseMat = new Material { name = "Invisible" };

		GameObject dog = Make("Dog", typeof(NavMeshAgent), typeof(Animation), typeof(Collider));
		dog.transform.position = new Vector3(-40, 0, -25);
		Run_Bots bot = Script<Run_Bots>(dog);
		bot.target = sheep.transform;
		bot.GUISystems = gui;
		world.Dogs = new[] { dog };
		for (int i = 0; i < 3; i++)
		{
			GameObject path = Make("Path " + i, typeof(Renderer), typeof(TargetPath));
			path.tag = "PathTargets";
			path.transform.position = new Vector3(-40 + 5 * i, 0, -20);
		}
		// The wall box covers x -22 to -18, z -40 to 20 and y -2 to 2. The straight way from the
		// dog's start to the origin enters it at t 0.45, so NavMeshAgent.Raycast reports that way
		// as blocked.
		GameObject wall = Make("Wall", typeof(Collider));
		wall.transform.position = new Vector3(-20, 0, -10);
		wall.transform.localScale = new Vector3(4, 4, 60);

		// The coin has no Collider, so a click on it hits the ground below.
		Money coin = Script<Money>(Make("Coin", typeof(AudioSource), typeof(Renderer)));
		coin.transform.position = new Vector3(10, 0, 0);
		coin.crashSound = new AudioClip { name = "Coin" };
		Make("Coin shine", typeof(Renderer)).transform.parent = coin.transform;
		Kost kost = Script<Kost>(Make("Kost"));
		kost.transform.position = new Vector3(10, 0, 10);
		kost.GuiSystem = gui;

		GameObject home = Make("Home");
		StartPoint_CloseBase startPoint = Script<StartPoint_CloseBase>(Make("Start point", typeof(AudioSource)));
		startPoint.GUISys = gui;
		startPoint.MenuEndGame = Make("End menu");
		startPoint.MenuEndGame.active = false;
		startPoint.MoneyText = Text("End money");
		startPoint.AuidoBonus = new AudioClip { name = "Bonus" };
		startPoint.GUI_Menu = new[] { moneyCount, kostCount };
		TriggerOpenSenoBase gate = Script<TriggerOpenSenoBase>(Make("Gate trigger"));
		gate.transform.position = new Vector3(0, 0, 10);
		gate.Obj = Make("Gate", typeof(Animation));
		gate.PointStart = home.transform;
		gate.PlayerSystem = player;
		gate.GUIsys = gui;
		gate.StartPoint = startPoint;

		// GUITexture_SetTexture gives a SetTexture message a receiver on the slot.
		Button_Active_Gadget slot = Script<Button_Active_Gadget>(Make("Gadget slot 1", typeof(GUITexture), typeof(GUITexture_SetTexture)));
		slot.NumGadget = 1;
		slot.GadgetsTexture = Texs("Cloak icon", "Haystack icon");

		Engine.Send("Awake");
		Engine.Send("Start");
		NavMeshAgent[] agents = { player.agent, (NavMeshAgent)dog.GetComponent(typeof(NavMeshAgent)) };
		// Each frame first moves every agent not stopped by speed times 0.1 toward its
		// destination, snapping onto it once that close. It then sends Update with deltaTime 0.1.
		// At the default speed 3.5 a step is 0.35, so 10 units take 29 frames.
		Action<int> frames = count =>
		{
			for (int f = 0; f < count; f++)
			{
				foreach (NavMeshAgent agent in agents)
				{
					Vector3 way = agent.destination - agent.transform.position;
					float step = agent.speed * 0.1f;
					if (!agent.isStopped) agent.transform.position = way.magnitude <= step ? agent.destination : agent.transform.position + way.normalized * step;
				}
				Engine.Frame(0.1f);
			}
		};
		Action<GameObject> walkTo = thing =>
		{
			// For the coin at (10, 0, 0) the viewport point is (0.6, 0.5), giving the mouse (480,
			// 240). ScreenPointToRay turns that back into a ray straight down over x 10, z 0.
			Vector3 view = cam.camera.WorldToViewportPoint(thing.transform.position);
			Input.mousePosition = new Vector3(view.x * Screen.width, view.y * Screen.height, 0);
			// Frame clears pressed after Update, so the click lasts one frame.
			Input.pressed.Add(KeyCode.Mouse0);
			frames(1);
			Say("  sheep heads to " + player.agent.destination + ", marker at " + player.CellPosition.transform.position + ", plays Run: " + sheep.animation.IsPlaying("Run"));
			frames(40);
			// The stub has no trigger physics, so after 40 frames OnTriggerEnter is sent by hand,
			// whether the sheep arrived or not. The thing must have a receiver or SendMessage
			// throws.
			thing.SendMessage("OnTriggerEnter", sheep.collider);
		};
		Say("Slot 1 shows " + slot.guiTexture.texture + ", music " + music.audio.clip + " playing " + music.audio.isPlaying + ", Kost " + gui.MatKost.mainTexture);

		Say("Click the coin");
		walkTo(coin.gameObject);
		Say("  money: " + moneyCount.guiText.text + ", coin sound " + coin.audio.oneShots[0] + ", coin gone: " + !coin);
		Say("Click the Kost");
		walkTo(kost.gameObject);
		Say("  Kost: " + kostCount.guiText.text + ", " + gui.MatKost.mainTexture);
		Say("Tap the gadget");
		Tap(slot);
		Say("  sheep material " + world.Sheep_Render.sharedMaterial + ", slot shown: " + slot.gameObject.active);
		Saved();
		// 110 frames of 0.1 s add up to 11 s of deltaTime; Frame does not apply Time.timeScale.
		frames(110);
		Say("10 s later: sheep material " + world.Sheep_Render.sharedMaterial + ", the dog patrols to " + bot.GetComponent<NavMeshAgent>().destination);
		Say("Click the gate");
		walkTo(gate.gameObject);
		Say("  gate plays Open: " + gate.Obj.animation.IsPlaying("Open") + ", the sheep heads home to " + player.agent.destination);
		frames(40);
		Say("The sheep reaches the start point");
		startPoint.SendMessage("OnTriggerEnter", sheep.collider);
		frames(3);
		Say("  end menu shown: " + startPoint.MenuEndGame.active + ", HUD at y " + moneyCount.transform.position.y + ", end money " + startPoint.MoneyText.guiText.text);
		Saved();
	}
}
