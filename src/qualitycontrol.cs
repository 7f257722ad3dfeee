/*
 * Disables a rays component, found by name on this object, when the quality level index is 0 or 1.
 */
using System;
using UnityEngine;

[Serializable]
public class qualitycontrol : MonoBehaviour
{
	public virtual void Awake()
	{
		int qualityLevel = QualitySettings.GetQualityLevel();
		if (qualityLevel <= 1)
		{
			(GetComponent("TOD_Rays") as MonoBehaviour).enabled = false;
		}
	}
}
