/*
 * Holds the level's HUD state: the Kost pickup count shown against CountKost, and money collected
 * in steps of 100, with both pushed to tagged text objects through SendMessage("SetText"). It also
 * switches the tagged Music source between AudioMusic and AudioWarning. MissionAccomplished stops
 * the world, shows MissionFailed and starts a timer that reloads the current level after 3
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class GUISystem : MonoBehaviour
{
	public int Scroll;
	public bool Kost;
	public Texture TexturesKostOn;
	public Texture TexturesKostOff;
	public Material MatKost;
	public GameObject MissionFailed;
	public float Times;
	public bool starttime;
	public AudioSource SoundMusic;
	public AudioClip AudioWarning;
	public AudioClip AudioMusic;
	public int CountKost;
	public SystemWorld SysWorld;
	private int KostCount;
	private int MoneyCount;
	public GameObject TextKost;
	public GameObject TextMoney;
	
	public GUISystem()
	{
		CountKost = 1;
	}

	public virtual void Start()
	{
		SoundMusic = GameObject.FindGameObjectWithTag("Music").audio;
		MatKost.mainTexture = TexturesKostOff;
		// TextMoney and TextKost are looked up here, replacing any Inspector values; KostAdd and
		// AddMoney depend on Start having run.
		TextMoney = GameObject.FindGameObjectWithTag("MoneyCount");
		TextKost = GameObject.FindGameObjectWithTag("KostCount");
		SoundMusic.clip = AudioMusic;
		SoundMusic.Play();
	}

	public virtual void Update()
	{
		if (starttime) {
			Times += Time.deltaTime;
			// Reloads once more than 3 seconds have accumulated since MissionAccomplished set
			// starttime.
			if (!(Times <= 3)) {
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
	}
	
	public virtual void AddScroll( int values )
	{
		Scroll += values;
	}
	
	public virtual void KostAdd()
	{
		Kost = true;
		MatKost.mainTexture = TexturesKostOn;
		KostCount++;
		// With CountKost at 1, the first pickup shows "1 / 1".
		TextKost.SendMessage("SetText", KostCount.ToString() + " / " + CountKost.ToString());
	}

	public virtual void MissionAccomplished()
	{
		starttime = true;
		SysWorld.StopAll();
		MissionFailed.active = true;
	}

	public virtual void SoundWarning()
	{
		// Switches only from the theme, so the repeated per-frame calls during a bot chase do not
		// restart the warning clip.
		if (SoundMusic.clip == AudioMusic) {
			SoundMusic.clip = AudioWarning;
			SoundMusic.Play();
		}
	}

	public virtual void SoundTheme()
	{
		// Restarts the theme only while the warning is playing, and sets loop so the theme
		// repeats.
		if (SoundMusic.clip == AudioWarning) {
			SoundMusic.clip = AudioMusic;
			SoundMusic.loop = true;
			SoundMusic.Play();
		}
	}

	public virtual void AddMoney()
	{
		// Each call adds a fixed 100; StartPoint_CloseBase later counts up to this total in steps
		// of 100.
		MoneyCount += 100;
		TextMoney.SendMessage("SetText", MoneyCount.ToString());
	}

	public virtual int GetKostCount()
	{
		return KostCount;
	}

	public virtual int GetMoneyCount()
	{
		return MoneyCount;
	}
		
}
