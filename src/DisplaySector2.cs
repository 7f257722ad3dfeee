/*
 * Each GUI pass reads the stored Sector2 best time for the current game mode and the car in
 * cartoshow, then shows it as minutes, seconds and milliseconds.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class DisplaySector2 : MonoBehaviour
{

	[NonSerialized]
	public static	string	sector2Time	;

	[NonSerialized]
	public static	string	cartoshow	;

	public	virtual	void	OnGUI	() {
		// A missing key shows 120 seconds, which displays as 2:00:000.
		float time = PlayerPrefs.GetFloat(Selectgamemode.gamemode + "Sector2" + cartoshow, 120f);
		int minutes = (int)(time / 60f);
		// The modulo keeps the seconds below 60, so 130.5 shows as 2:10:500.
		int seconds = (int)(time % 60f);
		int milliseconds = (int)(time * 1000f % 1000f);
		sector2Time = string.Format("{0:0}:{1:00}:{2:000}", minutes, seconds, milliseconds);
		GetComponent<GUIText>().text = sector2Time;
	}

}
