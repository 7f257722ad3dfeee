// Stand-in for TOD_Rays, the light-rays effect of an outside time-of-day package: a component with
// nothing of its own, which qualitycontrol finds by name and turns off.
public class TOD_Rays : UnityEngine.MonoBehaviour
{
}
