/*
 * Runs a two-lap race that fails on the first unclean lap. On finishing, it saves a new best total
 * time for the selected car and moves on to earnings.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class TwoUpRace : MonoBehaviour
{

	public	GameObject	fail	;

	public	float	current2up	;

	public	float	best2uptime	;

	public	GameObject	finish	;

	public	virtual	void	Start	() {
		fail.active = false;
		finish.active = false;
		// With no stored best, 600 seconds is used, so any finish under 10 minutes counts as a
		// record.
		if (!PlayerPrefs.HasKey("2up" + carselect.SelectedCar))
		{
			best2uptime = 600f;
		}
		else
		{
			best2uptime = PlayerPrefs.GetFloat("2up" + carselect.SelectedCar);
		}
	}

	public	virtual	void	Update	() {
		// When timer.cleanlap is false, the fail object shows and the endgame coroutine returns to
		// car selection after 3 seconds.
		if (!timer.cleanlap)
		{
			fail.active = true;
			StartCoroutine(endgame());
		}
	}

	public	virtual	void	OnTriggerEnter	(Collider frontwheelreset	) {
		// Only a trigger entry when exactly two laps are done finishes the race.
		if (timer.totallaps == 2)
		{
			current2up = timer.totaltime;
			record2upbestscore();
			finish.active = true;
			StartCoroutine(gotoearnings());
		}
	}

	public	virtual	void	record2upbestscore	() {
		// Saves only a strictly faster time. For example, with a best of 95.5, a time of 92.1 is
		// saved, while a time of 95.5 is not.
		if (!(current2up >= best2uptime))
		{
			PlayerPrefs.SetFloat("2up" + carselect.SelectedCar, current2up);
			PlayerPrefs.Save();
		}
	}

	public	virtual	IEnumerator	endgame	() {
		yield return new WaitForSeconds(3f);
		AudioListener.volume = 0f;
		SceneManager.LoadScene("carselect", LoadSceneMode.Single);
	}

	public	virtual	IEnumerator	gotoearnings	() {
		yield return new WaitForSeconds(3f);
		AudioListener.volume = 0f;
		SceneManager.LoadScene("earnings", LoadSceneMode.Single);
	}

}
