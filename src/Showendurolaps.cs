/*
 * Each GUI pass shows the total laps stored for the car in cartoshow, under the key RaceFinish
 * writes. A missing key shows 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Showendurolaps : MonoBehaviour
{

	public	int	totallapsshow	;

	[NonSerialized]
	public static	string	cartoshow;

	public	virtual	void	OnGUI	() {
		int totallaps = PlayerPrefs.GetInt("24mintotallaps" + cartoshow);
		GetComponent<GUIText>().text = totallaps.ToString();
	}

}
