/*
 * Makes this camera cull layer 11 beyond 500 units; the other layers keep 0, which means the far
 * clip plane is used.
 */
using System;
using UnityEngine;

[Serializable]
public class cullingdistances : MonoBehaviour
{
	public virtual void Start()
	{
		float[] _layerCullDistances = new float[32];
		_layerCullDistances[11] = 500f;
		GetComponent<Camera>().layerCullDistances = _layerCullDistances;
	}

	public cullingdistances()
	{
	}
}
