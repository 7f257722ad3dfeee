/*
 * xUnit tests that check game rules by setting PlayerPrefs or static fields, starting a scene
 * through Host helpers, driving frames, touches and triggers, then asserting on saved prefs,
 * quality, screen size, shown pictures and the last loaded scene. State is always set before the
 * scene helper runs, because the assertions depend on what the scene reads when it starts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Host;

// The rules and branches that the jobs rest on.
public class RuleTests : Fresh
{
	[Fact]
	public void LaterTitleStartKeepsSavedPrefsAndAppliesThem()
	{
		PlayerPrefs.SetInt("crowns", 40);
		PlayerPrefs.SetInt("carselectnumber", 3);
		PlayerPrefs.SetInt("Shadowstate", 0);
		PlayerPrefs.SetInt("defaultwidth", 1000);
		PlayerPrefs.SetInt("defaultheight", 600);
		PlayerPrefs.SetInt("qualitylevel", 0);
		PlayerPrefs.SetInt("definitionlevel", 1);
		Title();
		Engine.Frame(Step);
		Assert.Equal((40, 3, 0, 1000), (PlayerPrefs.GetInt("crowns"), PlayerPrefs.GetInt("carselectnumber"), PlayerPrefs.GetInt("Shadowstate"), PlayerPrefs.GetInt("defaultwidth")));
		// With definitionlevel 1 the applied size is half the saved one: 1000x600 becomes 500x300,
		// while quality follows the saved level 0.
		Assert.Equal((0, 500, 300), (QualitySettings.GetQualityLevel(), Screen.width, Screen.height));
		PlayerPrefs.SetInt("definitionlevel", 0);
		// Starting the title again with definitionlevel 0 applies the full saved 1000x600.
		Title();
		Engine.Frame(Step);
		Assert.Equal((1000, 600), (Screen.width, Screen.height));
	}

	[Fact]
	public void OptionsQualityWrapsToLowAndDefinitionTogglesBack()
	{
		QualitySettings.SetQualityLevel(2, true);
		OptionsScreen();
		Assert.Equal("HQ", Picture("Qualitydisplay"));
		Touch("Qualityselect");
		// One touch from level 2 (HQ) wraps to level 0 (LQ) instead of climbing.
		Assert.Equal((0, "LQ"), (QualitySettings.GetQualityLevel(), Picture("Qualitydisplay")));
		Touch("Definitionselect");
		Touch("Definitionselect");
		// Two definition touches are expected to land back on HD at the full 1000x600.
		Assert.Equal(("HD", 1000, 600), (Picture("Resolutiondisplay"), Screen.width, Screen.height));
	}

	[Fact]
	public void BrowsingStopsAtCarsUnlockedAndAtTheLastCarAndExitSavesTheChoice()
	{
		Selectgamemode.gamemode = "Qualifier";
		PlayerPrefs.SetInt("carselectnumber", 1);
		CarSelect();
		Engine.Frame(Step);
		// Pressing left at car 1 must leave the number at 1.
		Touch("left");
		Assert.Equal(1, carselect.carselectnumber);
		// Sixteen presses from car 1 would reach 17, but the choice stops at 16, the last car.
		for (int i = 0; i < 16; i++)
		{
			Touch("right");
		}
		Assert.Equal((16, "holdenvf"), (carselect.carselectnumber, carselect.SelectedCar));
		Touch("exit", TouchPhase.Ended);
		Assert.Equal((16, "holdenvf", "gamemode"), (PlayerPrefs.GetInt("carselectnumber"), PlayerPrefs.GetString("carselect"), SceneManager.lastLoaded));
	}

	[Theory]
	[InlineData("2up", "carselect")]
	[InlineData("Enduro", "carselect")]
	[InlineData("Dodjaroo", "earnings")]
	public void RaceExitGoesToTheModesNextScreen(string mode, string scene)
	{
		StartRaceScene(mode);
		Touch("exit", TouchPhase.Ended);
		Assert.Equal(scene, SceneManager.lastLoaded);
	}

	[Fact]
	public void LineWithoutBothCheckpointsEndsNoLap()
	{
		StartRaceScene("Qualifier");
		Trigger("line");
		Wait(1f);
		Trigger("checkpoint1");
		Wait(1f);
		Trigger("line");
		// Line, checkpoint1, line with no checkpoint2 counts no lap, yet lapTime keeps running for
		// the two 1-second waits.
		Assert.Equal((0, 2f), (timer.totallaps, timer.lapTime));
	}

	[Fact]
	public void UncleanLapCountsInTotalLapsOnly()
	{
		StartRaceScene("Qualifier");
		Trigger("line");
		Hit("car", new GameObject("wall"));
		Lap(1f);
		// The wall hit makes the lap unclean, so only totallaps rises, bestTime stays 600f and no
		// total is saved.
		Assert.Equal((1, 0, 600f, "red"), (timer.totallaps, timer.totalcleanlaps, timer.bestTime, Picture("light3")));
		Assert.False(PlayerPrefs.HasKey("QualifierTotalcortina"));
		Assert.Equal(Color.white, GameObject.Find("LapTime").GetComponent<GUIText>().material.color);
		// The clean flag is reset for the next lap.
		Assert.True(timer.cleanlap);
	}

	[Fact]
	public void SlowerLapKeepsTheBestAndTurnsTheLightsRed()
	{
		PlayerPrefs.SetFloat("QualifierSector1cortina", 3f);
		PlayerPrefs.SetFloat("QualifierSector2cortina", 9f);
		PlayerPrefs.SetFloat("QualifierTotalcortina", 10f);
		StartRaceScene("Qualifier");
		Trigger("line");
		Lap(4f);
		// A 4-second lap against a saved best of 10 gives this light pattern, and best stays at
		// 10.
		Assert.Equal(("red", "green", "red"), (Picture("light1"), Picture("light2"), Picture("light3")));
		Assert.Equal((10f, 10f), (timer.bestTime, PlayerPrefs.GetFloat("QualifierTotalcortina")));
		Assert.Equal(1, timer.totalcleanlaps);
	}

	[Fact]
	public void EnduroScoreIsRecordedOnceAndOnlyWhenBetter()
	{
		PlayerPrefs.SetInt("24mintotallapscortina", 9);
		PlayerPrefs.SetInt("24mincleanlapscortina", 1);
		var race = Enduro(2f);
		Trigger("line");
		Lap(1f);
		// Enduro(2f) shows the finish once the 1-second lap is done.
		Assert.True(race.finish.activeSelf);
		Lap(0.5f);
		Assert.Equal(2, timer.totalcleanlaps);
		// Both laps count as clean, but the saved 9 total and 1 clean laps stay as they were.
		Assert.Equal((9, 1), (PlayerPrefs.GetInt("24mintotallapscortina"), PlayerPrefs.GetInt("24mincleanlapscortina")));
	}

	[Fact]
	public void UncleanTwoUpLapFailsBackToCarSelect()
	{
		var race = TwoUp();
		Trigger("grass");
		Engine.Frame(Step);
		Assert.True(race.fail.activeSelf);
		Wait(3f);
		Assert.Equal((0f, "carselect"), (AudioListener.volume, SceneManager.lastLoaded));
	}

	[Theory]
	[InlineData("2up", 2)]
	[InlineData("Dodjaroo", 3)]
	[InlineData("Enduro", 2)]
	[InlineData("title", 0)]
	public void EarningsMultiplierFollowsTheMode(string mode, int multiplier)
	{
		Selectgamemode.gamemode = mode;
		timer.totalcleanlaps = 5;
		Earnings();
		Engine.Frame(Step);
		// earned is clean laps times the mode's multiplier, e.g. Dodjaroo 5 × 3 = 15, and title
		// gives 0.
		Assert.Equal(new[] { multiplier, 5 * multiplier }, new[] { "multiplier", "earned" }.Select(n => int.Parse(Shown(n))));
	}
}
