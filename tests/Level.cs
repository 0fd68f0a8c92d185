/*
 * Sets up the shared scene for level tests. The constructor runs before each test body and builds
 * a camera holding SystemWorld and GUISystem, the music source, two HUD counters, a three-part
 * sheep and a ground, and wires their references together. Tests then add dogs and patrol points
 * with Dog and Path, and drive play with Click and Frames through Engine.Frame.
 */
using System.Linq;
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
		// Three parts are required because tests read GetChild(0) and GetChild(2).
		for (int i = 0; i < 3; i++) Make("SheepPart").transform.parent = sheep.transform;
		sheep.CellPosition = Make("Cell");
		world.Sheep = sheep.gameObject;
		// Empty rather than null, so Dog can append to it.
		world.Dogs = new GameObject[0];
		GameObject ground = Make("Ground", typeof(Collider));
		// A height of 1 centred at y -1 puts the top face at y -0.5, which is where clicks on open
		// ground land.
		ground.transform.position = new Vector3(0, -1, 0);
		ground.transform.localScale = new Vector3(200, 1, 200);
	}

	protected Run_Bots Dog(float x, float z)
	{
		Run_Bots dog = Script<Run_Bots>(typeof(NavMeshAgent), typeof(Animation), typeof(Collider));
		dog.transform.position = new Vector3(x, 0, z);
		dog.target = sheep.transform;
		dog.GUISystems = gui;
		dog.oblako_vopros = dog.oblako_sheepwaring = dog.oblako_Stack = Make("Cloud");
		dog.oblako_vopros.tag = "Cloud";
		// Arrays are fixed size, so each dog rebuilds Dogs with one more entry.
		world.Dogs = world.Dogs.Append(dog.gameObject).ToArray();
		return dog;
	}

	protected static GameObject Path(float x, float z)
	{
		GameObject path = Make("Path", typeof(Renderer), typeof(TargetPath));
		path.tag = "PathTargets";
		path.transform.position = new Vector3(x, 0, z);
		return path;
	}

	// A tap on the screen above a point of the ground, sent with the next frame.
	protected static void Click(float x, float z)
	{
		Vector3 view = Camera.main.WorldToViewportPoint(new Vector3(x, 0, z));
		// Worked value: viewport (0.5, 0.25) on an 800 by 480 screen becomes pixel (400, 120).
		Input.mousePosition = new Vector3(view.x * Screen.width, view.y * Screen.height, 0);
		Input.pressed.Add(KeyCode.Mouse0);
		Engine.Frame(0.1f);
	}

	protected static void Frames(int count, float deltaTime)
	{
		// Every frame gets the same step, so Frames(4, 0.15f) advances 0.6 seconds.
		for (int i = 0; i < count; i++) Engine.Frame(deltaTime);
	}
}
