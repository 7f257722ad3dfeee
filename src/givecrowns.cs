/*
 * Overwrites the stored crown total with 300 and saves it when this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class givecrowns : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("crowns", 300);
		PlayerPrefs.Save();
	}

	public virtual void Update()
	{
	}

	public givecrowns()
	{
	}
}
