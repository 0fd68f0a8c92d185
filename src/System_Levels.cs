using UnityEngine;

[System.Serializable]
public class System_Levels : MonoBehaviour
{
	public int Index_Level = 1; //Какой сейчас уровень
	private bool Open_Level = true; // Открыт ли он?
	/// <summary>
	/// Stops paging until SetNext is called, normally when the page animation ends.
	/// </summary>
	private bool next_select = true; // флаг для вигигания возможности листать страницыь.
	public GameObject Stars_Object; //Объект с звёзлдами.
	public Material Material_LevelImgame; //материал Картинки уровня.
	public Material Material_Zabanie;//Материал названия левела
	public Material Material_Stars;//Материал с звёздами
	//Массивы\\
	public Texture[] Images_Level;//Массив с картинками уровней
	public Texture[] Image_Starts;//Массив с картинками счётчика звёзд
	public Texture[] Images_Name_Ru;//Массив с картинками названия уровней
	public Texture[] Images_Name_En;//Массив с картинками названия уровней
	public Texture Texture_Lock; //Картинка заглушка(если уровень не открыт то выдаём его)

	public virtual void SetNext ()
	{
		next_select = true;
	}

	public virtual void Start ()
	{
		SetEndLevel ();
		SetLevels ();
	}
	//Функция которая при повтороном заходе в уровни открывает уровни по очередил
	public virtual void SetEndLevel ()
	{
		int Score = PlayerPrefs.GetInt ("Score_Level_" + Index_Level);
		if (Score >= 50) {
			//Перебор циклом, если не получен результат за уровень, то последнему уровню даём индекс
			for (int i=0; i<Images_Level.Length; i++) {

				if (PlayerPrefs.GetInt ("Score_Level_" + (i + 1)) < 50) {
					// i is 0-based, so Index_Level becomes the number of the last passed level,
					// e.g. levels 1-3 passed gives 3; if none is below 50 the index stays.
					Index_Level = i;
					break;
				}
			}
		}
	}
	//Установка уровней и их особенности.
	public virtual void SetLevels ()
	{
		int Score = PlayerPrefs.GetInt ("Score_Level_" + Index_Level);
		Material_LevelImgame.mainTexture = Images_Level [Index_Level - 1];
		if (PlayerPrefs.GetInt ("Lang") == 0) {
			Material_Zabanie.mainTexture = Images_Name_En [Index_Level - 1];
		} else {
			Material_Zabanie.mainTexture = Images_Name_Ru [Index_Level - 1];
		}



		if (Score > 0) {//Если сумма не равна нулю то выполняем условие
			Stars_Object.active = true;
			Open_Level = true;
			//Блокируем не по звёздасхеме а по простой
			int Score_Next = PlayerPrefs.GetInt ("Score_Level_" + (Index_Level + 1));
			// Any score of 100 or more opens the next level by saving 50 for it, which counts as
			// open but not yet passed.
			if (Score >= 100 && Score_Next == 0) {
				PlayerPrefs.SetInt ("Score_Level_" + (Index_Level + 1), 50);
			}

			// Same star bands as elsewhere: below 500, below 1000, below 1500, then 1500 and up.
			if (Score < 500) {
				Material_Stars.mainTexture = Image_Starts [0];
			}
			if (Score > 499 && Score < 1000) {
				Material_Stars.mainTexture = Image_Starts [1];
			}
			if (Score > 999 && Score < 1500) {
				Material_Stars.mainTexture = Image_Starts [2];
			}
			if (Score >= 1500) {
				Material_Stars.mainTexture = Image_Starts [3];
			}
			
		} else {//Полагаем что ноль
			Stars_Object.active = false;
			Material_LevelImgame.mainTexture = Texture_Lock;
			Open_Level = false;
			
		}

	}
	//Следующий Уровень
	public virtual void NextLevel ()
	{
		if (next_select == true && Index_Level < Images_Level.Length) {
						Index_Level++;
						animation.Play ("NextLevel");
						
						next_select = false;
				}
	}
	//Предыдущий Уровень
	public virtual void BackLevel ()
	{
				if (next_select == true && Index_Level > 1) {
						Index_Level--;
						animation.Play ("NextLevel");
						
						next_select = false;
				}
	}
	//Загрузка определённого уровня
	public virtual void LoadingLevel ()
	{
		// The scene build index equals the level number, so scene 0 is never loaded from here.
		if (Open_Level == true)
		        Application.LoadLevel (Index_Level);

	}
}
