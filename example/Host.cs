// The example host's part of the engine: it builds each screen's objects as its scene would,
// wires the public fields, and gives a player's touches and triggers. The tests use it too.
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Each host frame lasts 1/64 s, so Wait(0.5f) runs 32 frames.
	/// </summary>
	public const float Step = 1f / 64f;

	/// <summary>
	/// Never reset, so each new button's rectangle sits 10 pixels right of the one before, across
	/// tests too.
	/// </summary>
	static int buttons;
	static readonly Texture2D red = new Texture2D { name = "red" };
	static readonly Texture2D green = new Texture2D { name = "green" };
	static readonly Texture2D neutral = new Texture2D { name = "neutral" };

	/// <summary>
	/// A MonoBehaviour added this way gets Awake and Start only in the next Engine.Frame.
	/// </summary>
	public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	// Each button gets its own rectangle on the screen.
	public static GUITexture Button(string name)
	{
		var button = Add<GUITexture>(name);
		// The third button covers x 30 to 39 and y 0 to 9; Touch presses (30, 0), which is inside
		// because HitTest includes the lower bounds.
		button.pixelInset = new Rect(++buttons * 10, 0, 10, 10);
		return button;
	}

	public static GUIText Label<T>(string name) where T : Component, new()
	{
		var label = Add<GUIText>(name);
		label.gameObject.AddComponent<T>();
		return label;
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so a hidden object is reachable only through the
	/// field it is wired to until it is set active.
	/// </summary>
	public static GameObject Hidden(string name)
	{
		var obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}

	public static string Shown(string name)
	{
		var obj = GameObject.Find(name);
		// Labels made by Label carry a GUIText; the earnings screen uses UI.Text, which is tried
		// when there is no GUIText. A name that is missing or inactive makes this throw.
		return obj.GetComponent<GUIText>()?.text ?? obj.GetComponent<Text>().text;
	}

	public static string Picture(string name) => GameObject.Find(name).GetComponent<GUITexture>().texture.name;

	// One frame in which a finger touches down on (or lifts off) the named button.
	public static void Touch(string button, TouchPhase phase = TouchPhase.Began)
	{
		// Presses only the button's lower left corner with a single touch; the stub's input hands
		// it to the frame run next and clears it after.
		var inset = GameObject.Find(button).GetComponent<GUIElement>().pixelInset;
		Input.SetTouches(new Touch { phase = phase, position = new Vector2(inset.x, inset.y) });
		Engine.Frame(Step);
	}

	public static void Wait(float seconds)
	{
		// Rounds up to whole steps: Wait(4f) runs 256 frames, and Wait(0.01f) still runs one.
		for (float t = 0f; t < seconds; t += Step)
		{
			Engine.Frame(Step);
		}
	}

	// Physics is not rebuilt: the car entering a trigger or hitting an object sends the message to
	// every script on that object, as the engine would.
	public static void Trigger(string name) => Send(name, "OnTriggerEnter", null);

	public static void Hit(string name, GameObject by) => Send(name, "OnCollisionEnter", new Collision { gameObject = by });

	static void Send(string name, string message, object with)
	{
		// Only public methods are found, and each is given exactly one argument, null for a
		// trigger.
		foreach (var script in GameObject.Find(name).transform.GetComponents(typeof(MonoBehaviour)))
		{
			script.GetType().GetMethod(message)?.Invoke(script, new[] { with });
		}
	}

	public static StartMenu Title()
	{
		var menu = Add<StartMenu>("title");
		menu.startbutton = Button("start");
		menu.exitbutton = Button("exit");
		// The loading screen starts active; the title test expects the menu to hide it in its
		// first frame.
		menu.loadingscreen = new GameObject("loading");
		return menu;
	}

	public static Selectgamemode GameMode()
	{
		var menu = Add<Selectgamemode>("gamemode");
		menu.loading = Hidden("loading");
		return menu;
	}

	public static void CarSelect()
	{
		var select = Add<carselect>("carselect");
		select.leftbutton = Button("left");
		select.rightbutton = Button("right");
		select.drive = Button("drive");
		select.loading = new GameObject("loading");
		select.loadspot = new GameObject("loadspot").transform;
		select.Qualifiertimes = Hidden("Qualifiertimes");
		select.Endurotimes = Hidden("Endurotimes");
		select.best2uptimes = Hidden("best2uptimes");
		select.Dodjarootimes = Hidden("Dodjarootimes");
		select.showcrownsneeded = Label<Showcrownsneeded>("crownsneeded").gameObject;
		Label<DisplaySector1>("sector1");
		Label<DisplaySector2>("sector2");
		Label<DisplayTotal>("total");
		Label<Showendurolaps>("endurolaps");
		Label<Showendurolaps2>("enduroclean");
		Label<Displaybest2up>("best2up");
		Label<Showcrownsearned>("crowns");
		// The tarp and headlight are wired only by tag; the car select test expects the car select
		// script to remove both.
		new GameObject("tarp").tag = "Tarp";
		new GameObject("headlight").tag = "Headlight";
		var exit = Add<exitcarselect>("exitcarselect");
		exit.exit = Button("exit");
		exit.loading = select.loading;
	}

	public static void Race()
	{
		Add<carloader>("carloader").spawnspot = new GameObject("spawnspot");
		var lapTime = Label<Laptimer>("LapTime");
		var line = Add<timer>("line");
		var one = Add<checkpointOne>("checkpoint1");
		var two = Add<checkpointTwo>("checkpoint2");
		line.checkpointOneColour = one.checkpointOneColour = Add<GUITexture>("light1");
		line.checkpointTwoColour = two.checkpointTwoColour = Add<GUITexture>("light2");
		line.checkpointThreeColour = Add<GUITexture>("light3");
		line.red3 = one.red1 = two.red2 = red;
		line.green3 = one.green1 = two.green2 = green;
		line.neut3 = one.neut1 = two.neut2 = neutral;
		// The timer and the grass's wheelreset both get the LapTime label, whose material colour
		// the tests read as white or red.
		line.cleanlapcolour = lapTime;
		Add<LapTimeHighlight>("car");
		Add<wheelreset>("grass").cleanlapcolour = lapTime;
		var cameras = Add<changecamera>("cameras");
		cameras.cameratexture = Button("camera");
		cameras.plusbutton = Button("plus");
		cameras.accelbutton = Button("accelerate");
		cameras.exit = Button("exit");
		cameras.startcamera = new GameObject("startcamera");
		// camera1 starts hidden; camera2 sits at (0, 5, -10), the position the race test expects
		// camera1 to take after one camera tap.
		cameras.camera1 = Hidden("camera1");
		cameras.camera2 = new GameObject("camera2");
		cameras.cam1 = cameras.camera1.transform;
		cameras.cam2 = cameras.camera2.transform;
		cameras.cam2.position = new Vector3(0f, 5f, -10f);
		cameras.camstart = new GameObject("camstart").transform;
	}

	public static void Earnings()
	{
		var screen = Add<earnings>("earnings");
		screen.loading = Hidden("loading");
		screen.showcleanlaps = Add<Text>("cleanlaps");
		screen.showmultiplier = Add<Text>("multiplier");
		screen.showcrownsearned = Add<Text>("earned");
		screen.showtotalcrowns = Add<Text>("total");
	}
}
