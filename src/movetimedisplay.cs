/*
 * On Awake, detaches this object from its parent and places it at the world origin with no
 * rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class movetimedisplay : MonoBehaviour
{
	public virtual void Awake()
	{
		transform.parent = null;
		transform.position = Vector3.zero;
		transform.rotation = Quaternion.identity;
	}
}
