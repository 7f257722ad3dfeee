/*
 * At start, sets the sun's shadows from the saved Shadowstate: 1 removes shadows, and 0 gives hard
 * shadows.
 */
using System;
using UnityEngine;

[Serializable]
public class Shadowswitch : MonoBehaviour
{

	public	Light	sun	;

	public	LightShadows	shadows	;

	public	virtual	void	Start	() {
		if (PlayerPrefs.GetInt("Shadowstate") == 1)
		{
			sun.shadows = LightShadows.None;
		}
		else if (PlayerPrefs.GetInt("Shadowstate") == 0)
		{
			sun.shadows = LightShadows.Hard;
		}
	}

}
