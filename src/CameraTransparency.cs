/*
 * When the camera wakes, it sorts transparent objects by orthographic depth rather than by
 * distance from the camera.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraTransparency : MonoBehaviour
{

	public	virtual	void	Awake	() => GetComponent<Camera>().transparencySortMode = TransparencySortMode.Orthographic;
}
