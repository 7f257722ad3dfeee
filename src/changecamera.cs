/*
 * Handles in-race touch controls. A camera button toggles the view between two positions, the
 * accelerator ends the start camera after half a second, and an exit touch saves best times and
 * moves on to the scene for the current mode. String flags hold the state: changed tracks which
 * position cam1 is at, and start marks an accelerator press while the start camera is still
 * active.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class changecamera : MonoBehaviour
{
	public GUITexture cameratexture;

	public GUITexture plusbutton;

	public GUITexture accelbutton;

	public GameObject startcamera;

	public GameObject camera1;

	public GameObject camera2;

	public string start;

	public GUITexture exit;

	public Transform cam1;

	public Transform cam2;

	public Transform camstart;

	public string changed;

	public virtual void Start()
	{
		camera1.SetActive(true);
		start = "no";
		changed = "no";
		startcamera = GameObject.Find("startcamera");
	}

	public virtual void Update()
	{
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch touch = Input.GetTouch(i);
			// The else-if chain makes each touch toggle the view only once.
			if (touch.phase == TouchPhase.Began && cameratexture.HitTest(touch.position) && changed == "no")
			{
				Changecam();
				changed = "yes";
			}
			else if (touch.phase == TouchPhase.Began && cameratexture.HitTest(touch.position) && changed == "yes")
			{
				Changeback();
				changed = "no";
			}
			else if (touch.phase == TouchPhase.Began && cameratexture.HitTest(touch.position) && !camera1.activeSelf)
			{
				camera1.SetActive(true);
				camera2.SetActive(false);
			}
			// start stays "yes" until a StartRace coroutine clears it half a second later, so each
			// accelerator touch in that window starts another coroutine.
			if (touch.phase == TouchPhase.Began && accelbutton.HitTest(touch.position) && startcamera.activeSelf)
			{
				start = "yes";
			}
			if (touch.phase == TouchPhase.Began && accelbutton.HitTest(touch.position) && startcamera.activeSelf)
			{
				StartCoroutine(StartRace());
			}
			if (touch.phase == TouchPhase.Began && accelbutton.HitTest(touch.position) && start == "yes")
			{
				StartCoroutine(StartRace());
			}
			// Exit acts on TouchPhase.Ended, so it is the release that triggers it; audio is muted
			// before saving and loading.
			if (touch.phase == TouchPhase.Ended && exit.HitTest(touch.position))
			{
				AudioListener.volume = 0f;
				SaveTime();
				findexit();
			}
			i++;
		}
	}

	public virtual IEnumerator StartRace()
	{
		yield return new WaitForSeconds(0.5f);
		startcamera.SetActive(false);
		camera1.SetActive(true);
		start = "no";
	}

	/// <summary>
	/// Each key joins the mode, a section name and the car name, for example Qualifier + Total +
	/// car name. The values are timer's best times.
	/// </summary>
	public virtual void SaveTime()
	{
		PlayerPrefs.SetFloat(Selectgamemode.gamemode + "Sector1" + carselect.SelectedCar, timer.bestCheckpointOne);
		PlayerPrefs.SetFloat(Selectgamemode.gamemode + "Sector2" + carselect.SelectedCar, timer.bestCheckpointTwo);
		PlayerPrefs.SetFloat(Selectgamemode.gamemode + "Total" + carselect.SelectedCar, timer.bestTime);
		PlayerPrefs.Save();
	}

	public virtual void Changecam()
	{
		// A Lerp factor of 1 returns the end point exactly, so cam1 moves straight to cam2's
		// position; Changeback moves it to camstart's.
		cam1.position = Vector3.Lerp(camstart.position, cam2.position, 1f);
	}

	public virtual void Changeback()
	{
		cam1.position = Vector3.Lerp(cam2.position, camstart.position, 1f);
	}

	/// <summary>
	/// Qualifier and Dodjaroo go to the earnings scene, 2up and Enduro go back to carselect; any
	/// other mode loads nothing.
	/// </summary>
	public virtual void findexit()
	{
		if (Selectgamemode.gamemode == "Qualifier")
		{
			Application.LoadLevel("earnings");
		}
		if (Selectgamemode.gamemode == "2up")
		{
			Application.LoadLevel("carselect");
		}
		if (Selectgamemode.gamemode == "Dodjaroo")
		{
			Application.LoadLevel("earnings");
		}
		if (Selectgamemode.gamemode == "Enduro")
		{
			Application.LoadLevel("carselect");
		}
	}

	public changecamera()
	{
	}
}
