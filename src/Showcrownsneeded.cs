/*
 * Each GUI pass shows the crowns-needed value held in carselect.crownsneeded.
 */
using System;
using UnityEngine;

[Serializable]
public class Showcrownsneeded : MonoBehaviour
{

	public	int	showcrownsneeded	;

	public	virtual	void	OnGUI	() {
		int crownsneeded = carselect.crownsneeded;
		GetComponent<GUIText>().text = crownsneeded.ToString();
	}

}
