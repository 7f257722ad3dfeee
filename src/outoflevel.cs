/*
 * Only logs a fixed debug message when any collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class outoflevel : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("poo");
	}
}
