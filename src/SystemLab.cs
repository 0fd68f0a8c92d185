/*
 * Drives a gadget shop screen. Money comes from the main camera's SystemGame, and the selected
 * index picks a price and a picture (English textures when Lang is 0). A purchase writes to
 * PlayerPrefs. BayGadget leaves PlayerMoney and the money text unchanged, so Refresh has to run
 * afterwards to show the new balance.
 */
using UnityEngine;

[System.Serializable]
public class SystemLab : MonoBehaviour {
	
	public int PlayerMoney;
	public GUIText MoneyGUIPlayer;
	public GUIText MoneyGUIGadget;
	public GUITexture Gadget;
	

	
	public int[] CensGadget;
	public Texture[] TextureGadget;
	public Texture[] TextureGadget_En;
	private int   indexTovar=0;

	public virtual void Refresh ()
	{
		PlayerMoney =((SystemGame)Camera.mainCamera.GetComponent(typeof(SystemGame))).GetPlayerMoney();
		MoneyGUIPlayer.text = PlayerMoney.ToString ();
	}
	
	public virtual void Start ()
	{
		PlayerMoney = ((SystemGame)Camera.mainCamera.GetComponent(typeof(SystemGame))).GetPlayerMoney();
		MoneyGUIPlayer.text = PlayerMoney.ToString ();
		SetTovar (0);
	}

	public virtual void RefreshTovar ()
	{
		MoneyGUIGadget.text = CensGadget [indexTovar].ToString ();
		if (PlayerPrefs.GetInt("Lang")==0)
		{
			Gadget.texture = TextureGadget_En[indexTovar];
		}
		else
		{
			Gadget.texture = TextureGadget [indexTovar];
		}

	}
	//Выбрать товар
	public virtual void SetTovar (int index)
	{

		indexTovar = index;
		MoneyGUIGadget.text = CensGadget [indexTovar].ToString ();
		if (PlayerPrefs.GetInt("Lang")==0)
		{
			Gadget.texture = TextureGadget_En[indexTovar];
		}
		else
		{
			Gadget.texture = TextureGadget [indexTovar];
		}
		
	}

	public virtual bool BayGadget ()
	{
		bool result;
		if (PlayerPrefs.GetInt ("ActiveGadget_1") == 0) {
						if (PlayerMoney - CensGadget [indexTovar] >= 0) {
								// Stored one above the index so that 0 keeps meaning no gadget;
								// e.g. index 2 priced 300 with 500 money stores 3 and sets
								// MoneyPlayer to 200.
								PlayerPrefs.SetInt ("ActiveGadget_1", indexTovar + 1);
								PlayerPrefs.SetInt ("MoneyPlayer", PlayerMoney - CensGadget [indexTovar]);
								result = true;
						} else { 
								result = false;
						}
		} else {

				result = false;
				}
		return result;
	}

	public virtual void NextGadget ()
	{
		// Only the index and animation change here; the price and picture update when RefreshTovar
		// or SetTovar runs.
		if (indexTovar <CensGadget.Length-1) {
			indexTovar++;
			animation.Play("NextGadget");
		}
	}

	public virtual void BackGadget ()
	{
		if (indexTovar >0) {
			indexTovar--;
			animation.Play("NextGadget");
		}
	}
}
