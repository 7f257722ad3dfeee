/*
 * Marks the current lap as not clean and turns the lap text red when entered while timing runs.
 */
using UnityEngine;

[System.Serializable]
public class wheelreset : MonoBehaviour
{
    public GUIText cleanlapcolour;

    public void OnTriggerEnter(
        Collider frontwheelreset)
    {
        if (timer.startTimer)
        {
            timer.cleanlap = false;

            cleanlapcolour.GetComponent<GUIText>().material.color =
                Color.red;
        }
    }
}
