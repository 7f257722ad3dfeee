/*
 * Erases every saved PlayerPrefs key once, when this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class deleteplayerprefs : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.DeleteAll();
	}

	public virtual void Update()
	{
	}

	public deleteplayerprefs()
	{
	}
}
