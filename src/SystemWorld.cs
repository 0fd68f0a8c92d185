using UnityEngine;
using System.Collections;

[System.Serializable]
public class SystemWorld : MonoBehaviour {
	
	//Материал Прозрачности
	public Material InviseMat;
	//Материал Исходный
	public Material Sheep_Material;
	// Панель Разукрашивания овцы
	public SkinnedMeshRenderer Sheep_Render;
	// Object Овцы
	public GameObject Sheep;
	// Object Собаки
	public GameObject[] Dogs;
	// Объекц короба (Поведения овцы невидимость) 
	public GameObject Stack;

	// Возвращаем из материала из невидимки в смертного
	public  virtual void OffAllGadget ()
	{
		// Assigning sharedMaterial changes the asset shared by every renderer that uses it, not
		// only this sheep.
		Sheep_Render.sharedMaterial =Sheep_Material; 
	}
	// Активация прибора невидимости
	public virtual void GadgetInviseActive ()
	{
		Sheep_Render.sharedMaterial =InviseMat;      	
		//Отсылаем собакам что овца невидима
		foreach(GameObject dog in Dogs) {
			// SendMessage calls the named method on every script attached to each dog, so the dog
			// scripts must define these names.
			dog.SendMessage("GadgetInviseActive");
		}
	}
	// Остановка всех объектов
	public virtual void StopAll ()
	{
		Sheep.SendMessage ("StopActive");
		foreach(GameObject dog in Dogs) {
			dog.SendMessage("StopActive");
		}
	}
	// Продолжение активности всех объектов
	public virtual void PlayAll ()
	{
		Sheep.SendMessage ("PlayActive");
		foreach(GameObject dog in Dogs) {
			dog.SendMessage("PlayActive");
		}
	}
	// Cтанавливаем ВСЕХ собак
	public virtual void StopDogs ()
	{
		foreach(GameObject dog in Dogs) {
			dog.SendMessage("StopActive");
		}
	}
	// Cтанавливаем овцу
	public virtual void StopSheep ()
	{
		Sheep.SendMessage ("StopActive");
	}

	//Включаем всех собак
	public virtual void PlayDogs ()
	{
		foreach(GameObject dog in Dogs) {
			dog.SendMessage("PlayActive");
		}
	}
	// Включаем только овцу

	public virtual void PlaySheep ()
	{
		Sheep.SendMessage ("PlayActive");
	}
	// Посылаем Тревогу(По обьекту Заббора) Все собаки бегут По Определённону адрессу
	// Pos - Вектор перехода
	public virtual void DogAlarmGoTo (Vector3 Pos)
	{
		foreach(GameObject dog in Dogs) {
			dog.SendMessage("AlarmGoTo",Pos);
		}
	}
	// Истребитель видит Овцу(Собаки больше актвно не ищут)
	public virtual void SheepHide ()
	{
		foreach(GameObject dog in Dogs) {
			dog.SendMessage("SheepHide");
		}
		
	}
	// Истребитель не видит овцу(Собаки начинают искать)
	public virtual void SheepShow ()
	{
		foreach(GameObject dog in Dogs) {
			dog.SendMessage("SheepShow");
		}
		
	}
	// Делаем костёр
	public  virtual void GadgetStackActive ()
	{
		// Puts a copy of Stack at the sheep's current position with a fixed rotation; the clone is
		// not kept.
		Instantiate (Stack, Sheep.transform.position, Quaternion.Euler (0, 90, 90));

	}
}
