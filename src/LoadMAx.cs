/*
 * When an object tagged "Car" collides with this one, the "Max" level loads.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadMAx : MonoBehaviour
{

	public virtual	void	OnCollisionEnter	(Collision col) {
		if (col.gameObject.tag == "Car")
		{
			Application.LoadLevel("Max");
		}
	}

}
