/*
 * When a touch over the exit texture is released, shows the loading object, loads the gamemode
 * scene and saves carselect's current index and car name so the selection screen can restore them.
 */
using System;
using UnityEngine;

[Serializable]
public class exitcarselect : MonoBehaviour
{
	public GUITexture exit;

	public GameObject loading;

	public virtual void Awake()
	{
		loading.SetActive(false);
	}

	public virtual void Update()
	{
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Ended && exit.HitTest(touch.position))
			{
				loading.SetActive(true);
				Application.LoadLevel("gamemode");
				PlayerPrefs.SetInt("carselectnumber", carselect.carselectnumber);
				PlayerPrefs.SetString("carselect", carselect.SelectedCar);
				PlayerPrefs.Save();
			}
			i++;
		}
	}
}
