// Stands in for the Unity engine (4.x-era API): a plain replacement of its objects, components and
// messages, so that the game's scripts run outside it. Its state is static, as the engine's is.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool IsDestroyed { get { return destroyed; } }

		// A destroyed object tests false and equals null, as in the engine.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.IsDestroyed; }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!a && !b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// Gives the name alone, unlike Unity, which adds the type in brackets.
		/// </summary>
		public override string ToString() { return name; }

		// The delay is ignored: the object goes at once, with its children.
		public static void Destroy(Object obj, float t) { Destroy(obj); }
		public static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null)) return;
			GameObject go = obj as GameObject;
			if (!ReferenceEquals(go, null))
			{
				foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
				GameObject.live.Remove(go);
			}
			// A destroyed component stays in its object's list, so Send still calls it and
			// GetComponent still returns it, unlike Unity, which removes it.
			obj.destroyed = true;
		}

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			// A component is copied alone and stays on the original object, unlike Unity, which
			// clones the whole object and returns its matching component.
			return ReferenceEquals(go, null) ? original.Copy() : go.Clone();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		internal virtual Object Copy() { return (Object)MemberwiseClone(); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		private bool activeSelf = true;
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("GameObject") { }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			foreach (Type type in components) AddComponent(type);
			live.Add(this);
		}

		// Turning an object on sends OnEnable to its scripts.
		public bool active
		{
			get { return activeSelf; }
			// Turning off sends no OnDisable, and children keep getting engine messages, unlike
			// Unity, which sends OnDisable and deactivates the hierarchy below.
			set
			{
				bool was = activeSelf;
				activeSelf = value;
				if (value && !was) SendMessage("OnEnable", null, SendMessageOptions.DontRequireReceiver);
			}
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>
		/// Any tag is accepted and only the object's own flag is checked, unlike Unity, which
		/// throws on an undefined tag and skips objects under an inactive parent.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return live.Find(g => g.activeSelf && g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return live.FindAll(g => g.activeSelf && g.tag == tag).ToArray(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		// Calls the method on each script of the object; a message that no script answers is an error.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			// Throws, unlike Unity, which logs an error and goes on.
			if (!Send(methodName, value, false) && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
		}

		internal bool Send(string methodName, object value, bool enabledOnly)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour script = c as MonoBehaviour;
				if (ReferenceEquals(script, null) || (enabledOnly && !script.enabled)) continue;
				MethodInfo method = Find(c.GetType(), methodName);
				if (method == null) continue;
				received = true;
				try { method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value }); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
			return received;
		}

		private static MethodInfo Find(Type type, string methodName)
		{
			for (; type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == methodName && m.GetParameters().Length <= 1) return m;
			return null;
		}

		internal GameObject Clone()
		{
			// Only this object is copied, without children, and its scripts get no Awake, unlike
			// Unity, which clones the hierarchy and wakes the copy.
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
			copy.components.Clear();
			foreach (Component c in components)
			{
				Component part = (Component)c.Copy();
				part.gameObject = copy;
				copy.components.Add(part);
			}
			copy.transform = copy.GetComponent<Transform>();
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool IsDestroyed { get { return destroyed || gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUIElement guiElement { get { return gameObject.GetComponent<GUIElement>(); } }
		public Camera camera { get { return gameObject.camera; } }
		public Collider collider { get { return gameObject.collider; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { bool was = isEnabled; isEnabled = value; Enabled(was); } }
		internal virtual void Enabled(bool was) { }
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			// Adds the parent's position alone, ignoring its rotation and scale, unlike Unity.
			get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform ? value - parentTransform.position : value; }
		}

		// The world position stays when the parent changes.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
				position = world;
			}
		}

		public Transform GetChild(int index) { return children[index]; }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		internal override Object Copy()
		{
			Transform copy = (Transform)base.Copy();
			copy.localPosition = position;
			copy.parentTransform = null;
			copy.children = new List<Transform>();
			return copy;
		}
	}
}
