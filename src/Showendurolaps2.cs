/*
 * Each GUI pass shows the clean laps stored for the car in cartoshow, under the key RaceFinish
 * writes. A missing key shows 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Showendurolaps2 : MonoBehaviour
{

	public	int	cleanlapsshow	;

	[NonSerialized]
	public static	string	cartoshow;

	public	virtual	void	OnGUI	() {
		int cleanlaps = PlayerPrefs.GetInt("24mincleanlaps" + cartoshow);
		GetComponent<GUIText>().text = cleanlaps.ToString();
	}

}
