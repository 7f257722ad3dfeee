/*
 * Each GUI pass shows the best two-lap time stored for the car in cartoshow, as minutes, seconds
 * and milliseconds.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Displaybest2up : MonoBehaviour
{

	[NonSerialized]
	public static	string	best2uptime;

	[NonSerialized]
	public static	string	cartoshow;

	public	virtual	void	OnGUI	() {
		// This key has no game-mode prefix, and it matches the one TwoUpRace writes. A missing key
		// shows 600 seconds, which displays as 10:00:000.
		float time = PlayerPrefs.GetFloat("2up" + cartoshow, 600f);
		int minutes = (int)(time / 60f);
		int seconds = (int)(time % 60f);
		int milliseconds = (int)(time * 1000f % 1000f);
		best2uptime = string.Format("{0:0}:{1:00}:{2:000}", minutes, seconds, milliseconds);
		GetComponent<GUIText>().text = best2uptime;
	}

}
