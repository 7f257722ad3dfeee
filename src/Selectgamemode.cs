/*
 * Menu handlers for choosing a game mode. Each race handler shows the loading object, stores a
 * mode name in the static gamemode string and opens car selection. That string prefixes the
 * best-time keys the sector and total displays read, and Dodjaroo writes under the same prefix.
 * The Options and Exit handlers leave gamemode unchanged while they switch scenes.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Selectgamemode : MonoBehaviour
{

	[NonSerialized]
	public	static string	gamemode;

	public	GameObject	loading	;

	public	virtual	void	LoadQualifier	() {
		loading.SetActive(true);
		// The loading object is activated before the synchronous load, so it can be on screen
		// during the switch.
		gamemode = "Qualifier";
		SceneManager.LoadScene("carselect", LoadSceneMode.Single);
	}

	public	virtual	void	LoadEnduro	() {
		loading.SetActive(true);
		gamemode = "Enduro";
		SceneManager.LoadScene("carselect", LoadSceneMode.Single);
	}

	public	virtual	void	Load2up	() {
		loading.SetActive(true);
		gamemode = "2up";
		SceneManager.LoadScene("carselect", LoadSceneMode.Single);
	}

	public	virtual	void	LoadDodjaroo	() {
		loading.SetActive(true);
		gamemode = "Dodjaroo";
		SceneManager.LoadScene("carselect", LoadSceneMode.Single);
	}

	public	virtual	void	LoadOptions	() {
		loading.SetActive(true);
		SceneManager.LoadScene("options", LoadSceneMode.Single);
	}

	public	virtual	void	LoadExit	() {
		loading.SetActive(true);
		SceneManager.LoadScene("title", LoadSceneMode.Single);
	}

}
