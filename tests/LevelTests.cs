/*
 * Exercises a level's gameplay components against the scene that Level builds. Each test creates
 * the extra pieces it needs and sends Start, and sometimes Awake. It then drives play with trigger
 * messages, taps, clicks and timed frames, and asserts on agent destinations and speeds,
 * animations, audio, HUD text and PlayerPrefs. Timing checks bracket a threshold between two frame
 * totals, so the expected delay lies between them. Assert.False on an object relies on Unity's
 * bool conversion, which turns false once the object is destroyed.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Level
{
	[Fact]
	public void PickUpsCountOnTheHud()
	{
		Money coin = Script<Money>(typeof(AudioSource), typeof(Renderer));
		coin.crashSound = new AudioClip();
		Make("Shine", typeof(Renderer)).transform.parent = coin.transform;
		Kost kost = Script<Kost>();
		kost.GuiSystem = gui;
		Engine.Send("Start");
		// The same coin is entered twice, yet the assertions allow only one crash sound and expect
		// a money text of 100.
		coin.SendMessage("OnTriggerEnter", sheep.collider);
		coin.SendMessage("OnTriggerEnter", sheep.collider);
		kost.SendMessage("OnTriggerEnter", sheep.collider);
		Assert.Equal("100", moneyCount.guiText.text);
		Assert.Equal(new[] { coin.crashSound }, coin.audio.oneShots);
		Assert.False(coin.renderer.enabled || coin.transform.GetChild(0).renderer.enabled);
		Assert.Equal("1 / 1", kostCount.guiText.text);
		// Picking up the single Kost must make the counter read 1 / 1 and put TexturesKostOn on
		// MatKost.
		Assert.Same(gui.TexturesKostOn, gui.MatKost.mainTexture);
		// Both pickups must have been destroyed by their trigger handling.
		Assert.False(coin || kost);
	}

	[Fact]
	public void SheepWalksHidesAndGoesHome()
	{
		Run_Bots dog = Dog(0, -40);
		GameObject path = Path(5, -40);
		GameObject cover = Make("Bush", typeof(Collider));
		cover.tag = "Hide_Interactive";
		cover.transform.position = new Vector3(3, 0, 0);
		Engine.Send("Start");
		Click(2, 2);
		// The ground's top face is at y -0.5, so a click at (2, 2) on open ground yields the
		// destination (2, -0.5, 2).
		Assert.Equal(new Vector3(2, -0.5f, 2), sheep.agent.destination);
		Assert.Equal(new Vector3(2, 11.8f, 2), sheep.CellPosition.transform.position);
		Assert.True(sheep.animation.IsPlaying("Run"));
		// Moving the sheep onto its destination must switch it from Run to Tuping on the next
		// frame.
		sheep.transform.position = sheep.agent.destination;
		Engine.Frame(0.1f);
		Assert.True(sheep.animation.IsPlaying("Tuping"));

		Click(3, 0);
		// The bush has unit scale at y 0, so its top is at 0.5, and the click lands on the bush
		// rather than on the ground.
		Assert.Equal(new Vector3(3, 0.5f, 0), sheep.agent.destination);
		sheep.SendMessage("OnTriggerEnter", cover.collider);
		// Touching a Hide_Interactive collider must hide the sheep's third part and lift its Cell
		// to y 100, while the dog 40 units away keeps heading for its path point.
		Assert.False(sheep.transform.GetChild(2).active);
		Assert.Equal(100, sheep.CellPosition.transform.position.y);
		Assert.Equal(path.transform.position, dog.GetComponent<NavMeshAgent>().destination);
		Click(-2, 0);
		// A click elsewhere must bring the hidden parts back.
		Assert.True(sheep.transform.GetChild(0).active);

		Transform home = Make("Home").transform;
		// After GoToHome, clicks are ignored, so clicking (2, 2) must leave the destination on
		// home.
		sheep.GoToHome(home);
		Click(2, 2);
		Assert.Equal(home.position, sheep.agent.destination);
	}

	[Fact]
	public void DogPatrolsChasesGivesUpAndCatches()
	{
		Run_Bots dog = Dog(0, -20);
		NavMeshAgent agent = dog.GetComponent<NavMeshAgent>();
		GameObject path = Path(10, -30);
		GameObject wall = Make("Wall", typeof(Collider));
		wall.transform.position = new Vector3(0, 0, -10);
		wall.transform.localScale = new Vector3(10, 4, 1);
		Engine.Send("Start");
		// The wall at z -10 lies between the dog at z -20 and the sheep at the origin. After two
		// 0.6-second frames the dog must be patrolling to the path, and the path must be
		// deactivated.
		Frames(2, 0.6f);
		Assert.Equal(path.transform.position, agent.destination);
		Assert.False(path.active);

		wall.active = false;
		Engine.Frame(0.1f);
		// With the wall gone, the sheep 20 units ahead is seen. The dog must chase at speed 8, and
		// the music must switch to the warning clip.
		Assert.Equal(sheep.transform.position, agent.destination);
		Assert.True(agent.speed == 8 && music.clip == gui.AudioWarning);
		// Dog made only one Cloud object, yet two objects must carry the tag once the chase
		// starts.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Cloud").Length);
		wall.active = true;
		// Sight is lost again. At 2.5 seconds hidden the dog must still track the sheep's new
		// position, but by 3.1 seconds it must stop following it.
		Frames(2, 1);
		sheep.transform.position = new Vector3(1, 0, 0);
		Engine.Frame(0.5f);
		Assert.Equal(sheep.transform.position, agent.destination);
		Engine.Frame(0.6f);
		sheep.transform.position = new Vector3(2, 0, 0);
		Engine.Frame(0.1f);
		Assert.NotEqual(sheep.transform.position, agent.destination);

		wall.active = false;
		// At (0, 0, -16) the sheep is 4 units from the dog with nothing between them. This must
		// end the mission and freeze both agents, and four more seconds must see the sheep
		// destroyed.
		sheep.transform.position = new Vector3(0, 0, -16);
		Engine.Frame(0.1f);
		Assert.True(gui.MissionFailed.active && agent.speed == 0 && sheep.agent.speed == 0);
		Frames(4, 1);
		Assert.False(sheep);
	}

	[Fact]
	public void DogSeesOnlyAheadWithin30AndNotThroughBoxes()
	{
		// Distances to the sheep at the origin are: near 29.9, far exactly 30, behind 10, and
		// blocked 20 with a crate at x -10 in between. With the default rotation every dog faces
		// +z, so the sheep lies ahead of near and at the back of behind.
		Run_Bots near = Dog(0, -29.9f), far = Dog(30, 0), behind = Dog(0, 10), blocked = Dog(-20, 0);
		Make("Crate", typeof(Collider)).transform.position = new Vector3(-10, 0, 0);
		Engine.Send("Start");
		Engine.Frame(0.1f);
		Assert.Equal(sheep.transform.position, near.GetComponent<NavMeshAgent>().destination);
		// A dog that sees nothing must keep its destination at its own position.
		foreach (Run_Bots dog in new[] { far, behind, blocked })
			Assert.Equal(dog.transform.position, dog.GetComponent<NavMeshAgent>().destination);
	}

	[Fact]
	public void GateSendsTheSheepHomeAndTheBaseKeepsTheBestScore()
	{
		// The stored best score of 100 and the purse of 500 are the values the finish compares
		// against and adds to.
		Application.loadedLevel = 1;
		PlayerPrefs.SetInt("Score_Level_1", 100);
		PlayerPrefs.SetInt("MoneyPlayer", 500);
		StartPoint_CloseBase home = Script<StartPoint_CloseBase>(typeof(AudioSource));
		home.transform.position = new Vector3(0, 0, -5);
		home.GUISys = gui;
		home.MenuEndGame = Make("EndMenu");
		home.MenuEndGame.active = false;
		home.MoneyText = Make("MoneyText", typeof(GUIText), typeof(GUIText_SetText));
		home.GUI_Menu = new[] { moneyCount };
		TriggerOpenSenoBase gate = Script<TriggerOpenSenoBase>();
		gate.Obj = Make("Gate", typeof(Animation));
		gate.PointStart = home.transform;
		gate.PlayerSystem = sheep;
		gate.GUIsys = gui;
		gate.StartPoint = home;
		Engine.Send("Start");
		gate.SendMessage("OnTriggerEnter", sheep.collider);
		// Entering the gate and home before any Kost is collected must neither open the gate nor
		// show the end menu.
		home.SendMessage("OnTriggerEnter", sheep.collider);
		Assert.False(gate.Obj.animation.isPlaying || home.MenuEndGame.active);

		// After one Kost and two money pickups, the score of 200 beats the stored 100 and must
		// replace it. MoneyPlayer must go from 500 to 600.
		gui.KostAdd();
		gui.AddMoney();
		gui.AddMoney();
		gate.SendMessage("OnTriggerEnter", sheep.collider);
		// Now the gate must play Open, mark home closed and send the sheep to home's position.
		Assert.True(gate.Obj.animation.IsPlaying("Open") && home.Close);
		Assert.Equal(home.transform.position, sheep.agent.destination);
		gate.SendMessage("OnTriggerExit", sheep.collider);
		Assert.True(gate.Obj.animation.IsPlaying("Close"));
		home.SendMessage("OnTriggerEnter", sheep.collider);
		// Reaching home must show the end menu, move moneyCount to y 9999 and stop the sheep.
		Assert.True(home.MenuEndGame.active && moneyCount.transform.position.y == 9999 && sheep.agent.speed == 0);
		Assert.Equal(new[] { 200, 600 }, new[] { PlayerPrefs.GetInt("Score_Level_1"), PlayerPrefs.GetInt("MoneyPlayer") });
		// After 0.6 seconds the end screen's money text must read 200, and two one-shot sounds
		// must have played.
		Frames(4, 0.15f);
		Assert.Equal("200", home.MoneyText.guiText.text);
		Assert.Equal(2, home.audio.oneShots.Count);
		// Finish must not pay out a second time, so MoneyPlayer stays at 600.
		home.Finish();
		Assert.Equal(600, PlayerPrefs.GetInt("MoneyPlayer"));
	}

	[Fact]
	public void LasersCycleAndAnAlarmCallsNearbyDogs()
	{
		// The dogs stand 40 and 50 units from the alarm, and only the nearer one must be called.
		Run_Bots near = Dog(0, 40), far = Dog(0, 50);
		Path(10, 60);
		GameObject fence = Make("Fence", typeof(AudioSource));
		TriggerAlarm alarm = Script<TriggerAlarm>(typeof(Renderer));
		alarm.transform.parent = fence.transform;
		SystemLaser lasers = Script<SystemLaser>();
		lasers.Laser_01 = alarm.gameObject;
		lasers.Laser_02 = lasers.Laser_03 = lasers.LaserLight = Make("Beam", typeof(Renderer));
		Engine.Send("Start");
		// At 2.5 seconds the beams must be off, and standing in a beam while it is off must not
		// start the fence sound.
		Engine.Frame(2.5f);
		Assert.False(alarm.renderer.enabled || lasers.LaserLight.renderer.enabled);
		alarm.SendMessage("OnTriggerStay", sheep.collider);
		Assert.False(fence.audio.isPlaying);
		Engine.Frame(2);
		// Three more seconds, 5.5 in all, must turn the beams back on.
		Engine.Frame(1);
		Assert.True(alarm.renderer.enabled && lasers.LaserLight.renderer.enabled);

		alarm.SendMessage("OnTriggerStay", sheep.collider);
		Assert.True(fence.audio.isPlaying);
		Assert.Equal(alarm.transform.position, near.GetComponent<NavMeshAgent>().destination);
		Assert.NotEqual(alarm.transform.position, far.GetComponent<NavMeshAgent>().destination);
		// The alarm sound must stop within five seconds.
		Frames(5, 1);
		Assert.False(fence.audio.isPlaying);
	}

	[Fact]
	public void GadgetsHideTheSheepAndDropStacks()
	{
		PlayerPrefs.SetInt("ActiveGadget_1", 1);
		PlayerPrefs.SetInt("ActiveGadget_2", 2);
		Texture[] icons = Textures("gadget", 2);
		Button_Active_Gadget[] slots = new Button_Active_Gadget[3];
		for (int i = 0; i < 3; i++)
		{
			slots[i] = Script<Button_Active_Gadget>(typeof(GUITexture), typeof(GUITexture_SetTexture));
			slots[i].NumGadget = i + 1;
			slots[i].GadgetsTexture = icons;
		}
		world.Sheep_Render = Script<SkinnedMeshRenderer>();
		world.Sheep_Material = new Material();
		world.InviseMat = new Material();
		world.Stack = Make("Stack", typeof(Collider));
		world.Stack.tag = "Stack";
		// The template also carries the Stack tag, so the later tag search counts it too.
		world.Stack.transform.position = new Vector3(0, -100, 0);
		Run_Bots dog = Dog(0, -10);
		NavMeshAgent agent = dog.GetComponent<NavMeshAgent>();
		Engine.Send("Start");
		Assert.Same(icons[0], slots[0].guiTexture.texture);
		Assert.Same(icons[1], slots[1].guiTexture.texture);
		// Slot 3 has no stored gadget and must hide itself.
		Assert.False(slots[2].gameObject.active);

		// Using slot 1 must make the sheep invisible, deactivate the slot and clear
		// ActiveGadget_1.
		Tap(slots[0]);
		Assert.Same(world.InviseMat, world.Sheep_Render.sharedMaterial);
		Assert.True(!slots[0].gameObject.active && PlayerPrefs.GetInt("ActiveGadget_1") == 0);
		// The dog is 10 units away. It must ignore the sheep for ten seconds, and by eleven the
		// material is restored and it must chase, so invisibility lasts between 10 and 11 seconds.
		Frames(10, 1);
		Assert.Equal(dog.transform.position, agent.destination);
		Engine.Frame(1);
		Assert.Same(world.Sheep_Material, world.Sheep_Render.sharedMaterial);
		Assert.Equal(sheep.transform.position, agent.destination);

		// Slot 2 needs two taps: the first leaves the slot active, and the second drops a stack at
		// the sheep's position.
		Tap(slots[1]);
		Assert.True(slots[1].gameObject.active);
		Tap(slots[1]);
		GameObject[] stacks = GameObject.FindGameObjectsWithTag("Stack");
		Assert.Equal(3, stacks.Length);
		Assert.Equal(sheep.transform.position, stacks[2].transform.position);
		Assert.True(!slots[1].gameObject.active && PlayerPrefs.GetInt("ActiveGadget_2") == 0);
		// A dog touching the stack must stop its animation and head for the stack. After ten more
		// 1.01-second frames the stack must be gone.
		dog.SendMessage("OnTriggerEnter", stacks[2].collider);
		Engine.Frame(1.01f);
		Assert.False(dog.animation.isPlaying);
		Assert.Equal(stacks[2].transform.position, agent.destination);
		Frames(9, 1.01f);
		Assert.False(stacks[2]);
	}

	[Fact]
	public void PauseStopsAndResumesEveryone()
	{
		NavMeshAgent dog = Dog(0, -40).GetComponent<NavMeshAgent>();
		Button_Pause pause = Script<Button_Pause>();
		MenuPause menu = Script<MenuPause>();
		menu.menupanel = Make("Panel", typeof(Animation));
		Engine.Send("Start");
		Engine.Frame(0.1f);
		pause.SendMessage("OnMouseUp");
		// Pause must set every agent's speed to 0 and stop the sheep's animation, and a second tap
		// must restore 3.5.
		Assert.True(sheep.agent.speed == 0 && dog.speed == 0 && !sheep.animation.isPlaying);
		Click(2, 2);
		// A click made while paused must not give the sheep a new destination.
		Assert.Equal(sheep.transform.position, sheep.agent.destination);
		pause.SendMessage("OnMouseUp");
		Assert.True(sheep.agent.speed == 3.5f && dog.speed == 3.5f && sheep.animation.isPlaying);
		// MenuPause must do the same, playing the panel's GUI_Pause clip forward and then backward
		// at speed -1 on the second tap.
		menu.SendMessage("OnMouseUp");
		Assert.True(sheep.agent.speed == 0 && dog.speed == 0 && menu.menupanel.animation.IsPlaying("GUI_Pause"));
		menu.SendMessage("OnMouseUp");
		Assert.True(sheep.agent.speed == 3.5f && dog.speed == 3.5f && menu.menupanel.animation["GUI_Pause"].speed == -1);
	}

	[Fact]
	public void RestartReloadsByNameAndNextLoadsTheNextIndex()
	{
		Application.loadedLevel = 2;
		ButtonLevelNext next = Script<ButtonLevelNext>();
		Tap(next);
		// From level 2, Next must load index 3 and destroy its own button. Restart must reload the
		// current level by name.
		Assert.True(Application.loadedLevel == 3 && !next);
		Application.loadedLevelName = "Farm";
		ButtonLevelRestart restart = Script<ButtonLevelRestart>();
		Tap(restart);
		Assert.True(Application.loadedLevelName == "Farm" && !restart);
	}

	[Fact]
	public void MusicSwitchesTracksAndSurvivesLoads()
	{
		StartAudioTrack track = Script<StartAudioTrack>(typeof(AudioSource));
		track.audios = new AudioClip();
		NoDestroyd first = Script<NoDestroyd>(), second = Script<NoDestroyd>();
		// Awake is sent before Start, and the assertions require the second NoDestroyd to be
		// destroyed. After LoadLevel only the first must survive, while the track object must be
		// gone.
		Engine.Send("Awake");
		Engine.Send("Start");
		Assert.True(music.clip == gui.AudioMusic && music.isPlaying);
		Assert.True(track.audio.clip == track.audios && track.audio.isPlaying);
		gui.SoundWarning();
		Assert.Same(gui.AudioWarning, music.clip);
		gui.SoundTheme();
		Assert.True(music.clip == gui.AudioMusic && music.loop);
		Assert.False(second);
		Application.LoadLevel(1);
		Assert.True(first && !track);
	}

	[Fact]
	public void CamerasFollowInsideTheirLimits()
	{
		CameraFlowFree free = Script<CameraFlowFree>();
		free.Target = sheep.gameObject;
		// The free camera's x and z limits both run from -10 (MaxRight/MaxBottom) to 10
		// (MaxLeft/MaxTop).
		free.MaxLeft = free.MaxTop = 10;
		free.MaxRight = free.MaxBottom = -10;
		free.transform.position = new Vector3(0, 20, 0);
		CameraFlowHorizont horizont = Script<CameraFlowHorizont>();
		horizont.Target = sheep.gameObject;
		horizont.MaxLeft = 5;
		horizont.MaxRight = -5;
		sheep.transform.position = new Vector3(3, 0, 4);
		Engine.Send("Start");
		Assert.Equal(new Vector3(3, 20, 4), free.transform.position);
		sheep.transform.position = new Vector3(20, 0, 5);
		Engine.Frame(0.1f);
		// The sheep's x of 20 is beyond MaxLeft. The free camera must keep x at 3 rather than
		// clamp it to 10, while z follows to 5.
		Assert.Equal(new Vector3(3, 20, 5), free.transform.position);
		// The horizontal camera must move only part of the way in one 0.1-second frame, from z 0
		// to 0.15.
		Assert.Equal(new Vector3(0, 0, 0.15f), horizont.transform.position);
		// Placed at z 4.9, just inside MaxLeft 5, a step toward the far target must be refused
		// rather than clamped to 5.
		horizont.transform.position = new Vector3(0, 0, 4.9f);
		sheep.transform.position = new Vector3(0, 0, 100);
		Engine.Frame(0.1f);
		Assert.Equal(4.9f, horizont.transform.position.z);
	}

	[Fact]
	public void GuiFitsTheScreenBand()
	{
		Screen.width = 1600;
		Screen.height = 900;
		AutoSizer sizer = Script<AutoSizer>(typeof(GUITexture));
		sizer.guiTexture.texture = new Texture { width = 256, height = 128 };
		sizer.transform.localScale = new Vector3(1, 0.2f, 1);
		AUTOSIZE_Texture inset = Script<AUTOSIZE_Texture>(typeof(GUITexture));
		inset.guiTexture.pixelInset = new Rect(9, 9, 1, 1);
		Engine.Send("Awake");
		// Worked value: a height of 0.2 of 900 is 180 px. The 256 by 128 texture keeps its 2:1
		// ratio, so the width is 360 px, and 360 / 1600 gives 0.225.
		Assert.Equal(0.225f, sizer.transform.localScale.x, 4);
		Assert.True(inset.guiTexture.pixelInset.x == 0 && inset.guiTexture.pixelInset.y == 0);

		Screen.width = 800;
		Screen.height = 480;
		GUIText_AutoSize text = Script<GUIText_AutoSize>(typeof(GUIText));
		text.Size_480_500 = 10;
		text.Size_800_480 = 20;
		text.Size_1024_600 = 30;
		text.Position_800_480 = new Vector2(5, 6);
		GUITexture_AutoSize texture = Script<GUITexture_AutoSize>(typeof(GUITexture));
		texture.guiTexture.pixelInset = new Rect(0, 0, 200, 100);
		// At 800 by 480, Size_800_480 of 50 becomes the height, and the width keeps the 200 by 100
		// ratio, giving 100 by 50 at offset (7, 8).
		texture.Size_800_480 = 50;
		texture.Position_800_480 = new Vector2(7, 8);
		Engine.Send("Start");
		Engine.Frame(0.1f);
		Rect r = texture.guiTexture.pixelInset;
		Assert.Equal(new[] { 7f, 8f, 100f, 50f }, new[] { r.x, r.y, r.width, r.height });
		Assert.True(text.guiText.fontSize == 20 && text.guiText.pixelOffset.x == 5 && text.guiText.pixelOffset.y == 6);
		// Each resolution band must pick its own font size, and 480 by 320 must use Size_480_500.
		Screen.width = 1024;
		Screen.height = 600;
		Engine.Frame(0.1f);
		Assert.Equal(30, text.guiText.fontSize);
		Screen.width = 480;
		Screen.height = 320;
		Engine.Frame(0.1f);
		Assert.Equal(10, text.guiText.fontSize);
	}

	[Fact]
	public void FpsShowsTheMeanRateOrTurnsItselfOff()
	{
		FPS fps = Script<FPS>(typeof(GUIText));
		FPS blind = Script<FPS>();
		Engine.Send("Start");
		// An FPS without a GUIText must disable itself. Two 0.25-second frames average four frames
		// per second, shown with two decimals.
		Assert.False(blind.enabled);
		Engine.Frame(0.25f);
		Engine.Frame(0.25f);
		Assert.Equal("4.00", fps.guiText.text);
	}

	[Fact]
	public void ClipSpeedIsSetAndPlayedOnRequest()
	{
		AnimationSpeed played = Script<AnimationSpeed>(typeof(Animation)), idle = Script<AnimationSpeed>(typeof(Animation));
		played.Name_Animation = idle.Name_Animation = "Walk";
		played.Speed = idle.Speed = 2;
		played.StartPlay = true;
		Engine.Send("Start");
		Assert.True(played.animation.IsPlaying("Walk") && played.animation["Walk"].speed == 2);
		// Both components must set Walk to speed 2 on Start, but only the one with StartPlay plays
		// it.
		Assert.True(!idle.animation.isPlaying && idle.animation["Walk"].speed == 2);
	}
}
