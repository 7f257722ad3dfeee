/*
 * Drives the car selection screen. A static index from 0 to 16 picks a car name and the crowns it
 * needs. A body resource named after the car is spawned at a set spot. Tarps, headlights and a
 * crowns-needed notice then show whether the stored crowns meet that cost. Left and right touches
 * remove every Car-tagged object, step the index, and rerun the same load steps in a fixed order.
 * A drive touch loads the scene named by the chosen game mode and saves the choice. The static
 * fields are read by other scripts, such as the exit button and the code that saves times.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class carselect : MonoBehaviour
{
	public GUITexture leftbutton;

	public GUITexture rightbutton;

	public GUITexture drive;

	public GameObject loading;

	/// <summary>
	/// Static so other scripts can read the chosen car name; it is also the prefix of the spawned
	/// resource and part of the saved best-time keys.
	/// </summary>
	[NonSerialized]
	public static string SelectedCar;

	[NonSerialized]
	public static int carselectnumber;

	[NonSerialized]
	public static int crownsneeded;

	[NonSerialized]
	public static int crowns;

	public GameObject interceptorbody;

	public GameObject cortinabody;

	public GameObject minibody;

	public GameObject fordxdbody;

	public GameObject fordxdsupercarbody;

	public GameObject holdenvhbody;

	public GameObject holdenvhsupercarbody;

	public GameObject fordxebody;

	public GameObject fordxesupercarbody;

	public GameObject fordeabody;

	public GameObject fordeasupercarbody;

	public GameObject holdenvnbody;

	public GameObject holdenvnsupercarbody;

	public GameObject fordfgbody;

	public GameObject holdenvebody;

	public GameObject fordfgxbody;

	public GameObject holdenvfbody;

	public Transform loadspot;

	/// <summary>
	/// Read from PlayerPrefs in Start and set to 1 on first run. The left button only steps while
	/// the index is above this value, so with 1 stored the index cannot be stepped below 1.
	/// </summary>
	public int carsunlocked;

	public GameObject Qualifiertimes;

	public GameObject Endurotimes;

	public GameObject best2uptimes;

	public GameObject Dodjarootimes;

	public GameObject showcrownsneeded;

	public GameObject[] destroyablecars;

	public GameObject[] destroyabletarps;

	public GameObject[] destroyableHeadlights;

	public virtual void Update()
	{
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch touch = Input.GetTouch(i);
			// Every touch in the frame is checked, and only on TouchPhase.Began, so a held finger
			// steps once but two taps in one frame step twice.
			if (touch.phase == TouchPhase.Began && leftbutton.HitTest(touch.position) && carselectnumber > carsunlocked)
			{
				// findcartoload must run before loadcarselect, because the resource name comes
				// from SelectedCar. DestroyHeadlights and DestroyTarps run after the spawn so that
				// they find the new body's tagged parts.
				UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Car"));
				DestroyLoadedCars();
				carselectnumber--;
				findcartoload();
				loadcarselect();
				DestroyHeadlights();
				DestroyTarps();
				updatebesttimes();
			}
			// 16 is the last index that findcartoload maps.
			if (touch.phase == TouchPhase.Began && rightbutton.HitTest(touch.position) && carselectnumber < 16)
			{
				UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Car"));
				DestroyLoadedCars();
				carselectnumber++;
				findcartoload();
				loadcarselect();
				DestroyHeadlights();
				DestroyTarps();
				updatebesttimes();
			}
			// Driving is allowed only when the stored crowns meet the car's cost. The index and
			// name are written to PlayerPrefs so that a later Start restores this car.
			if (touch.phase == TouchPhase.Began && drive.HitTest(touch.position) && crowns >= crownsneeded)
			{
				loading.SetActive(true);
				SceneManager.LoadScene(Selectgamemode.gamemode, LoadSceneMode.Single);
				PlayerPrefs.SetInt("carselectnumber", carselectnumber);
				PlayerPrefs.SetString("carselect", SelectedCar);
				PlayerPrefs.Save();
			}
			i++;
		}
	}

	public virtual void Start()
	{
		AudioListener.volume = 0.5f;
		loading.SetActive(false);
		// GetInt returns 0 for a key that was never saved, so the first launch starts on index 0.
		carselectnumber = PlayerPrefs.GetInt("carselectnumber");
		crowns = PlayerPrefs.GetInt("crowns");
		findcartoload();
		loadcarselect();
		updatebesttimes();
		DestroyHeadlights();
		DestroyTarps();
		if (!PlayerPrefs.HasKey("carsunlocked"))
		{
			PlayerPrefs.SetInt("carsunlocked", 1);
		}
		carsunlocked = PlayerPrefs.GetInt("carsunlocked");
		carsunlocked = PlayerPrefs.GetInt("carsunlocked");
	}

	/// <summary>
	/// Maps the index to a car name and crown cost; an index outside 0 to 16 leaves both unchanged.
	/// Costs rise by 10 per step, from index 1 (0 crowns) to index 16 (150 crowns); index 0 costs
	/// 50. Example: index 5 costs 40.
	/// </summary>
	public virtual void findcartoload()
	{
		if (carselectnumber == 0)
		{
			SelectedCar = "interceptor";
			crownsneeded = 50;
		}
		if (carselectnumber == 1)
		{
			SelectedCar = "cortina";
			crownsneeded = 0;
		}
		if (carselectnumber == 2)
		{
			SelectedCar = "mini";
			crownsneeded = 10;
		}
		if (carselectnumber == 3)
		{
			SelectedCar = "fordxd";
			crownsneeded = 20;
		}
		if (carselectnumber == 4)
		{
			SelectedCar = "holdenvh";
			crownsneeded = 30;
		}
		if (carselectnumber == 5)
		{
			SelectedCar = "fordxe";
			crownsneeded = 40;
		}
		if (carselectnumber == 6)
		{
			SelectedCar = "fordea";
			crownsneeded = 50;
		}
		if (carselectnumber == 7)
		{
			SelectedCar = "holdenvn";
			crownsneeded = 60;
		}
		if (carselectnumber == 8)
		{
			SelectedCar = "fordxdsupercar";
			crownsneeded = 70;
		}
		if (carselectnumber == 9)
		{
			SelectedCar = "holdenvhsupercar";
			crownsneeded = 80;
		}
		if (carselectnumber == 10)
		{
			SelectedCar = "fordxesupercar";
			crownsneeded = 90;
		}
		if (carselectnumber == 11)
		{
			SelectedCar = "holdenvnsupercar";
			crownsneeded = 100;
		}
		if (carselectnumber == 12)
		{
			SelectedCar = "fordebsupercar";
			crownsneeded = 110;
		}
		if (carselectnumber == 13)
		{
			SelectedCar = "fordfg";
			crownsneeded = 120;
		}
		if (carselectnumber == 14)
		{
			SelectedCar = "holdenve";
			crownsneeded = 130;
		}
		if (carselectnumber == 15)
		{
			SelectedCar = "fordfgx";
			crownsneeded = 140;
		}
		if (carselectnumber == 16)
		{
			SelectedCar = "holdenvf";
			crownsneeded = 150;
		}
	}

	/// <summary>
	/// Spawns the resource named SelectedCar plus "body" at loadspot's position and rotation. The
	/// instance is not stored, so removing it later goes through tag searches.
	/// </summary>
	public virtual void loadcarselect()
	{
		float x = loadspot.transform.position.x;
		float y = loadspot.transform.position.y;
		float z = loadspot.transform.position.z;
		UnityEngine.Object.Instantiate(Resources.Load(SelectedCar + "body"), new Vector3(x, y, z), loadspot.rotation);
	}

	/// <summary>
	/// Shows the best-times panel for the current mode and passes SelectedCar to that mode's
	/// display scripts. Qualifier and Dodjaroo feed the same three sector displays. This method
	/// only switches panels on.
	/// </summary>
	public virtual void updatebesttimes()
	{
		if (Selectgamemode.gamemode == "Qualifier")
		{
			Qualifiertimes.active = true;
			DisplaySector1.cartoshow = SelectedCar;
			DisplaySector2.cartoshow = SelectedCar;
			DisplayTotal.cartoshow = SelectedCar;
		}
		if (Selectgamemode.gamemode == "Enduro")
		{
			Endurotimes.active = true;
			Showendurolaps.cartoshow = SelectedCar;
			Showendurolaps2.cartoshow = SelectedCar;
		}
		if (Selectgamemode.gamemode == "2up")
		{
			best2uptimes.active = true;
			Displaybest2up.cartoshow = SelectedCar;
		}
		if (Selectgamemode.gamemode == "Dodjaroo")
		{
			Dodjarootimes.active = true;
			DisplaySector1.cartoshow = SelectedCar;
			DisplaySector2.cartoshow = SelectedCar;
			DisplayTotal.cartoshow = SelectedCar;
		}
	}

	public virtual void DestroyLoadedCars()
	{
		destroyablecars = GameObject.FindGameObjectsWithTag("Car");
		int i = 0;
		while (i < destroyablecars.Length)
		{
			UnityEngine.Object.Destroy(destroyablecars[i]);
			i++;
		}
	}

	/// <summary>
	/// An unlocked car loses every Tarp-tagged object and hides the crowns-needed notice; a locked
	/// car shows the notice. The two conditions exclude each other, so exactly one branch runs.
	/// </summary>
	public virtual void DestroyTarps()
	{
		if (crowns >= crownsneeded)
		{
			destroyabletarps = GameObject.FindGameObjectsWithTag("Tarp");
			int i = 0;
			while (i < destroyabletarps.Length)
			{
				UnityEngine.Object.Destroy(destroyabletarps[i]);
				i++;
			}
			showcrownsneeded.SetActive(false);
		}
		if (crowns < crownsneeded)
		{
			showcrownsneeded.SetActive(true);
		}
	}

	/// <summary>
	/// Headlight-tagged objects are removed only for locked cars, the reverse of the condition
	/// DestroyTarps uses for tarps.
	/// </summary>
	public virtual void DestroyHeadlights()
	{
		if (crowns < crownsneeded)
		{
			destroyableHeadlights = GameObject.FindGameObjectsWithTag("Headlight");
			int i = 0;
			while (i < destroyableHeadlights.Length)
			{
				UnityEngine.Object.Destroy(destroyableHeadlights[i]);
				i++;
			}
		}
	}

	public carselect()
	{
	}
}
