/*
 * At start, stores 0 under carsunlocked and saves it at once.
 */
using System;
using UnityEngine;

[Serializable]
public class Unlockintercepter : MonoBehaviour
{

	public virtual	void	Start	() {
		PlayerPrefs.SetInt("carsunlocked", 0);
		PlayerPrefs.Save();
	}

}
