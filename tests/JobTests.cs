/*
 * Drives each of the game's screens and scripts through the host as a player would, one test per
 * job, and checks what it shows, saves and asks to load. Tests run Engine.Frame so Awake and Start
 * happen, then touch, trigger or wait. Static fields of the game's scripts carry over between
 * tests, so each test sets the ones it relies on first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Host;

// One test for each job of the game.
public class JobTests : Fresh
{
	[Fact]
	public void TitleFirstStartSavesDefaultsAndOpensGameMode()
	{
		var menu = Title();
		Engine.Frame(Step);
		Assert.Equal(Screen.width, PlayerPrefs.GetInt("defaultwidth"));
		Assert.Equal(Screen.height, PlayerPrefs.GetInt("defaultheight"));
		Assert.Equal(1, PlayerPrefs.GetInt("Shadowstate"));
		Assert.Equal(1, PlayerPrefs.GetInt("carselectnumber"));
		Assert.Equal("cortina", PlayerPrefs.GetString("carselect"));
		Assert.True(PlayerPrefs.HasKey("crowns") && PlayerPrefs.HasKey("daylightsavings"));
		// Host.Title makes the loading screen active, so this checks that the menu hid it in its
		// first frame.
		Assert.False(menu.loadingscreen.activeSelf);
		Touch("exit");
		Assert.True(Application.quitRequested);
		Touch("start", TouchPhase.Ended);
		Assert.True(menu.loadingscreen.activeSelf);
		Assert.Equal("gamemode", SceneManager.lastLoaded);
	}

	[Theory]
	[InlineData("LoadQualifier", "Qualifier", "carselect")]
	[InlineData("LoadEnduro", "Enduro", "carselect")]
	[InlineData("Load2up", "2up", "carselect")]
	[InlineData("LoadDodjaroo", "Dodjaroo", "carselect")]
	[InlineData("LoadOptions", null, "options")]
	[InlineData("LoadExit", null, "title")]
	public void GameModeButtonsSetTheModeAndOpenTheirScene(string button, string mode, string scene)
	{
		// gamemode is static and would keep an earlier test's value; null lets the Options and
		// Exit rows show that their buttons leave it unset.
		Selectgamemode.gamemode = null;
		var menu = GameMode();
		Engine.Frame(Step);
		// Buttons are called by method name through reflection; the frame after is needed because
		// a load lands only at the end of a frame.
		typeof(Selectgamemode).GetMethod(button).Invoke(menu, null);
		Engine.Frame(Step);
		Assert.Equal(mode, Selectgamemode.gamemode);
		Assert.True(menu.loading.activeSelf);
		Assert.Equal(scene, SceneManager.lastLoaded);
	}

	[Fact]
	public void OptionsShowAndToggleSettingsAndExitSavesThem()
	{
		QualitySettings.SetQualityLevel(0, true);
		OptionsScreen();
		Assert.Equal(new[] { "LQ", "HD", "off", "off" }, new[] { "Qualitydisplay", "Resolutiondisplay", "Shadowdisplay", "daylightsavingsdisplay" }.Select(Picture));
		Touch("Qualityselect");
		Touch("Definitionselect");
		Touch("Shadowselect");
		Touch("daylightsavingsselect");
		Engine.Frame(Step);
		Assert.Equal(new[] { "MQ", "SD", "on", "on" }, new[] { "Qualitydisplay", "Resolutiondisplay", "Shadowdisplay", "daylightsavingsdisplay" }.Select(Picture));
		// The definition tap from HD to SD halves the saved default size, 1000 by 600 to 500 by
		// 300, and saves definitionlevel 1.
		Assert.Equal((500, 300), (Screen.width, Screen.height));
		Touch("exitbutton", TouchPhase.Ended);
		Assert.Equal((1, 1, 0, 1), (PlayerPrefs.GetInt("definitionlevel"), PlayerPrefs.GetInt("qualitylevel"), PlayerPrefs.GetInt("Shadowstate"), PlayerPrefs.GetInt("daylightsavings")));
		Assert.Equal("gamemode", SceneManager.lastLoaded);
	}

	[Fact]
	public void CarSelectStepsBetweenCarsAndDrivesOnlyWhenAffordable()
	{
		Selectgamemode.gamemode = "Qualifier";
		PlayerPrefs.SetInt("carselectnumber", 1);
		CarSelect();
		Engine.Frame(Step);
		// Resources.Load gives an object outside the scene, and Instantiate puts a copy named
		// cortinabody(Clone) into it, which is why Find sees it.
		Assert.NotNull(GameObject.Find("cortinabody(Clone)"));
		Assert.Null(GameObject.Find("tarp"));
		Assert.Null(GameObject.Find("crownsneeded"));
		Assert.True(GameObject.Find("carselect").GetComponent<carselect>().Qualifiertimes.activeSelf);
		Touch("right");
		// One step right from car 1 gives the mini at 10 crowns, and without 10 crowns saved the
		// drive touch leaves lastLoaded at the empty scene Fresh loaded.
		Assert.Equal(("mini", 10), (carselect.SelectedCar, carselect.crownsneeded));
		Assert.NotNull(GameObject.Find("minibody(Clone)"));
		Assert.Equal("mini", DisplayTotal.cartoshow);
		Assert.NotNull(GameObject.Find("crownsneeded"));
		Assert.Null(GameObject.Find("headlight"));
		Touch("drive");
		Assert.Equal("empty", SceneManager.lastLoaded);
		Touch("left");
		Touch("drive");
		Assert.Equal("Qualifier", SceneManager.lastLoaded);
		Assert.Equal((1, "cortina"), (PlayerPrefs.GetInt("carselectnumber"), PlayerPrefs.GetString("carselect")));
	}

	[Fact]
	public void CarSelectShowsBestTimesAndCrowns()
	{
		Selectgamemode.gamemode = "Qualifier";
		// Set by hand so these labels read the mini's saved values; carselectnumber 2 is the mini,
		// as the step right in the test above shows.
		Displaybest2up.cartoshow = Showendurolaps.cartoshow = Showendurolaps2.cartoshow = "mini";
		PlayerPrefs.SetInt("carselectnumber", 2);
		PlayerPrefs.SetInt("crowns", 4);
		PlayerPrefs.SetFloat("QualifierSector1mini", 65.5f);
		PlayerPrefs.SetFloat("2upmini", 61.25f);
		PlayerPrefs.SetInt("24mintotallaps" + "mini", 7);
		PlayerPrefs.SetInt("24mincleanlaps" + "mini", 5);
		CarSelect();
		Engine.Frame(Step);
		// 65.5 s shows as 1:05:500 and 61.25 s as 1:01:250, in minutes, seconds and milliseconds;
		// sector 2 and total, with nothing saved, show 2:00:000 and 3:00:000.
		Assert.Equal(new[] { "1:05:500", "2:00:000", "3:00:000", "1:01:250", "7", "5", "4", "10" },
			new[] { "sector1", "sector2", "total", "best2up", "endurolaps", "enduroclean", "crowns", "crownsneeded" }.Select(Shown));
	}

	[Fact]
	public void RaceStartsFromTheStartCameraTogglesCamerasAndExitSavesBests()
	{
		StartRaceScene("Qualifier");
		Touch("accelerate");
		Wait(0.5f);
		Assert.Null(GameObject.Find("startcamera"));
		Assert.NotNull(GameObject.Find("camera1"));
		Touch("camera");
		Assert.Equal(new Vector3(0f, 5f, -10f), GameObject.Find("camera1").transform.position);
		Touch("camera");
		Assert.Equal(Vector3.zero, GameObject.Find("camera1").transform.position);
		// Bests are set directly so the exit can be checked to save them under mode, part and car,
		// such as QualifierSector1cortina.
		timer.bestCheckpointOne = 4f;
		timer.bestCheckpointTwo = 8f;
		timer.bestTime = 12f;
		Touch("exit", TouchPhase.Ended);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal((4f, 8f, 12f), (PlayerPrefs.GetFloat("QualifierSector1cortina"), PlayerPrefs.GetFloat("QualifierSector2cortina"), PlayerPrefs.GetFloat("QualifierTotalcortina")));
		Assert.Equal("earnings", SceneManager.lastLoaded);
	}

	[Fact]
	public void CleanLapIsTimedAndBecomesTheSavedBest()
	{
		StartRaceScene("Qualifier");
		Assert.Equal(600f, timer.bestTime);
		Trigger("line");
		Assert.Equal("green", Picture("light3"));
		// Sectors of 4 s reach the checkpoints at 4 and 8 s and the line at 12 s: a clean lap that
		// becomes the saved best, with lapTime back at 0 for the next lap.
		Lap(4f);
		Assert.Equal(("green", "green", "green"), (Picture("light1"), Picture("light2"), Picture("light3")));
		Assert.Equal("0:12:000", Shown("LapTime"));
		Assert.Equal((1, 1, 0f), (timer.totallaps, timer.totalcleanlaps, timer.lapTime));
		Assert.Equal((4f, 8f, 12f), (PlayerPrefs.GetFloat("QualifierSector1cortina"), PlayerPrefs.GetFloat("QualifierSector2cortina"), PlayerPrefs.GetFloat("QualifierTotalcortina")));
		// 192 frames later the lights are neutral again and the display shows the new lap's 3 s.
		Wait(3f);
		Assert.Equal(("neutral", "neutral", "neutral", "0:03:000"), (Picture("light1"), Picture("light2"), Picture("light3"), Shown("LapTime")));
	}

	[Fact]
	public void HitsAndTriggersMakeTheLapUncleanOnlyOnceTheClockRuns()
	{
		StartRaceScene("Qualifier");
		var lapTime = GameObject.Find("LapTime").GetComponent<GUIText>();
		// Before the line is crossed neither a wall hit on the car nor the grass spoils the lap;
		// after it the grass does and LapTime turns red.
		Hit("car", new GameObject("wall"));
		Trigger("grass");
		Assert.True(timer.cleanlap);
		Assert.Equal(Color.white, lapTime.material.color);
		Trigger("line");
		Trigger("grass");
		Assert.False(timer.cleanlap);
		Assert.Equal(Color.red, lapTime.material.color);
	}

	[Fact]
	public void EnduroFinishesOnTheFirstCrossingAfterTheRaceLength()
	{
		// With a length of 10 s: after the start crossing a 6 s lap sets no flag, 5 s more passes
		// the length and shows lastlap, and a 1.5 s lap then finishes with 2 clean laps.
		var race = Enduro(10f);
		Trigger("line");
		Lap(2f);
		Assert.False(race.finish.activeSelf);
		Assert.False(race.lastlap.activeSelf);
		Wait(5f);
		Assert.True(race.lastlap.activeSelf);
		Lap(0.5f);
		Assert.True(race.finish.activeSelf);
		Assert.Equal((2, 2), (PlayerPrefs.GetInt("24mintotallapscortina"), PlayerPrefs.GetInt("24mincleanlapscortina")));
		Wait(3f);
		Assert.Equal((0f, "earnings"), (AudioListener.volume, SceneManager.lastLoaded));
	}

	[Fact]
	public void TwoUpFinishesAfterTwoLapsAndRecordsTheTime()
	{
		// Two 3 s laps after the start crossing: only the second ends the race, and its 6 s total
		// is saved as the cortina's 2up time.
		var race = TwoUp();
		Lap(1f);
		Assert.False(race.finish.activeSelf);
		Lap(1f);
		Assert.True(race.finish.activeSelf);
		Assert.Equal(6f, PlayerPrefs.GetFloat("2upcortina"));
		Wait(3f);
		Assert.Equal("earnings", SceneManager.lastLoaded);
	}

	[Fact]
	public void DodjarooLoadsItsBests()
	{
		carselect.SelectedCar = "mini";
		PlayerPrefs.SetFloat("DodjarooTotalmini", 50f);
		Add<Dodjaroo>("dodjaroo");
		Engine.Frame(Step);
		// The saved total of 50 is read back, and each checkpoint best with nothing saved is 600.
		Assert.Equal((50f, 600f, 600f), (Dodjaroo.bestDodjarooTime, Dodjaroo.bestDodjarooCheckpointOne, Dodjaroo.bestDodjarooCheckpointTwo));
	}

	[Fact]
	public void EarningsAddCleanLapsTimesTheMultiplierToTheCrowns()
	{
		Selectgamemode.gamemode = "Qualifier";
		timer.totalcleanlaps = 3;
		PlayerPrefs.SetInt("crowns", 5);
		Earnings();
		Engine.Frame(Step);
		// 3 clean laps times Qualifier's multiplier of 1 earns 3 crowns, added to the saved 5 for
		// 8.
		Assert.Equal(new[] { "3", "1", "3", "8" }, new[] { "cleanlaps", "multiplier", "earned", "total" }.Select(Shown));
		Assert.Equal(8, PlayerPrefs.GetInt("crowns"));
		GameObject.Find("earnings").GetComponent<earnings>().LoadExit();
		Engine.Frame(Step);
		Assert.Equal("gamemode", SceneManager.lastLoaded);
	}

	[Fact]
	public void CarLoaderSpawnsTheSelectedCarAtTheSpawnSpot()
	{
		carselect.SelectedCar = "mini";
		var loader = Add<carloader>("carloader");
		loader.spawnspot = new GameObject("spawnspot");
		loader.spawnspot.transform.position = new Vector3(1f, 2f, 3f);
		Engine.Frame(Step);
		Assert.Equal(new Vector3(1f, 2f, 3f), GameObject.Find("mini(Clone)").transform.position);
	}

	[Fact]
	public void HeadlightsToggleWithATap()
	{
		var lights = Add<headlights>("headlights");
		lights.gameObject.AddComponent<Light>();
		lights.headlighttexture = Button("lights");
		lights.Windscreen = new Material();
		lights.dashboard = new Material();
		lights.needles = new Material();
		lights.needles.SetFloat("_Intensity", 1f);
		Engine.Frame(Step);
		// The first frame turns the lights off; a tap gives light 2, windscreen 4, dashboard and
		// needles 0.5, and a second tap puts all of them back to 0.
		Assert.Equal(0f, lights.needles.GetFloat("_Intensity"));
		Touch("lights");
		Assert.Equal((2f, 4f, 0.5f, 0.5f), (lights.GetComponent<Light>().intensity, lights.Windscreen.GetFloat("_Intensity"), lights.dashboard.GetFloat("_Intensity"), lights.needles.GetFloat("_Intensity")));
		Touch("lights");
		Assert.Equal((0f, 0f, 0f, 0f), (lights.GetComponent<Light>().intensity, lights.Windscreen.GetFloat("_Intensity"), lights.dashboard.GetFloat("_Intensity"), lights.needles.GetFloat("_Intensity")));
	}

	[Fact]
	public void WheelsSteerAndSpinAndTyresSmokeWhenSliding()
	{
		var car = new GameObject("car");
		var body = car.AddComponent<Rigidbody>();
		var smoke = car.AddComponent<ParticleSystem>();
		car.AddComponent<AudioSource>();
		// The second AudioSource is the one checked as the burnout sound, so the order they are
		// added in matters.
		var burnout = car.AddComponent<AudioSource>();
		car.AddComponent<tyresmoke>();
		var wheels = new[] { "FLWheel", "FRWheel", "RLWheel", "RRWheel" }.Select(n => new GameObject(n).transform).ToArray();
		// Velocity (6, 0, 4) turns on the smoke and the burnout sound; in one frame the rear left
		// wheel turns 4 degrees about x.
		body.velocity = new Vector3(6f, 0f, 4f);
		Engine.Frame(Step);
		Assert.True(smoke.enableEmission && burnout.enabled);
		Assert.Equal(Quaternion.Euler(4f, 0f, 0f), wheels[2].rotation);
		Engine.Frame(Step);
		// By the second frame the steer angle is 18 degrees, the front left wheel carries steer
		// and spin together, and pitch reads 0.8.
		Assert.Equal(18f, tyresmoke.steerangle);
		Assert.Equal(Quaternion.Euler(4f, 18f, 0f) * Quaternion.Euler(4f, 0f, 0f), wheels[0].localRotation);
		Assert.Equal(0.8f, burnout.pitch);
		body.velocity = new Vector3(0f, 0f, 90f);
		Engine.Frame(Step);
		Assert.False(smoke.enableEmission || burnout.enabled);
		Assert.Equal(4f, burnout.pitch);
	}

	[Fact]
	public void GraphicsSettingsApplyToTheScene()
	{
		PlayerPrefs.SetInt("Shadowstate", 0);
		QualitySettings.SetQualityLevel(1, true);
		var shadows = Add<Shadowswitch>("sun");
		shadows.sun = shadows.gameObject.AddComponent<Light>();
		var camera = Add<Camera>("camera");
		camera.gameObject.AddComponent<cullingdistances>();
		camera.gameObject.AddComponent<CameraTransparency>();
		var rays = camera.gameObject.AddComponent<TOD_Rays>();
		camera.gameObject.AddComponent<qualitycontrol>();
		Engine.Frame(Step);
		Assert.Equal(LightShadows.Hard, shadows.sun.shadows);
		Assert.False(rays.enabled);
		Assert.Equal(500f, camera.layerCullDistances[11]);
		Assert.Equal(TransparencySortMode.Orthographic, camera.transparencySortMode);
	}

	[Fact]
	public void SceneHelpersMoveSleepLogAndLoad()
	{
		var mover = Add<movecamera>("mover");
		mover.pointB = new GameObject("pointB").transform;
		mover.pointB.position = new Vector3(10f, 0f, 0f);
		var display = Add<movetimedisplay>("display");
		display.transform.parent = mover.transform;
		display.transform.position = new Vector3(1f, 2f, 3f);
		display.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		var body = Add<Rigidbody>("body");
		body.gameObject.AddComponent<rigidbodysleep>();
		Add<outoflevel>("outoflevel");
		Add<LoadMAx>("max");
		var path = new List<float>();
		// 129 frames of 1/64 s is just over 2 s; the mover's x is expected to reach both 0 and
		// pointB's 10 in that time.
		for (int i = 0; i <= 128; i++)
		{
			Engine.Frame(Step);
			path.Add(mover.transform.position.x);
		}
		Assert.Equal((0f, 10f), (path.Min(), path.Max()));
		Assert.Null(display.transform.parent);
		Assert.Equal((Vector3.zero, Quaternion.identity), (display.transform.position, display.transform.rotation));
		Assert.True(body.IsSleeping());
		var log = new StringWriter();
		Console.SetOut(log);
		Trigger("outoflevel");
		Assert.Equal("poo", log.ToString().Trim());
		// Only a hit by an object tagged Car loads Max; a wall leaves lastLoaded at the empty
		// scene.
		Hit("max", new GameObject("wall"));
		Engine.Frame(Step);
		Assert.Equal("empty", SceneManager.lastLoaded);
		Hit("max", new GameObject("car") { tag = "Car" });
		Engine.Frame(Step);
		Assert.Equal("Max", SceneManager.lastLoaded);
	}

	[Fact]
	public void DeveloperToolsGiveCrownsWipePrefsAndUnlockTheInterceptor()
	{
		Add<givecrowns>("givecrowns");
		Engine.Frame(Step);
		Assert.Equal(300, PlayerPrefs.GetInt("crowns"));
		Add<deleteplayerprefs>("deleteplayerprefs");
		Engine.Frame(Step);
		Assert.False(PlayerPrefs.HasKey("crowns"));
		// After Unlockintercepter, one step left from car 1 lands on the interceptor.
		Add<Unlockintercepter>("unlock");
		Engine.Frame(Step);
		PlayerPrefs.SetInt("carselectnumber", 1);
		CarSelect();
		Engine.Frame(Step);
		Touch("left");
		Assert.Equal("interceptor", carselect.SelectedCar);
	}
}
