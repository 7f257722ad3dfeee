/*
 * Drives the options screen. On wake it loads the saved shadow, daylight and resolution choices
 * into static fields. Each frame it redraws the quality, resolution, shadow and daylight
 * indicators from the current values, then handles touches. Touching a select button cycles or
 * toggles its setting. Releasing a touch on the exit button saves all four settings and returns to
 * the game mode menu. The resolution toggle relies on defaultwidth and defaultheight, which
 * StartMenu stores.
 */
using System;
using UnityEngine;

[Serializable]
public class Options : MonoBehaviour
{

	public GameObject loadingscreen;

	public GUITexture exitbutton;

	public GUITexture Qualityselect;

	public GUITexture Qualitydisplay;

	public GUITexture Shadowselect;

	public GUITexture Shadowdisplay;

	public GUITexture daylightsavingsselect;

	public GUITexture daylightsavingsdisplay;

	[NonSerialized]
	public static int daylightsavings;

	[NonSerialized]
	public	static	int	Shadowstate;

	public	Texture2D	HQ;

	public	Texture2D	MQ;

	public Texture2D LQ;

	public Texture2D on;

	public Texture2D off;

	public GUITexture Definitionselect;

	public GUITexture Resolutiondisplay;

	public Texture2D HD;

	public Texture2D SD;

	public int qualitylevel;

	public	int	screenwidth;

	public	int	screenheight;

	[NonSerialized]
	public	static int	definitionlevel;

	[NonSerialized]
	public	static	Screen	currentResolution;

	public	virtual	void	Awake	() {
		loadingscreen.SetActive(false);
		// This read returns 0 when the key is missing, but the HasKey branch below overwrites it,
		// so a missing shadow key ends up as 1.
		Options.Shadowstate = PlayerPrefs.GetInt("Shadowstate");
		// A missing key gives 0, which the display shows as off.
		daylightsavings = PlayerPrefs.GetInt("daylightsavings");
		if (PlayerPrefs.HasKey("definitionlevel"))
		{
			definitionlevel = PlayerPrefs.GetInt("definitionlevel");
		}
		else
		{
			definitionlevel = 0;
		}
		if (PlayerPrefs.HasKey("Shadowstate"))
		{
			Options.Shadowstate = PlayerPrefs.GetInt("Shadowstate");
		}
		else
		{
			Options.Shadowstate = 1;
		}
	}

	public	virtual	void	Update	() {
		// Reads the live quality level every frame, so the value saved on exit is the level as of
		// the start of that frame.
		qualitylevel = QualitySettings.GetQualityLevel();
		// Only levels 0 to 2 have indicator textures, and any other level leaves the last texture
		// in place.
		if (qualitylevel == 0)
		{
			Qualitydisplay.texture = LQ;
		}
		if (qualitylevel == 1)
		{
			Qualitydisplay.texture = MQ;
		}
		if (qualitylevel == 2)
		{
			Qualitydisplay.texture = HQ;
		}
		if (definitionlevel == 0)
		{
			Resolutiondisplay.texture = HD;
		}
		if (definitionlevel == 1)
		{
			Resolutiondisplay.texture = SD;
		}
		// Shadow state 0 means shadows on and 1 means off, matching Shadowswitch, which turns 0
		// into hard shadows.
		if (Options.Shadowstate == 0)
		{
			Shadowdisplay.texture = on;
		}
		if (Options.Shadowstate == 1)
		{
			Shadowdisplay.texture = off;
		}
		if (daylightsavings == 1)
		{
			daylightsavingsdisplay.texture = on;
		}
		if (daylightsavings == 0)
		{
			daylightsavingsdisplay.texture = off;
		}
		// Every touch this frame is checked against every button, so one frame can act on several
		// buttons.
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// The exit button acts on release while the toggles act on press, so a press that
			// starts on a toggle does not also count as an exit.
			if (touch.phase == TouchPhase.Ended && exitbutton.HitTest(touch.position))
			{
				loadingscreen.SetActive(true);
				// All four settings are written and saved before the scene changes, so StartMenu
				// and Shadowswitch read the new values.
				PlayerPrefs.SetInt("definitionlevel", definitionlevel);
				PlayerPrefs.SetInt("qualitylevel", qualitylevel);
				PlayerPrefs.SetInt("Shadowstate", Options.Shadowstate);
				PlayerPrefs.SetInt("daylightsavings", daylightsavings);
				PlayerPrefs.Save();
				Application.LoadLevel("gamemode");
			}
			if (touch.phase == TouchPhase.Began && Qualityselect.HitTest(touch.position))
			{
				// Cycles the quality level 0 to 1 to 2 and back to 0, and applies the change at
				// once. The qualitylevel field catches up on the next frame.
				if (qualitylevel == 0)
				{
					QualitySettings.SetQualityLevel(1, true);
					Qualitydisplay.texture = MQ;
				}
				else if (qualitylevel == 1)
				{
					QualitySettings.SetQualityLevel(2, true);
					Qualitydisplay.texture = HQ;
				}
				else if (qualitylevel == 2)
				{
					QualitySettings.SetQualityLevel(0, true);
					Qualitydisplay.texture = LQ;
				}
			}
			if (touch.phase == TouchPhase.Began && Definitionselect.HitTest(touch.position))
			{
				if (definitionlevel == 0)
				{
					definitionlevel = 1;
					Resolutiondisplay.texture = SD;
					// SD uses half the native size StartMenu stored: 1920x1080 becomes 960x540 in
					// full screen, with integer division rounding odd sizes down.
					Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth") / 2, PlayerPrefs.GetInt("defaultheight") / 2, true);
				}
				else if (definitionlevel == 1)
				{
					definitionlevel = 0;
					Resolutiondisplay.texture = HD;
					// HD restores the stored native size.
					Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth"), PlayerPrefs.GetInt("defaultheight"), true);
				}
			}
			if (touch.phase == TouchPhase.Began && Shadowselect.HitTest(touch.position))
			{
				if (Options.Shadowstate == 0)
				{
					Options.Shadowstate = 1;
				}
				else if (Options.Shadowstate == 1)
				{
					Options.Shadowstate = 0;
				}
			}
			if (touch.phase == TouchPhase.Began && daylightsavingsselect.HitTest(touch.position))
			{
				if (daylightsavings == 0)
				{
					daylightsavings = 1;
				}
				else if (daylightsavings == 1)
				{
					daylightsavings = 0;
				}
			}
		}
	}

}
