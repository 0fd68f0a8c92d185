/*
 * An empty MonoBehaviour whose Start does nothing.
 */
using UnityEngine;

[System.Serializable]
public class GameWorldEvents : MonoBehaviour
{
	public virtual void Start()
	{
	}
}
