using System;
using Boo.Lang.Runtime;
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
		bool flag = true;
		loadingscreen.SetActive(false);
		Options.Shadowstate = PlayerPrefs.GetInt("Shadowstate");
		daylightsavings = PlayerPrefs.GetInt("daylightsavings");
		if (PlayerPrefs.HasKey("definitionlevel") == (bool)RuntimeServices.UnboxBoolean((object)flag))
		{
			definitionlevel = PlayerPrefs.GetInt("definitionlevel");
		}
		else
		{
			definitionlevel = 0;
		}
		if (PlayerPrefs.HasKey("Shadowstate") == (bool)RuntimeServices.UnboxBoolean((object)flag))
		{
			Options.Shadowstate = PlayerPrefs.GetInt("Shadowstate");
		}
		else
		{
			Options.Shadowstate = 1;
		}
	}

	public	virtual	void	Update	() {
		qualitylevel = QualitySettings.GetQualityLevel();
		if (qualitylevel == 0)
		{
			((GUITexture)this.Qualitydisplay).texture = (Texture)(object)LQ;
		}
		if (qualitylevel == 1)
		{
			((GUITexture)this.Qualitydisplay).texture = (Texture)(object)MQ;
		}
		if (qualitylevel == 2)
		{
			((GUITexture)this.Qualitydisplay).texture = (Texture)(object)HQ;
		}
		if (definitionlevel == 0)
		{
			((GUITexture)this.Resolutiondisplay).texture = (Texture)(object)HD;
		}
		if (definitionlevel == 1)
		{
			((GUITexture)this.Resolutiondisplay).texture = (Texture)(object)SD;
		}
		if (Options.Shadowstate == 0)
		{
			((GUITexture)this.Shadowdisplay).texture = (Texture)(object)on;
		}
		if (Options.Shadowstate == 1)
		{
			((GUITexture)this.Shadowdisplay).texture = (Texture)(object)off;
		}
		if (daylightsavings == 1)
		{
			((GUITexture)this.daylightsavingsdisplay).texture = (Texture)(object)on;
		}
		if (daylightsavings == 0)
		{
			((GUITexture)this.daylightsavingsdisplay).texture = (Texture)(object)off;
		}
		int num = Input.touchCount;
		for (int i = 0; i < num; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Ended && ((GUIElement)this.exitbutton).HitTest((Vector3)touch.position))
			{
				loadingscreen.SetActive(true);
				PlayerPrefs.SetInt("definitionlevel", (int)definitionlevel);
				PlayerPrefs.SetInt("qualitylevel", (int)qualitylevel);
				PlayerPrefs.SetInt("Shadowstate", (int)Options.Shadowstate);
				PlayerPrefs.SetInt("daylightsavings", (int)daylightsavings);
				PlayerPrefs.Save();
				Application.LoadLevel("gamemode");
			}
			if (touch.phase == TouchPhase.Began && ((GUIElement)this.Qualityselect).HitTest((Vector3)touch.position))
			{
				if (qualitylevel == 0)
				{
					QualitySettings.SetQualityLevel(1, true);
					((GUITexture)this.Qualitydisplay).texture = (Texture)(object)MQ;
				}
				else if (qualitylevel == 1)
				{
					QualitySettings.SetQualityLevel(2, true);
					((GUITexture)this.Qualitydisplay).texture = (Texture)(object)HQ;
				}
				else if (qualitylevel == 2)
				{
					QualitySettings.SetQualityLevel(0, true);
					((GUITexture)this.Qualitydisplay).texture = (Texture)(object)LQ;
				}
			}
			if (touch.phase == TouchPhase.Began && ((GUIElement)this.Definitionselect).HitTest((Vector3)touch.position))
			{
				if (definitionlevel == 0)
				{
					definitionlevel = 1;
					((GUITexture)this.Resolutiondisplay).texture = (Texture)(object)SD;
					Screen.SetResolution((int)((int)PlayerPrefs.GetInt("defaultwidth") / 2), (int)((int)PlayerPrefs.GetInt("defaultheight") / 2), (bool)RuntimeServices.UnboxBoolean((object)true));
				}
				else if (definitionlevel == 1)
				{
					definitionlevel = 0;
					((GUITexture)this.Resolutiondisplay).texture = (Texture)(object)HD;
					Screen.SetResolution((int)PlayerPrefs.GetInt("defaultwidth"), (int)PlayerPrefs.GetInt("defaultheight"), (bool)RuntimeServices.UnboxBoolean((object)true));
				}
			}
			if (touch.phase == TouchPhase.Began && ((GUIElement)this.Shadowselect).HitTest((Vector3)touch.position))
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
			if (touch.phase == TouchPhase.Began && ((GUIElement)this.daylightsavingsselect).HitTest((Vector3)touch.position))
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
