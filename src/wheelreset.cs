using UnityEngine;

[System.Serializable]
public class wheelreset : MonoBehaviour
{
    public GUIText cleanlapcolour;

    public void OnTriggerEnter(
        Collider frontwheelreset)
    {
        bool x = true;
        if (timer.startTimer == x)
        {
            timer.cleanlap = false;

            cleanlapcolour.GetComponent<GUIText>().material.color =
                Color.red;
        }
    }
}
