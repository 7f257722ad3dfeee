// The example: plays the engine's part for one Qualifier session from a first start, through the
// game's own scripts, and prints what the screens show.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Host;

static class Program
{
	/// <summary>
	/// The name of the last scene reported, starting as title, so Switched prints only real
	/// changes.
	/// </summary>
	static string scene = "title";

	static void Main()
	{
		Console.WriteLine("scene: title");
		Title();
		Engine.Frame(Step);
		// The start button is pressed with the Ended phase, as in the title test.
		Touch("start", TouchPhase.Ended);
		Switched();
		GameMode().LoadQualifier();
		Engine.Frame(Step);
		Switched();
		CarSelect();
		Engine.Frame(Step);
		Car();
		// The mini costs 10 crowns, so the drive that follows may be refused; Switched then
		// reports no change and the message is printed.
		Touch("right");
		Car();
		Touch("drive");
		if (!Switched())
		{
			Console.WriteLine("drive refused");
		}
		Touch("left");
		Car();
		Touch("drive");
		Switched();
		Race();
		Engine.Frame(Step);
		Touch("accelerate");
		Wait(0.5f);
		Console.WriteLine($"start camera {(GameObject.Find("startcamera") == null ? "off" : "on")}, camera1 {(GameObject.Find("camera1") == null ? "off" : "on")}");
		Trigger("line");
		Wait(4f);
		Trigger("checkpoint1");
		Console.WriteLine($"checkpoint 1: {Shown("LapTime")}, {Picture("light1")}");
		Wait(4f);
		Trigger("checkpoint2");
		Console.WriteLine($"checkpoint 2: {Shown("LapTime")}, {Picture("light2")}");
		Wait(4f);
		Trigger("line");
		Console.WriteLine($"lap: {Shown("LapTime")}, {Picture("light3")}; laps {timer.totallaps}, clean laps {timer.totalcleanlaps}");
		Touch("exit", TouchPhase.Ended);
		Switched();
		Earnings();
		Engine.Frame(Step);
		Console.WriteLine($"earnings: {Shown("cleanlaps")} clean laps x {Shown("multiplier")} = {Shown("earned")} crowns; total {Shown("total")}");
	}

	static void Car()
	{
		Console.WriteLine($"car: {carselect.SelectedCar}, price {carselect.crownsneeded} crowns, you have {Shown("crowns")}");
	}

	/// <summary>
	/// Reports each load once: it compares with the last name seen, so two calls with no load
	/// between give true then false, and reloading the same scene is not reported.
	/// </summary>
	static bool Switched()
	{
		if (SceneManager.lastLoaded == scene)
		{
			return false;
		}
		scene = SceneManager.lastLoaded;
		Console.WriteLine("scene: " + scene);
		return true;
	}
}
