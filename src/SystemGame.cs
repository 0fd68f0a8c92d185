/*
 * Computes the player's money from PlayerPrefs. The first call seeds Score_Level_1 with 50, sums
 * the level scores and stores the total as MoneyPlayer. Once OneStart is set, calls just read
 * MoneyPlayer back.
 */
using UnityEngine;


[System.Serializable]
public class SystemGame : MonoBehaviour {
	
	
	public int CountMission;
	private int PlayerMoney=0;

	public virtual void Start ()
	{
		GetPlayerMoney ();
	}


	public virtual int GetPlayerMoney ()
	{

		if (PlayerPrefs.GetInt ("OneStart") == 0) {
				if (PlayerPrefs.GetInt ("MoneyPlayer") == 0) {

						if (PlayerPrefs.GetInt ("OneStart") == 0) {
								PlayerPrefs.SetInt ("Score_Level_1", 50);
						}
						PlayerPrefs.SetInt ("OneStart", 1);


						PlayerMoney = 0; //Перестхраховка начала
						// Sums missions 1 to CountMission, the last one included.
						for (int i =1; i<=CountMission; i++) {
								PlayerMoney += PlayerPrefs.GetInt ("Score_Level_" + i);
						}


						if (PlayerPrefs.GetInt ("MoneyPlayer") == 0) {
								// A zero sum is never stored; e.g. CountMission 0 skips the loop
								// and leaves MoneyPlayer at 0.
								if (PlayerMoney > 0) {
										PlayerPrefs.SetInt ("MoneyPlayer", PlayerMoney);
								}
						}

				} else {
						PlayerMoney = PlayerPrefs.GetInt ("MoneyPlayer");


				}
		} else {
				PlayerMoney = PlayerPrefs.GetInt ("MoneyPlayer");
		}

		return PlayerMoney ;
	}
}
