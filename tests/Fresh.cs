/*
 * Gives every test a cleared start and shared race set-ups. The constructor asks for an empty
 * scene, runs one frame so the stub destroys every object in the scene left by an earlier test,
 * and then wipes saved prefs. StartRaceScene builds a race for a mode with the cortina, Enduro and
 * TwoUp add their finish scripts to it, and Lap drives one lap through the triggers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Host;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with no saved prefs.
public abstract class Fresh
{
	protected Fresh()
	{
		SceneManager.LoadScene("empty", LoadSceneMode.Single);
		Engine.Frame(Step);
		PlayerPrefs.DeleteAll();
	}

	protected static void StartRaceScene(string mode)
	{
		Selectgamemode.gamemode = mode;
		carselect.SelectedCar = "cortina";
		Race();
		Engine.Frame(Step);
	}

	/// <summary>
	/// Lap(4f) reaches the checkpoints at 4 and 8 s and the line at 12 s, which reads as 0:12:000.
	/// </summary>
	protected static void Lap(float sector)
	{
		Wait(sector);
		Trigger("checkpoint1");
		Wait(sector);
		Trigger("checkpoint2");
		Wait(sector);
		Trigger("line");
	}

	protected static RaceFinish Enduro(float racelength)
	{
		StartRaceScene("Enduro");
		var finish = GameObject.Find("line").AddComponent<RaceFinish>();
		finish.finish = new GameObject("finish");
		finish.lastlap = new GameObject("lastlap");
		finish.racelength = racelength;
		Engine.Frame(Step);
		return finish;
	}

	protected static TwoUpRace TwoUp()
	{
		StartRaceScene("2up");
		var race = GameObject.Find("line").AddComponent<TwoUpRace>();
		race.fail = new GameObject("fail");
		race.finish = new GameObject("finish");
		Engine.Frame(Step);
		// This first crossing starts the clock, so each later Lap is timed.
		Trigger("line");
		return race;
	}

	protected static void OptionsScreen()
	{
		PlayerPrefs.SetInt("defaultwidth", 1000);
		PlayerPrefs.SetInt("defaultheight", 600);
		var options = Add<Options>("options");
		options.loadingscreen = new GameObject("loading");
		foreach (var field in typeof(Options).GetFields().Where(f => f.FieldType == typeof(Texture2D)))
		{
			field.SetValue(options, new Texture2D { name = field.Name });
		}
		foreach (var field in typeof(Options).GetFields().Where(f => f.FieldType == typeof(GUITexture)))
		{
			field.SetValue(options, field.Name.EndsWith("display") ? Add<GUITexture>(field.Name) : Button(field.Name));
		}
		Engine.Frame(Step);
	}
}
