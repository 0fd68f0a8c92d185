/*
 * Keeps the first instance's object alive across scene loads; because created is static, any later
 * instance destroys its own object in Awake. Update accumulates elapsed time in _sofar.
 */
using UnityEngine;

[System.Serializable]
public class NoDestroyd : MonoBehaviour
{
	private float _sofar;
	[System.NonSerialized]
	private static bool created = false;

	public virtual void Awake()
	{
		if (!created) {
			DontDestroyOnLoad(gameObject);
			created = true;
		} else {
			Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
		_sofar += Time.deltaTime;
	}
}
