/*
 * Blinks the laser parts on a four-second cycle. The renderers switch on while the elapsed time is
 * between 0 and 2 seconds and off between 2 and 4, and once the time passes 4 the timer resets to
 * 0.
 */
using UnityEngine;

[System.Serializable]
public class SystemLaser : MonoBehaviour
{

	public float time=0f;
	public GameObject Laser_01;
	public GameObject Laser_02;
	public GameObject Laser_03;
	public GameObject LaserLight;
	//Обработка обьекта
	public virtual void Update ()
	{
		time += Time.deltaTime;
		if (!(time <= 0 || time >= 2)) {
			Laser_01.renderer.enabled=true;
			Laser_02.renderer.enabled=true;
			Laser_03.renderer.enabled=true;
			LaserLight.renderer.enabled=true;	
	            
		}
		if (!(time >= 4 || time <= 2)) {
				Laser_01.renderer.enabled=false;
				Laser_02.renderer.enabled=false;
				Laser_03.renderer.enabled=false;
				LaserLight.renderer.enabled=false;	
		}
		if (time > 4)
				time = 0;
	}
}
