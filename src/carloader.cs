/*
 * At start, spawns the selected car's prefab from Resources at the spawn spot.
 */
using System;
using UnityEngine;

[Serializable]
public class carloader : MonoBehaviour
{

	[NonSerialized]
	public	static	string	cartoload	;

	public	GameObject	spawnspot	;

	public	virtual	void	Start	() {
		// The car name is copied into a static field, so other code can read which car was loaded.
		carloader.cartoload = carselect.SelectedCar;
		float x = spawnspot.transform.position.x;
		float y = spawnspot.transform.position.y;
		float z = spawnspot.transform.position.z;
		if (carloader.cartoload != null)
		{
			// The position comes from spawnspot, but the rotation comes from this object's
			// transform. A null name skips spawning.
			UnityEngine.Object.Instantiate(Resources.Load(carloader.cartoload), new Vector3(x, y, z), transform.rotation);
		}
	}

}
