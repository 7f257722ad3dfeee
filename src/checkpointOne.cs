/*
 * Records the lap time at the first checkpoint while timing runs, then colours a GUI texture
 * against the stored best sector time: green when faster, red when slower.
 */
using System;
using UnityEngine;

[Serializable]
public class checkpointOne : MonoBehaviour
{
	[NonSerialized]
	public static bool checkpoint1;

	[NonSerialized]
	public static float checkpoint1time;

	public GUITexture checkpointOneColour;

	public Texture2D red1;

	public Texture2D neut1;

	public Texture2D green1;

	public virtual void Awake()
	{
		checkpoint1 = false;
	}

	public virtual void OnTriggerEnter(Collider frontwheelreset)
	{
		if (timer.startTimer)
		{
			checkpoint1 = true;
			checkpoint1time = timer.lapTime;
		}
		else
		{
			if (!timer.startTimer)
			{
				checkpoint1 = false;
			}
		}
		// Because the comparisons are negated, a time equal to the best leaves the texture
		// unchanged. An entry before timing starts still compares the last recorded time.
		if (!(checkpoint1time >= timer.bestCheckpointOne))
		{
			checkpointOneColour.texture = green1;
		}
		else
		{
			if (!(checkpoint1time <= timer.bestCheckpointOne))
			{
				checkpointOneColour.texture = red1;
			}
		}
	}
}
