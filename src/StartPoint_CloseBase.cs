/*
 * When Close is set, any trigger entry ends the level. Finish reads the collected money, moves
 * every GUI_Menu object to y 9999, shows MenuEndGame, banks any improvement and stops the world.
 * Update then counts the displayed amount up to the collected total in steps of 100, one step per
 * 0.1 seconds, each with a bonus sound.
 */
using UnityEngine;

[System.Serializable]
public class StartPoint_CloseBase : MonoBehaviour
{
	public bool Close;
	public GameObject MenuEndGame;
	private bool start;
	public GUISystem GUISys;
	public GameObject MoneyText;
	private int Money;
	private int MoneyReal;
	private float time;
	public AudioClip AuidoBonus;
	public GameObject[] GUI_Menu;

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter( Collider obj )
	{
		if (Close) {
			Finish();
		}
	}

	public virtual void Finish()
	{
		Money = GUISys.GetMoneyCount();
		start = true;
		int Level_Score;
		int MoneyEnd;
		foreach (GameObject menuItem in GUI_Menu) {
			Vector3 menuPos = menuItem.transform.position;
			menuPos.y = 9999;
			menuItem.transform.position = menuPos;
		}
		MenuEndGame.active = true;
		// Score_Level_<level index> holds the best money total for this level, and only the amount
		// above it goes into MoneyPlayer. For example, with a stored best of 300, collecting 500
		// stores 500 and adds 200, while collecting 200 changes nothing.
		Level_Score = PlayerPrefs.GetInt("Score_Level_" + Application.loadedLevel);
		MoneyEnd = Money - Level_Score;
		if (MoneyEnd > 0) {
			PlayerPrefs.SetInt("Score_Level_" + Application.loadedLevel, Money);
			PlayerPrefs.SetInt("MoneyPlayer", PlayerPrefs.GetInt("MoneyPlayer") + MoneyEnd);
		}
		((SystemWorld)Camera.mainCamera.GetComponent(typeof(SystemWorld))).StopAll();
	}

	public virtual void Update()
	{
		if (start) {
			time += Time.deltaTime;
			// Money grows only in steps of 100 through AddMoney, so adding 100 per tick lands
			// exactly on it; collecting 500 takes five ticks, about half a second.
			if (!(time <= 0.1f) && Money != MoneyReal) {
				MoneyReal += 100;
				audio.PlayOneShot(AuidoBonus);
				MoneyText.SendMessage("SetText", MoneyReal.ToString());
				time = 0;
			}
		}
	}
}
