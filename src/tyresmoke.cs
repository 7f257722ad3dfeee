/*
 * Animates the car's four wheels from its Rigidbody velocity and turns tyre smoke and the burnout
 * sound on while the car slides sideways. Velocity is moved into local space each frame: the z
 * part spins the wheels and the x part, times three, steers the front wheels. The burnout pitch
 * follows overall speed.
 */
using UnityEngine;

[System.Serializable]
public class tyresmoke : MonoBehaviour
{
    public float forwardspeed;

    [System.NonSerialized]
    public static float sidespeed;
    public AudioSource burnout;
    public GameObject leftwheel;

    public GameObject rightwheel;
    public GameObject leftrear;
    public GameObject rightrear;

    [System.NonSerialized]
    public static float steerangle;

    public int audioClipSpeed = 15;

    float frontspin;

    public void Start()
    {
        Component[] audioSources =
            GetComponents(typeof(AudioSource));
        // Takes the second AudioSource on the object, so at least two must be attached.
        burnout = (AudioSource)audioSources[1];
        burnout.enabled = false;
        leftwheel = GameObject.Find("FLWheel");
        rightwheel = GameObject.Find("FRWheel");
        leftrear = GameObject.Find("RLWheel");
        rightrear = GameObject.Find("RRWheel");
    }

    public void Update()
    {
        // Uses sidespeed from the previous frame, since it is updated only below.
        steerangle = sidespeed * 3;

        forwardspeed =
            transform.InverseTransformDirection(
                GetComponent<Rigidbody>().velocity
            ).z;

        sidespeed =
            transform.InverseTransformDirection(
                GetComponent<Rigidbody>().velocity
            ).x;

        leftwheel.transform.localRotation =
            Quaternion.Euler(frontspin, steerangle, 0);

        rightwheel.transform.localRotation =
            Quaternion.Euler(frontspin, steerangle, 0);

        leftrear.transform.Rotate(forwardspeed, 0, 0);
        rightrear.transform.Rotate(forwardspeed, 0, 0);
        leftwheel.transform.Rotate(forwardspeed, 0, 0);
        rightwheel.transform.Rotate(forwardspeed, 0, 0);
        frontspin = (frontspin + forwardspeed) % 360;
        // Within ±5 sideways the effects stop; beyond it they start only at a forward speed of 3
        // or more, otherwise they keep their last state.
        if (sidespeed <= 5 && sidespeed >= - 5)
        {
            GetComponent<ParticleSystem>().enableEmission = false;
            burnout.enabled = false;
        }
        else if (forwardspeed >= 3)
        {
            GetComponent<ParticleSystem>().enableEmission = true;
            burnout.enabled = true;
        }

        float velspeed =
            GetComponent<Rigidbody>().velocity.magnitude
            / audioClipSpeed;

        burnout.pitch = Mathf.Clamp(velspeed, 0.8f, 4f);
    }
}
