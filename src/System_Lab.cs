/*
 * Runs a gadget shop that shows the selected gadget's picture on a material and sends price and
 * money strings through SetText messages. Money comes from the SystemGame on Cameras, and
 * Index_Gadget is 1-based. A purchase fills the first empty slot, ActiveGadget_1 then
 * ActiveGadget_2, deducts the price and refreshes.
 */
using UnityEngine;

[System.Serializable]
public class System_Lab : MonoBehaviour
{

	private int Index_Gadget = 1;//Показатель гаджета
	private int PlayerMoney;
	public GameObject Cameras;
	public Material Material_Gadget;

	//Массивы\\
	public Texture[] ImageGadget_Ru;
	public Texture[] ImageGadget_En;
	public int[] Cena_Gadget;
	public GameObject PlayerMoney_Text; // Игроковские деньги
	public GameObject GadgetCena_Text; // Гаджетовские деньги

	public virtual void Start ()
	{

		PlayerMoney = ((SystemGame)Cameras.GetComponent (typeof(SystemGame))).GetPlayerMoney ();
		SetGadget ();
	}

	public virtual void SetGadget ()
	{
		//Определяем какую картинку удасться выбрать


		if (PlayerPrefs.GetInt("Lang")==0)
		{
			Material_Gadget.mainTexture = ImageGadget_En [Index_Gadget - 1];
		}
		else
		{
			Material_Gadget.mainTexture = ImageGadget_Ru [Index_Gadget - 1];
		}
		//Отссылаем сообщение значение гаджета
		GadgetCena_Text.SendMessage ("SetText", Cena_Gadget [Index_Gadget - 1].ToString ());
		PlayerMoney_Text.SendMessage ("SetText", PlayerMoney.ToString ());

	}

	public virtual void NextGadget ()
	{
		// The 1-based index can reach Cena_Gadget.Length; the display changes only when SetGadget
		// runs.
		if (Index_Gadget < Cena_Gadget.Length) {
			Index_Gadget++;
			animation.Play ("NextGadget");
			Debug.Log ("NextGadget");
		}
	}

	public virtual void BackGadget ()
	{
		if (Index_Gadget > 1) {
			Index_Gadget--;
			animation.Play ("NextGadget");
		}
	}

	public virtual void Refresh_Lab ()
	{
		PlayerMoney = ((SystemGame)Cameras.GetComponent (typeof(SystemGame))).GetPlayerMoney ();
		SetGadget ();
	}

	public virtual bool BuyGadget ()
	{
		if (PlayerPrefs.GetInt ("ActiveGadget_1") == 0) {
			if (PlayerMoney - Cena_Gadget [Index_Gadget - 1] >= 0) {
				// Stored as the 1-based index, so 0 means empty; e.g. gadget 2 at 300 with 500
				// money stores 2 and leaves 200.
				PlayerPrefs.SetInt ("ActiveGadget_1", Index_Gadget);
				PlayerPrefs.SetInt ("MoneyPlayer", PlayerMoney - Cena_Gadget [Index_Gadget - 1]);
				Refresh_Lab ();
				return true;
			}
		} else {
			if (PlayerPrefs.GetInt ("ActiveGadget_2") == 0) {
				if (PlayerMoney - Cena_Gadget [Index_Gadget - 1] >= 0) {
					PlayerPrefs.SetInt ("ActiveGadget_2", Index_Gadget);
					PlayerPrefs.SetInt ("MoneyPlayer", PlayerMoney - Cena_Gadget [Index_Gadget - 1]);
					Refresh_Lab ();
					return true;
				}
			}
		}
		// Reached when the price exceeds the money or both slots are taken.
		return false;
	}
}
