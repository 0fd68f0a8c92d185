using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene from a clean engine, sets what the Inspector would set and sends the
// engine's messages.
public abstract class Scene
{
	protected Scene() { Engine.Reset(); }

	protected static GameObject Make(string name, params Type[] parts) { return new GameObject(name, parts); }

	protected static T Script<T>(params Type[] parts) where T : Component { return (T)Make(typeof(T).Name, parts).AddComponent(typeof(T)); }

	protected static Texture[] Textures(string prefix, int count)
	{
		Texture[] all = new Texture[count];
		for (int i = 0; i < count; i++) all[i] = new Texture { name = prefix + i };
		return all;
	}

	protected static void Tap(Component button) { button.SendMessage("OnMouseDown"); }
}
