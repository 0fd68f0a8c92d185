// Stands in for the Unity engine (4.x-era API): its camera, animation, audio, GUI, rendering,
// collider and navigation components, plain placeholders that record what the scripts do to them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	// Looks straight down: screen and viewport x map to world x, y to world z, over
	// orthographicSize world units above and below the camera.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				GameObject tagged = GameObject.FindGameObjectWithTag("MainCamera");
				return tagged ? tagged.camera : null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 WorldToViewportPoint(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Vector3((point.x - eye.x) / (2 * orthographicSize * aspect) + 0.5f, (point.z - eye.z) / (2 * orthographicSize) + 0.5f, eye.y - point.y);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 eye = transform.position;
			Vector3 ground = new Vector3(eye.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, eye.y, eye.z + (position.y / Screen.height - 0.5f) * 2 * orthographicSize);
			return new Ray(ground, new Vector3(0, -1, 0));
		}
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
		public float length = 1f;
	}

	// Records what plays; Play() plays the clip last played, or else the first one named.
	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private string first;
		private string clip;
		public bool isPlaying { get; private set; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state))
				{
					states[name] = state = new AnimationState { name = name };
					if (first == null) first = name;
				}
				return state;
			}
		}

		public bool Play() { return Play(clip ?? first); }

		public bool Play(string name)
		{
			if (name == null) return false;
			clip = this[name].name;
			isPlaying = true;
			return true;
		}

		public void Stop() { isPlaying = false; }

		public bool IsPlaying(string name) { return isPlaying && clip == name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }

		// As with play on awake, turning the source on starts its clip and turning it off stops it.
		internal override void Enabled(bool was)
		{
			if (enabled && !was) Play();
			if (!enabled) Stop();
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : GUIElement
	{
		public string text;
		public int fontSize;
		public Vector2 pixelOffset;
	}

	// A box: its object's position plus or minus half its localScale.
	public class Collider : Component
	{
		public bool enabled = true;

		// Where along origin + t * direction the ray enters the box (0 when it starts inside).
		internal bool Cast(Vector3 origin, Vector3 direction, out float t)
		{
			Vector3 center = transform.position, half = transform.localScale * 0.5f;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			t = 0;
			for (int i = 0; i < 3; i++)
			{
				if (direction[i] == 0)
				{
					if (origin[i] < center[i] - half[i] || origin[i] > center[i] + half[i]) return false;
					continue;
				}
				float a = (center[i] - half[i] - origin[i]) / direction[i], b = (center[i] + half[i] - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			t = Math.Max(near, 0);
			return near <= far && far >= 0;
		}

		internal bool Contains(Vector3 point) { float t; return Cast(point, Vector3.zero, out t); }

		internal static IEnumerable<Collider> All()
		{
			foreach (GameObject g in GameObject.live.ToArray())
			{
				Collider c = g.collider;
				if (g.active && c && c.enabled) yield return c;
			}
		}
	}

	public struct NavMeshHit
	{
		public Vector3 position;
	}

	// Walks nowhere by itself: the host moves the agent's object toward its destination.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public bool isStopped;
		private Vector3? target;

		public Vector3 destination
		{
			get { return target ?? transform.position; }
			set { target = value; isStopped = false; }
		}

		public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }

		public bool SetDestination(Vector3 target) { destination = target; return true; }
		public void Stop() { isStopped = true; }

		// True when a box, not the agent's own nor the one at the target, lies across the straight way.
		public bool Raycast(Vector3 targetPosition, out NavMeshHit hit)
		{
			hit = new NavMeshHit { position = targetPosition };
			Vector3 from = transform.position, way = targetPosition - from;
			foreach (Collider c in Collider.All())
			{
				float t;
				if (c.gameObject == gameObject || c.Contains(targetPosition) || !c.Cast(from, way, out t) || t > 1) continue;
				hit.position = from + way * t;
				return true;
			}
			return false;
		}
	}
}
