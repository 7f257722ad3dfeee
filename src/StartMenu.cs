/*
 * Runs the title screen. On wake it seeds first-launch settings and applies the saved quality and
 * resolution. Start caps the frame rate and sets volume. Each frame it handles the start and exit
 * buttons.
 */
using System;
using UnityEngine;

[Serializable]
public class StartMenu : MonoBehaviour
{

	public GUITexture startbutton;

	public GameObject loadingscreen;

	public GUITexture exitbutton;

	public	int	screenwidth;

	public	int	screenheight;

	[NonSerialized]
	public	static int	definitionlevel;

	[NonSerialized]
	public static	Screen	currentResolution;

	public	virtual	void	Start	() {
		Application.targetFrameRate = 60;
		// Race-ending coroutines set the volume to 0 before leaving a race, and this sets it to
		// 0.5.
		AudioListener.volume = 0.5f;
	}

	public	virtual	void	Awake	() {
		loadingscreen.SetActive(false);
		// The screen size is stored only on first launch, so that later runs keep the native size.
		// Options and Changeresolution halve these stored values, not the current and possibly
		// already halved screen size.
		screenwidth = Screen.width;
		screenheight = Screen.height;
		if (!PlayerPrefs.HasKey("defaultheight"))
		{
			PlayerPrefs.SetInt("defaultheight", screenheight);
		}
		if (!PlayerPrefs.HasKey("defaultwidth"))
		{
			PlayerPrefs.SetInt("defaultwidth", screenwidth);
		}
		// Awake runs before Start, so the saved quality level is applied before anything else in
		// the scene starts.
		if (PlayerPrefs.HasKey("qualitylevel"))
		{
			QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("qualitylevel"), true);
		}
		if (PlayerPrefs.HasKey("definitionlevel"))
		{
			Changeresolution();
		}
		// A first launch starts with shadows off (1), the first car selected and no crowns.
		if (!PlayerPrefs.HasKey("Shadowstate"))
		{
			PlayerPrefs.SetInt("Shadowstate", 1);
		}
		if (!PlayerPrefs.HasKey("carselectnumber"))
		{
			PlayerPrefs.SetInt("carselectnumber", 1);
			PlayerPrefs.SetString("carselect", "cortina");
		}
		if (!PlayerPrefs.HasKey("crowns"))
		{
			PlayerPrefs.SetInt("crowns", 0);
		}
		if (!PlayerPrefs.HasKey("daylightsavings"))
		{
			PlayerPrefs.SetInt("daylightsavings", 0);
		}
	}

	public	virtual	void	Update	() {
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// Pressing start saves settings, shows the loading screen and moves to the game mode
			// menu on release.
			if (touch.phase == TouchPhase.Ended && startbutton.HitTest(touch.position))
			{
				PlayerPrefs.Save();
				loadingscreen.SetActive(true);
				Application.LoadLevel("gamemode");
				PlayerPrefs.Save();
			}
			if (touch.phase == TouchPhase.Began && exitbutton.HitTest(touch.position))
			{
				Application.Quit();
			}
		}
	}

	/// <summary>
	/// Level 1 sets half the stored native size and level 0 sets the full size. Other values change
	/// nothing. Example: a stored 1280x720 at level 1 becomes 640x360.
	/// </summary>
	public	virtual	void	Changeresolution	() {
		if (PlayerPrefs.GetInt("definitionlevel") == 1)
		{
			Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth") / 2, PlayerPrefs.GetInt("defaultheight") / 2, true);
		}
		else if (PlayerPrefs.GetInt("definitionlevel") == 0)
		{
			Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth"), PlayerPrefs.GetInt("defaultheight"), true);
		}
	}

}
