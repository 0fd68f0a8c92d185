/*
 * Drives a NavMeshAgent bot that patrols random PathTargets points and chases target when the
 * straight NavMesh line to it is clear, it is under 30 units away and the facing test passes.
 * While chasing, the bot runs faster, triggers the warning music and a cloud marker, and ends the
 * mission within 5 units. After losing sight it follows the target for 3 more seconds, then
 * resumes patrol. Other scripts can pause it, blind it, or lure it with AlarmGoTo; a Stack-tagged
 * trigger holds it for 10 seconds.
 */
using UnityEngine;

[System.Serializable]
public class Run_Bots : MonoBehaviour
{
	/// <summary>
	/// Fetched in Start; every movement method uses it.
	/// </summary>
	private NavMeshAgent agent;
	public Transform target;
	public GameObject[] TargetPathList;
	public GUISystem GUISystems;
	private bool FindDog = true;
	public float time;
	public float time_tuping;
	private bool Check_EndPos;
	private bool Check_Run;
	/// <summary>
	/// The single live cloud marker; SetOblako creates one only when none exists.
	/// </summary>
	private GameObject oblako;
	public GameObject oblako_vopros;
	public GameObject oblako_sheepwaring;
	public GameObject oblako_Stack;
	/// <summary>
	/// Seconds the bot idles at a patrol point before choosing the next.
	/// </summary>
	private float Time_Stupid = 1;
	private float Speed_Stat = 6;
	private float Speed_Run = 8;
	private bool Stop;
	/// <summary>
	/// The agent speed saved by StopActive so that PlayActive can restore it.
	/// </summary>
	private float speed_temp;
	private float time_gadget;
	private float time_stack;
	private bool Gadget_Invise;
	private bool InviseSheep;
	private bool Alarm = false;
	private bool stop_time;
	private GameObject stack;

	/// <summary>
	/// Starts a 10-second window in which Update treats the target as 100 units away, so no chase
	/// begins, and it drops any pursuit already under way.
	/// </summary>
	public virtual void GadgetInviseActive()
	{
		time_gadget = 0;
		Gadget_Invise = true;
		Check_EndPos = false;
	}
	
	/// <summary>
	/// Stops the agent and sends it to a random patrol point; while InviseSheep is set, Update
	/// never starts a chase.
	/// </summary>
	public virtual void SheepHide()
	{
		InviseSheep = true;
		Check_EndPos = false;
		agent.Stop();
		MoveRandomPath();
	}

	public virtual void SheepShow()
	{
		InviseSheep = false;
	}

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

	public virtual void Start()
	{
		agent = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
		TargetPathList = GameObject.FindGameObjectsWithTag("PathTargets");
	}

	public virtual void Update()
	{
		// When the 10-second gadget window ends, OffAllGadget is called on the main camera's
		// SystemWorld.
		if (Gadget_Invise) {
			time_gadget += Time.deltaTime;
			if (time_gadget > 10) {
				Gadget_Invise = false;
				((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).OffAllGadget();
			}
		}
		// After 10 seconds held by a Stack object, the bot is released and that object is
		// destroyed.
		if (stop_time) {
			time_stack += Time.deltaTime;
			if (time_stack > 10) {
				stop_time = false;
				Destroy(stack);
			}
		}
		// The timers above keep running while the bot is paused; everything below is skipped.
		if (Stop) {
			return;
		}
		// Places the cloud marker at the bot's viewport position, raised by 0.05 viewport units.
		if (oblako) {
			oblako.transform.position = Camera.mainCamera.WorldToViewportPoint(transform.position);
			Vector3 oblakoPos = oblako.transform.position;
			oblakoPos.y = Camera.mainCamera.WorldToViewportPoint(transform.position).y + 0.05f;
			oblako.transform.position = oblakoPos;
		}
		NavMeshHit hit;
		// agent.Raycast returns false when the straight NavMesh line to the target is
		// unobstructed, so this branch is the bot seeing the target.
		if (!InviseSheep && !stop_time && !agent.Raycast(target.position, out hit)) {
			var fwd = transform.TransformDirection(Vector3.forward);
			var toObj = target.position - transform.position;
			// The offset is not normalized, so the dot product scales with distance: a target 10
			// units straight behind gives -10 and the chase is skipped, while a target directly
			// beside gives about 0 and passes.
			var dot = Vector3.Dot(fwd, toObj);
			var dist = Vector3.Distance(transform.position, target.position);
			if (Gadget_Invise) {
				dist = 100;
			}
			if (dist >= 30 || dot <= -4) {
				return;
			}
			// Every frame in sight refreshes the destination, switches to chase speed and the fast
			// Run animation, and requests the warning music and cloud 2.
			agent.destination = target.position;
			Check_EndPos = true;
			agent.speed = Speed_Run;
			animation.Play("Run");
			animation["Run"].speed = 1.5f;
			GUISystems.SoundWarning();
			SetOblako(2);
			// Closer than 5 units, it calls MissionAccomplished on GUISystems.
			if (Vector3.Distance(transform.position, target.position) < 5) {
				GUISystems.MissionAccomplished();
			}
			// Seeing the target resets the 3-second follow timer.
			if (time > 0) {
				time = 0;
			}
		} else {
			// After losing sight, Check_EndPos keeps the bot heading for the target's current
			// position until time passes 3 seconds.
			if (Check_EndPos) {
				time += Time.deltaTime;
				if (time > 3) {
					Check_EndPos = false;
					time = 0;
				} else {
					agent.destination = target.position;
				}
			}
			if (!stop_time) {
				if (!Check_EndPos) {
					var dist_destination = Vector3.Distance(transform.position, agent.destination);
					// Within 4 units of its destination the bot idles for Time_Stupid (1 second),
					// then picks a new patrol point.
					if (dist_destination < 4) {
						animation.Stop();
						time_tuping += Time.deltaTime;
						if (time_tuping > Time_Stupid) {
							time_tuping = 0;
							MoveRandomPath();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears the cloud, restores the theme music, sets patrol speed and animation, and picks a
	/// random PathTargets point. If that point is exactly at the bot's position, it draws again by
	/// recursion.
	/// </summary>
	public virtual void MoveRandomPath()
	{
		ClearOblako();
		GUISystems.SoundTheme();
		animation.Play("Run");
		animation["Run"].speed = 0.8f;
		agent.speed = Speed_Stat;
		// The integer overload excludes the upper bound, so indices run from 0 to Length - 1.
		var IntRandom = Random.RandomRange(0, TargetPathList.Length);
		if (TargetPathList[IntRandom].transform.position != transform.position) {
			agent.destination = TargetPathList[IntRandom].transform.position;
		} else {
			MoveRandomPath();
		}
	}

	/// <summary>
	/// Returns the angle between two directions in degrees; the clamp keeps rounding error from
	/// pushing the cosine outside the range Acos accepts.
	/// </summary>
	public virtual float Angle( Vector3 from, Vector3 to )
	{
		return Mathf.Acos(Mathf.Clamp(Vector3.Dot(from.normalized, to.normalized), -1f, 1f)) * 57.29578f;
	}

	/// <summary>
	/// A value of 1 instantiates oblako_vopros, which is destroyed after 3 seconds; 2 instantiates
	/// oblako_sheepwaring and 3 oblako_Stack. Other values, or an existing cloud, change nothing.
	/// </summary>
	public virtual void SetOblako( int values )
	{
		if (!oblako) {
			if (values == 1) {
				oblako = (GameObject)Instantiate(oblako_vopros);
				Destroy(oblako, 3);
			}
			if (values == 2) {
				oblako = (GameObject)Instantiate(oblako_sheepwaring);
			}
			if (values == 3) {
				oblako = (GameObject)Instantiate(oblako_Stack);
			}
		}
	}
	
	public virtual void ClearOblako()
	{
		Destroy(oblako);
	}

	/// <summary>
	/// Only bots within 45 units of Position respond, heading there at chase speed with the fast
	/// Run animation.
	/// </summary>
	public virtual void AlarmGoTo( Vector3 Position )
	{
		if (Vector3.Distance(transform.position, Position) < 45) {
			agent.destination = Position;
			agent.speed = Speed_Run;
			animation.Play("Run");
			animation["Run"].speed = 1.5f;
		}
	}

	/// <summary>
	/// A Stack-tagged trigger ends pursuit, sends the agent to that object and starts the 10-second
	/// hold timed in Update; while stop_time is set, both the chase and the patrol branches are
	/// skipped.
	/// </summary>
	public virtual void OnTriggerEnter( Collider obj )
	{
		if (obj.tag == "Stack") {
			SetOblako(3);
			time_stack = 0;
			Check_EndPos = false;
			stack = obj.gameObject;
			agent.SetDestination(obj.transform.position);
			stop_time = true;
			animation.Stop();
		}
	}
}
