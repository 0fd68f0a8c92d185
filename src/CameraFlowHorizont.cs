using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Each frame, eases the camera's z toward Target's z while keeping x and y.
/// </summary>
[Serializable]
public class CameraFlowHorizont : MonoBehaviour
{
	public GameObject Target;

	public float MaxLeft;

	public float MaxRight;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float new_z= Target.transform.position.z;
		// Each frame moves 3% of the remaining gap. For example, from z 0 toward 10 the camera
		// moves to 0.3.
		Vector3 z_lerp= Vector3.Lerp(this.transform.position, new Vector3(this.transform.position.x, this.transform.position.y, new_z), 0.03f);
		// A step that would end at or past MaxRight or MaxLeft is dropped, so the camera stays
		// where it is that frame.
		if (!(z_lerp.z <= MaxRight) && !(z_lerp.z >= MaxLeft))
			this.transform.position= z_lerp;
	}

	public virtual void Main()
	{
		
	}
}
