/*
 * Ends a timed endurance race and records its lap counts.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class RaceFinish : MonoBehaviour
{

	public bool scorerecorded;

	public int previouscleanlaps;

	public GameObject finish;

	public GameObject lastlap;

	public float racelength;

	public	virtual	void	Start	() {
		scorerecorded = false;
		// The car's stored clean-lap count is the bar a new result must beat before it is saved.
		previouscleanlaps = PlayerPrefs.GetInt("24mincleanlaps" + carselect.SelectedCar);
		finish.active = false;
		lastlap.active = false;
	}

	/// <summary>
	/// Saves the total and clean lap counts only when the clean laps beat the stored count. For
	/// example, with 10 stored, a run of 12 is saved and a run of 10 is not.
	/// </summary>
	public	virtual	void	setscore	() {
		if (previouscleanlaps < timer.totalcleanlaps)
		{
			PlayerPrefs.SetInt("24mintotallaps" + carselect.SelectedCar, timer.totallaps);
			PlayerPrefs.SetInt("24mincleanlaps" + carselect.SelectedCar, timer.totalcleanlaps);
			PlayerPrefs.Save();
		}
	}

	public	virtual	void	Update	() {
		// The last-lap marker shows only while the total time is above racelength and below 1443
		// seconds.
		if (!(timer.totaltime <= racelength) && !(timer.totaltime >= 1443))
		{
			lastlap.active = true;
		}
		else
		{
			lastlap.active = false;
		}
	}

	/// <summary>
	/// The first trigger entry after the total time exceeds racelength saves the score once, shows
	/// the finish object and starts the move to earnings. The flag stops any later entries from
	/// repeating this.
	/// </summary>
	public	virtual	void	OnTriggerEnter	(Collider frontwheelreset	) {
		if (!(timer.totaltime <= racelength) && !scorerecorded)
		{
			setscore();
			scorerecorded = true;
			finish.active = true;
			StartCoroutine(gotoearnings());
		}
	}

	public	virtual	IEnumerator	endgame	() {
		yield return new WaitForSeconds(3f);
		AudioListener.volume = 0f;
		SceneManager.LoadScene("carselect", LoadSceneMode.Single);
	}

	/// <summary>
	/// Waits 3 seconds so the finish object stays visible, then mutes audio and loads the earnings
	/// scene.
	/// </summary>
	public	virtual	IEnumerator	gotoearnings	() {
		yield return new WaitForSeconds(3f);
		AudioListener.volume = 0f;
		SceneManager.LoadScene("earnings", LoadSceneMode.Single);
	}

}
