// Stands in for the Unity engine (4.x-era API): its static services (time, screen, input, scenes,
// saved preferences, quality, log, physics), plus Engine, the host's side of the player loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape, Mouse0 }

	public enum RuntimePlatform { LinuxPlayer, Android }

	// Set by the host each frame.
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	// The host fills held with the keys held down and pressed with those pressed this frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
	}

	// Loading a scene ends every object that DontDestroyOnLoad did not keep; the host then builds
	// the new scene. Quit and OpenURL are recorded.
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool quit;
		public static string openedURL;

		public static void LoadLevel(int index) { loadedLevel = index; Unload(); }
		public static void LoadLevel(string name) { loadedLevelName = name; Unload(); }
		public static void Quit() { quit = true; }
		public static void OpenURL(string url) { openedURL = url; }

		private static void Unload()
		{
			foreach (GameObject g in GameObject.live.ToArray())
				if (!g.kept) Object.Destroy(g);
		}
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class QualitySettings
	{
		public static int antiAliasing;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Physics
	{
		// The nearest active collider box that the ray crosses.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (Collider c in Collider.All())
			{
				float t;
				if (!c.Cast(ray.origin, ray.direction, out t) || t >= nearest) continue;
				nearest = t;
				hitInfo.point = ray.origin + ray.direction * t;
				hitInfo.collider = c;
			}
			return hitInfo.collider;
		}
	}

	// Not the engine's API: what its player loop does for the host, and a fresh start for each test.
	public static class Engine
	{
		// Sends an engine message (Awake, Start, Update) to the enabled scripts of every active object.
		public static void Send(string message)
		{
			foreach (GameObject g in GameObject.live.ToArray())
				if (g && g.active) g.Send(message, null, true);
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Send("Update");
			Input.pressed.Clear();
		}

		public static void Reset()
		{
			foreach (GameObject g in GameObject.live.ToArray()) Object.Destroy(g);
			PlayerPrefs.DeleteAll();
			Time.deltaTime = 0;
			Time.timeScale = 1f;
			Screen.width = 800;
			Screen.height = 480;
			Input.mousePosition = Vector3.zero;
			Input.held.Clear();
			Input.pressed.Clear();
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.quit = false;
			Application.openedURL = null;
			QualitySettings.antiAliasing = 0;
		}
	}
}
