using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CameraTransparency : MonoBehaviour
{

	public	virtual	void	Awake	() => GetComponent<Camera>().transparencySortMode = TransparencySortMode.Orthographic;
}
