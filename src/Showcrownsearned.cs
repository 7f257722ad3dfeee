/*
 * Each GUI pass shows the stored crowns count, or 0 when the key is missing, in the attached text.
 */
using System;
using UnityEngine;

[Serializable]
public class Showcrownsearned : MonoBehaviour
{

	public	int	crownsshow	;

	public	virtual	void	OnGUI	() {
		int crowns = PlayerPrefs.GetInt("crowns");
		GetComponent<GUIText>().text = crowns.ToString();
	}

}
