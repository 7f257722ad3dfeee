/*
 * Puts this object's Rigidbody to sleep on Awake, so it stays still until something wakes it.
 */
using System;
using UnityEngine;

[Serializable]
public class rigidbodysleep : MonoBehaviour
{
	public virtual void Awake()
	{
		GetComponent<Rigidbody>().Sleep();
	}
}
