/*
 * On wake, loads the selected car's best total and sector times for the Dodjaroo mode, using 600
 * seconds for any key not yet stored.
 */
using System;
using UnityEngine;

[Serializable]
public class Dodjaroo : MonoBehaviour
{

	[NonSerialized]
	public static	float	bestDodjarooTime	;

	[NonSerialized]
	public static	float	bestDodjarooCheckpointOne	;

	[NonSerialized]
	public static	float	bestDodjarooCheckpointTwo	;

	public	virtual	void	Awake	() {
		// These keys follow the game mode + section + car pattern that the sector and total
		// displays read when the game mode is "Dodjaroo".
		bestDodjarooTime = PlayerPrefs.GetFloat("DodjarooTotal" + carselect.SelectedCar, 600f);
		bestDodjarooCheckpointOne = PlayerPrefs.GetFloat("DodjarooSector1" + carselect.SelectedCar, 600f);
		bestDodjarooCheckpointTwo = PlayerPrefs.GetFloat("DodjarooSector2" + carselect.SelectedCar, 600f);
	}

	public	virtual	void	Update	() {
	}

	public	virtual	void	OnTriggerEnter	(Collider frontwheelreset	) {
	}

}
