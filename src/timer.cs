/*
 * Times laps for the current game mode and car, keeping lap counts and best lap and sector times
 * in static fields that wheelreset also changes. The first trigger entry starts the clock, and
 * Update then adds each frame's time to the lap and session totals. Later entries count a lap only
 * once both checkpoint flags are set. A clean lap is compared with the stored best, and any
 * counted lap clears the flags and restarts lap timing. Best times are read from and written to
 * PlayerPrefs under keys built from game mode, a section tag and the selected car.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour
{
    [System.NonSerialized]
    public static float lapTime;

    [System.NonSerialized]
    public static bool startTimer;

    [System.NonSerialized]
    public static float bestTime;

    [System.NonSerialized]
    public static float bestCheckpointOne;

    [System.NonSerialized]
    public static float bestCheckpointTwo;

    [System.NonSerialized]
    public static bool cleanlap = true;

    [System.NonSerialized]
    public static int totallaps;

    [System.NonSerialized]
    public static int totalcleanlaps;

    [System.NonSerialized]
    public static float totaltime;

    public GUITexture checkpointOneColour;
    public GUITexture checkpointTwoColour;
    public GUITexture checkpointThreeColour;
    public Texture2D red3;
    public Texture2D neut3;
    public Texture2D green3;

    public GUIText cleanlapcolour;

    public void Awake()
    {
        totaltime = 0;
        lapTime = 0;
        startTimer = false;
        // A missing key yields 600 seconds, so the first clean lap under ten minutes becomes the
        // best; each key joins the game mode, "Total" or a sector tag, and the selected car.
        bestTime = PlayerPrefs.GetFloat(
            Selectgamemode.gamemode + "Total" + carselect.SelectedCar,
            600
        );
        bestCheckpointOne = PlayerPrefs.GetFloat(
            Selectgamemode.gamemode + "Sector1" + carselect.SelectedCar,
            600
        );
        bestCheckpointTwo = PlayerPrefs.GetFloat(
            Selectgamemode.gamemode + "Sector2" + carselect.SelectedCar,
            600
        );
        totallaps = 0;
        totalcleanlaps = 0;
        cleanlap = true;
    }

    public void Update()
    {
        if (startTimer)
        {
            lapTime += Time.deltaTime;
            totaltime += Time.deltaTime;
        }
    }

    public void OnTriggerEnter(
        Collider frontwheelreset)
    {
        // The first entry only starts the clock and turns the third light green; it counts no lap.
        if (!startTimer)
        {
            startTimer = true;
            checkpointThreeColour.texture = green3;
            StartCoroutine(resetlights());
        }
        else if (
            startTimer
            && checkpointOne.checkpoint1
            && checkpointTwo.checkpoint2
            && cleanlap
        )
        {
            // Runs before lapTime is reset, because besttime compares and saves the lap that just
            // ended.
            besttime();

            checkpointOne.checkpoint1 = false;
            checkpointTwo.checkpoint2 = false;

            lapTime = 0;

            StartCoroutine(resetlights());

            // Each new lap starts clean until wheelreset clears the flag.
            cleanlap = true;

            cleanlapcolour.GetComponent<GUIText>().material.color =
                Color.white;

            totalcleanlaps++;
            totallaps++;
        }
        else if (
            startTimer
            && checkpointOne.checkpoint1
            && checkpointTwo.checkpoint2
            && !cleanlap
        )
        {
            // A lap that was not clean is counted in totallaps but never compared with the best;
            // an entry without both checkpoint flags matches no branch and does nothing.
            checkpointThreeColour.texture = red3;

            checkpointOne.checkpoint1 = false;
            checkpointTwo.checkpoint2 = false;

            lapTime = 0;

            StartCoroutine(resetlights());

            cleanlap = true;

            cleanlapcolour.GetComponent<GUIText>().material.color =
                Color.white;

            totallaps++;
        }
    }

    public void besttime()
    {
        // Sector times are saved together with the lap time, so the stored sectors belong to the
        // best lap; an equal time changes no light.
        if (lapTime < bestTime)
        {
            bestTime = lapTime;
            bestCheckpointOne = checkpointOne.checkpoint1time;
            bestCheckpointTwo = checkpointTwo.checkpoint2time;
            checkpointThreeColour.texture = green3;
            PlayerPrefs.SetFloat(
                Selectgamemode.gamemode + "Sector1" + carselect.SelectedCar,
                bestCheckpointOne
            );
            PlayerPrefs.SetFloat(
                Selectgamemode.gamemode + "Sector2" + carselect.SelectedCar,
                bestCheckpointTwo
            );
            PlayerPrefs.SetFloat(
                Selectgamemode.gamemode + "Total" + carselect.SelectedCar,
                bestTime
            );
        }
        else if (lapTime > bestTime)
        {
            checkpointThreeColour.texture = red3;
        }
    }

    public System.Collections.IEnumerator resetlights()
    {
        // The lights keep showing the lap result for three seconds before all three return to
        // neutral.
        yield return new WaitForSeconds(3);
        checkpointOneColour.texture = neut3;
        checkpointTwoColour.texture = neut3;
        checkpointThreeColour.texture = neut3;
    }
}
