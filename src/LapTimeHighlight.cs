/*
 * Marks the lap as not clean once timing has started: any collision or trigger entry on this
 * object clears timer's shared clean-lap flag and turns the LapTime text red.
 */
using System;
using UnityEngine;

[Serializable]
public class LapTimeHighlight : MonoBehaviour
{
	public GUIText cleanlapcolour;

	public GameObject findlaptime;

	public virtual void Start()
	{
		findlaptime = GameObject.Find("LapTime");
		cleanlapcolour = findlaptime.GetComponent<GUIText>();
	}

	public virtual void OnCollisionEnter(Collision CarCollider)
	{
		if (timer.startTimer)
		{
			timer.cleanlap = false;
			cleanlapcolour.GetComponent<GUIText>().material.color = Color.red;
		}
	}

	public virtual void OnTriggerEnter(Collider frontwheelreset)
	{
		if (timer.startTimer)
		{
			timer.cleanlap = false;
			cleanlapcolour.GetComponent<GUIText>().material.color = Color.red;
		}
	}
}
