/*
 * Moves the camera to follow Target's x and z while keeping its own height, held to limits on each
 * axis. Start and Update run the same logic, so the camera snaps into place on the first frame and
 * follows after that.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class CameraFlowFree : MonoBehaviour
{
	public GameObject Target;

	public float MaxLeft;

	public float MaxRight;

	public float MaxTop;

	public float MaxBottom;

	private Vector3 new_position;

	public virtual void Start()
	{
		new_position = new Vector3(Target.transform.position.x, this.transform.position.y, Target.transform.position.z);
		// The whole target position is used only when z is strictly between MaxRight and MaxLeft
		// and x is strictly between MaxBottom and MaxTop.
		if (!(new_position.z <= MaxRight) && !(new_position.z >= MaxLeft) && !(new_position.x <= MaxBottom) && !(new_position.x >= MaxTop))
		{
			this.transform.position = new_position;
		}
		else
		{
			// If z lies outside that range, the camera keeps its current z and only x may follow.
			// For example, with MaxRight -10, MaxLeft 10 and a target z of 12, z stays where it
			// is. A z exactly on a limit fails the strict test above but passes here, so the
			// target's z is used.
			if (new_position.z < MaxRight || new_position.z > MaxLeft)
			{
				new_position.z = this.transform.position.z;
			}
			if (new_position.x < MaxBottom || new_position.x > MaxTop)
			{
				new_position.x = this.transform.position.x;
			}
			this.transform.position = new_position;
		}
	}

	public virtual void Update()
	{
		new_position = new Vector3(Target.transform.position.x, this.transform.position.y, Target.transform.position.z);
		if (!(new_position.z <= MaxRight) && !(new_position.z >= MaxLeft) && !(new_position.x <= MaxBottom) && !(new_position.x >= MaxTop))
		{
			this.transform.position = new_position;
		}
		else
		{
			if (new_position.z < MaxRight || new_position.z > MaxLeft)
			{
				new_position.z = this.transform.position.z;
			}
			if (new_position.x < MaxBottom || new_position.x > MaxTop)
			{
				new_position.x = this.transform.position.x;
			}
			this.transform.position = new_position;
		}
	}

	public virtual void Main()
	{

	}
}
