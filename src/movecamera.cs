/*
 * Moves this object back and forth, without end, between its starting position and pointB's
 * current position.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class movecamera : MonoBehaviour
{
	public Transform pointB;

	private Vector3 pointA;

	public float speed;

	public virtual IEnumerator Start()
	{
		pointA = transform.position;
		for (;;)
		{
			// PingPong makes t rise from 0 to 1 and fall back again; with speed 1, one trip out
			// and back takes 2 seconds.
			float t = Mathf.PingPong(Time.time * speed, 1f);
			transform.position = Vector3.Lerp(pointA, pointB.position, t);
			yield return null;
		}
	}

	public movecamera()
	{
		speed = 1f;
	}
}
