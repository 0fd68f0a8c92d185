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

	private Vector3 z_lerp;

	public virtual void Start()
	{
		// The camera's own height is kept. Only x and z follow the target.
		z_lerp = new Vector3(Target.transform.position.x, this.transform.position.y, Target.transform.position.z);
		// The camera follows fully only when z > MaxRight and z < MaxLeft, and x > MaxBottom and x
		// < MaxTop. So MaxRight is the lower z limit and MaxBottom the lower x limit.
		if (!(z_lerp.z <= MaxRight) && !(z_lerp.z >= MaxLeft) && !(z_lerp.x <= MaxBottom) && !(z_lerp.x >= MaxTop))
		{
			this.transform.position = z_lerp;
		}
		else
		{
			// An axis outside its range keeps the camera's current value, while the other axis
			// still follows.
			if (z_lerp.z < MaxRight || z_lerp.z > MaxLeft)
			{
				z_lerp.z = this.transform.position.z;
			}
			if (z_lerp.x < MaxBottom || z_lerp.x > MaxTop)
			{
				z_lerp.x = this.transform.position.x;
			}
			this.transform.position = z_lerp;
		}
	}

	public virtual void Update()
	{
		z_lerp = new Vector3(Target.transform.position.x, this.transform.position.y, Target.transform.position.z);
		// This repeats the Start logic every frame.
		if (!(z_lerp.z <= MaxRight) && !(z_lerp.z >= MaxLeft) && !(z_lerp.x <= MaxBottom) && !(z_lerp.x >= MaxTop))
		{
			this.transform.position = z_lerp;
		}
		else
		{
			if (z_lerp.z < MaxRight || z_lerp.z > MaxLeft)
			{
				z_lerp.z = this.transform.position.z;
			}
			if (z_lerp.x < MaxBottom || z_lerp.x > MaxTop)
			{
				z_lerp.x = this.transform.position.x;
			}
			this.transform.position = z_lerp;
		}
	}

	public virtual void Main()
	{

	}
}
