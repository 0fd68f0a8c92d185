/*
 * Moves the player's NavMeshAgent to wherever a left click's physics ray hits, and marks the spot
 * with CellPosition. Clicking a Hide_Interactive collider walks the player there instead; touching
 * that collider then calls SystemWorld.SheepHide and deactivates the first three children. The
 * next ordinary click calls SheepShow and reactivates them before moving. GoToHome permanently
 * takes control away and sends the player to a given point.
 */
using UnityEngine;

[System.Serializable]
public class Run_Players : MonoBehaviour
{
	public NavMeshAgent agent;
	private Vector3 target;
	/// <summary>
	/// Cleared only by GoToHome, after which clicks are ignored.
	/// </summary>
	private bool PersonControls = true;
	public GameObject CellPosition;
	private bool Stop;
	private bool run;
	private float speed_temp;
	private bool Go_to_Hide;
	private Vector3 PosEnd;
	private Vector3 HideObj;

	public virtual void Start()
	{
		agent = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
	}

	/// <summary>
	/// Saves the agent speed for PlayActive and zeroes it; Update returns early while Stop is set.
	/// </summary>
	public virtual void StopActive()
	{
		Stop = true;
		speed_temp = agent.speed;
		agent.speed = 0;
		animation.Stop();
	}

	public virtual void PlayActive()
	{
		Stop = false;
		agent.speed = speed_temp;
		animation.Play();
	}

	public virtual void Update()
	{
		if (Stop) {
			return;
		}
		if (PersonControls && Input.GetKeyDown(KeyCode.Mouse0)) {
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				// The early return skips moving CellPosition, so the marker stays at the previous
				// click.
				if (hit.collider.tag == "Hide_Interactive") {
					HideObj = hit.collider.transform.position;
					target = hit.point;
					Go_to_Hide = true;
					run = true;
					agent.SetDestination(target);
					return;
				}
				// A later click after a hide request restores visibility whether or not the hide
				// trigger was reached.
				if (Go_to_Hide) {
					((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).SheepShow();
					gameObject.transform.GetChild(0).active = true;
					gameObject.transform.GetChild(1).active = true;
					gameObject.transform.GetChild(2).active = true;
					Go_to_Hide = false;
				}
				target = hit.point;
				run = true;
				agent.SetDestination(target);
				CellPosition.transform.position = target;
				Vector3 cellPos = CellPosition.transform.position;
				// The marker keeps the clicked x and z but takes a fixed height of 11.8.
				cellPos.y = 11.8f;
				CellPosition.transform.position = cellPos;
			}
		}
		// Runs every frame, click or not: with under 1 unit of path left it plays Tuping slowly,
		// otherwise Run at normal speed.
		if (agent.remainingDistance < 1) {
			animation.Play("Tuping");
			animation["Tuping"].speed = 0.1f;
		} else {
			animation.Play("Run");
			animation["Run"].speed = 1f;
		}
	}

	public virtual void GoToHome( Transform point )
	{
		if (PersonControls) {
			PersonControls = false;
			agent.SetDestination(point.position);
		}
	}

	public virtual void OnTriggerEnter( Collider obj )
	{
		// Hiding also lifts CellPosition to height 100, and PosEnd records where the player hid.
		if (Go_to_Hide && obj.collider.tag == "Hide_Interactive") {
			((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).SheepHide();
			gameObject.transform.GetChild(0).active = false;
			gameObject.transform.GetChild(1).active = false;
			gameObject.transform.GetChild(2).active = false;
			Vector3 cellPos = CellPosition.transform.position;
			cellPos.y = 100;
			CellPosition.transform.position = cellPos;
			PosEnd = transform.position;
		}
	}
}
