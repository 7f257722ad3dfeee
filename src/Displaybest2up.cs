using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Displaybest2up : MonoBehaviour
{

	[NonSerialized]
	public static	string	best2uptime;

	[NonSerialized]
	public static	string	cartoshow;

	public	virtual	void	OnGUI	() {
		float num = PlayerPrefs.GetFloat("2up" + cartoshow, 600f);
		int num2 = (int)(num / 60f);
		int num3 = (int)(num % 60f);
		int num4 = (int)(num * 1000f % 1000f);
		best2uptime = string.Format((string)"{0:0}:{1:00}:{2:000}", (object)num2, (object)num3, (object)num4);
		((GUIText)((Component)this).GetComponent(typeof(GUIText))).text = (string)RuntimeServices.Coerce(best2uptime, typeof(string));
	}

}
