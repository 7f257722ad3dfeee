/*
 * Turns the clean laps counted by timer into crowns when the results scene starts. A per-mode
 * multiplier scales the count, the product is added to the stored crown total and saved, and the
 * figures are written to four text fields. Start's order matters because each step reads the
 * fields set by the step before it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class earnings : MonoBehaviour
{
	public GameObject loading;

	public Text showcleanlaps;

	public Text showmultiplier;

	public Text showcrownsearned;

	public Text showtotalcrowns;

	public int multiplier;

	public int cleanlaps;

	public int crownsearned;

	public int totalcrowns;

	[NonSerialized]
	public static string gamemode;

	public virtual void Start()
	{
		AudioListener.volume = 0.5f;
		gamemode = Selectgamemode.gamemode;
		cleanlaps = timer.totalcleanlaps;
		findmultiplier();
		calculatecrowns();
		savecrowns();
		changenumbers();
		showcleanlaps = (Text)GetComponent(typeof(Text));
		showmultiplier = (Text)GetComponent(typeof(Text));
		showcrownsearned = (Text)GetComponent(typeof(Text));
		showtotalcrowns = (Text)GetComponent(typeof(Text));
	}

	/// <summary>
	/// Qualifier gives 1, 2up and Enduro give 2, and Dodjaroo gives 3; any other mode keeps the
	/// field's previous value.
	/// </summary>
	public virtual void findmultiplier()
	{
		if (gamemode == "Qualifier")
		{
			multiplier = 1;
		}
		if (gamemode == "2up")
		{
			multiplier = 2;
		}
		if (gamemode == "Dodjaroo")
		{
			multiplier = 3;
		}
		if (gamemode == "Enduro")
		{
			multiplier = 2;
		}
	}

	public virtual void calculatecrowns()
	{
		// Example: 4 clean laps in Dodjaroo give 12 crowns, and with 30 stored the total becomes
		// 42.
		crownsearned = cleanlaps * multiplier;
		totalcrowns = PlayerPrefs.GetInt("crowns") + crownsearned;
	}

	public virtual void changenumbers()
	{
		showcleanlaps.text = cleanlaps.ToString();
		showmultiplier.text = multiplier.ToString();
		showcrownsearned.text = crownsearned.ToString();
		showtotalcrowns.text = totalcrowns.ToString();
	}

	public virtual void savecrowns()
	{
		PlayerPrefs.SetInt("crowns", totalcrowns);
		PlayerPrefs.Save();
	}

	public virtual void LoadExit()
	{
		// Shows the loading object before switching to the gamemode scene.
		loading.SetActive(true);
		SceneManager.LoadScene("gamemode", LoadSceneMode.Single);
	}
}
