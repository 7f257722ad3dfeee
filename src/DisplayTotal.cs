/*
 * Each GUI pass reads the stored total best time for the current game mode and the car in
 * cartoshow, then shows it as minutes, seconds and milliseconds.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class DisplayTotal : MonoBehaviour
{

	[NonSerialized]
	public static	string	TotalTime	;

	[NonSerialized]
	public static	string	cartoshow	;

	public	virtual	void	OnGUI	() {
		// A missing key shows 180 seconds, which displays as 3:00:000.
		float time = PlayerPrefs.GetFloat(Selectgamemode.gamemode + "Total" + cartoshow, 180f);
		int minutes = (int)(time / 60f);
		int seconds = (int)(time % 60f);
		// The fraction becomes milliseconds: 0.125 s gives 125.
		int milliseconds = (int)(time * 1000f % 1000f);
		TotalTime = string.Format("{0:0}:{1:00}:{2:000}", minutes, seconds, milliseconds);
		GetComponent<GUIText>().text = TotalTime;
	}

}
