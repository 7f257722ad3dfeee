using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Laptimer : MonoBehaviour
{

	[NonSerialized]
	public static	float	startTime;

	[NonSerialized]
	public static	string	textTime;

	public	virtual	void	Start	() => startTime = Time.time;
	public	virtual	void	OnGUI	() {
		float num = timer.lapTime;
		int num2 = (int)(num / 60f);
		int num3 = (int)(num % 60f);
		int num4 = (int)(num * 1000f % 1000f);
		textTime = string.Format((string)"{0:0}:{1:00}:{2:000}", (object)num2, (object)num3, (object)num4);
		((GUIText)((Component)this).GetComponent(typeof(GUIText))).text = (string)RuntimeServices.Coerce(textTime, typeof(string));
	}

}
