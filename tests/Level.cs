using UnityEngine;

// A level scene: the camera with SystemWorld and GUISystem, the music, the HUD counters and the sheep.
public abstract class Level : Scene
{
	protected readonly GameObject cam, moneyCount, kostCount;
	protected readonly SystemWorld world;
	protected readonly GUISystem gui;
	protected readonly AudioSource music;
	protected readonly Run_Players sheep;

	protected Level()
	{
		cam = Make("Camera", typeof(Camera), typeof(Animation));
		music = Make("Music", typeof(AudioSource)).audio;
		moneyCount = Make("MoneyCount", typeof(GUIText), typeof(GUIText_SetText));
		kostCount = Make("KostCount", typeof(GUIText), typeof(GUIText_SetText));
		sheep = Script<Run_Players>(typeof(NavMeshAgent), typeof(Animation), typeof(Collider));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 20, 0);
		world = cam.AddComponent<SystemWorld>();
		gui = cam.AddComponent<GUISystem>();
		music.tag = "Music";
		moneyCount.tag = "MoneyCount";
		kostCount.tag = "KostCount";
		gui.MatKost = new Material();
		gui.TexturesKostOn = new Texture();
		gui.AudioMusic = new AudioClip();
		gui.AudioWarning = new AudioClip();
		gui.MissionFailed = Make("MissionFailed");
		gui.MissionFailed.active = false;
		gui.SysWorld = world;
		sheep.tag = "Player";
		for (int i = 0; i < 3; i++) Make("SheepPart").transform.parent = sheep.transform;
		sheep.CellPosition = Make("Cell");
		world.Sheep = sheep.gameObject;
		world.Dogs = new GameObject[0];
	}
}
