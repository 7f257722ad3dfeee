/*
 * Records the lap time at the second checkpoint while timing runs, then colours a GUI texture
 * against the stored best sector time: green when faster, red when slower.
 */
using System;
using UnityEngine;

[Serializable]
public class checkpointTwo : MonoBehaviour
{
	[NonSerialized]
	public static bool checkpoint2;

	[NonSerialized]
	public static float checkpoint2time;

	public GUITexture checkpointTwoColour;

	public Texture2D red2;

	public Texture2D neut2;

	public Texture2D green2;

	public virtual void Awake()
	{
		checkpoint2 = false;
	}

	public virtual void OnTriggerEnter(Collider frontwheelreset)
	{
		if (timer.startTimer)
		{
			checkpoint2 = true;
			checkpoint2time = timer.lapTime;
		}
		else
		{
			if (!timer.startTimer)
			{
				checkpoint2 = false;
			}
		}
		// Because the comparisons are negated, a time equal to the best leaves the texture
		// unchanged. An entry before timing starts still compares the last recorded time.
		if (!(checkpoint2time >= timer.bestCheckpointTwo))
		{
			checkpointTwoColour.texture = green2;
		}
		else
		{
			if (!(checkpoint2time <= timer.bestCheckpointTwo))
			{
				checkpointTwoColour.texture = red2;
			}
		}
	}
}
