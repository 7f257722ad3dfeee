/*
 * Toggles this object's light with a touch on the headlight texture and changes three materials'
 * _Intensity with it. On, the light is 2, the windscreen 4, and the dashboard and needles 0.5;
 * off, all four go back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class headlights : MonoBehaviour
{
	public GUITexture headlighttexture;

	public Material Windscreen;

	public Material dashboard;

	public Material needles;

	public virtual void Start()
	{
		Windscreen.SetFloat("_Intensity", 0f);
		dashboard.SetFloat("_Intensity", 0f);
		needles.SetFloat("_Intensity", 0f);
	}

	public virtual void Update()
	{
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch touch = Input.GetTouch(i);
			// The light's intensity serves as the toggle state, so touches only act when it is
			// exactly 0 or 2. The else-if stops one touch from switching the light on and then off
			// again.
			if (touch.phase == TouchPhase.Began && headlighttexture.HitTest(touch.position) && GetComponent<Light>().intensity == 0f)
			{
				GetComponent<Light>().intensity = 2f;
				Windscreen.SetFloat("_Intensity", 4f);
				dashboard.SetFloat("_Intensity", 0.5f);
				needles.SetFloat("_Intensity", 0.5f);
			}
			else if (touch.phase == TouchPhase.Began && headlighttexture.HitTest(touch.position) && GetComponent<Light>().intensity == 2f)
			{
				GetComponent<Light>().intensity = 0f;
				Windscreen.SetFloat("_Intensity", 0f);
				dashboard.SetFloat("_Intensity", 0f);
				needles.SetFloat("_Intensity", 0f);
			}
			i++;
		}
	}
}
