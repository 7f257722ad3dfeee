/*
 * Each GUI pass shows the current lap time from timer.lapTime as m:ss:mmm, and Start records the
 * scene start time in the shared startTime field.
 */
using System;
using UnityEngine;

[Serializable]
public class Laptimer : MonoBehaviour
{

	[NonSerialized]
	public static	float	startTime;

	[NonSerialized]
	public static	string	textTime;

	public	virtual	void	Start	() => startTime = Time.time;
	public	virtual	void	OnGUI	() {
		float time = timer.lapTime;
		int minutes = (int)(time / 60f);
		int seconds = (int)(time % 60f);
		// Example: a lap time of 62.4 shows as 1:02:400.
		int milliseconds = (int)(time * 1000f % 1000f);
		textTime = string.Format("{0:0}:{1:00}:{2:000}", minutes, seconds, milliseconds);
		GetComponent<GUIText>().text = textTime;
	}

}
