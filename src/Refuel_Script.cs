/// <summary>
/// Tracks whether body_Collider is inside this refuel trigger and whether refuelling is allowed
/// there, storing both in static flags read by scripts such as Refuel_button_script.
/// </summary>
[System.Serializable]
public class Refuel_Script : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static bool refuelReady;
    [System.NonSerialized]
    public static bool inRefuelCollider;
    public UnityEngine.GameObject body_Collider;
    
    public virtual void Awake()
    {
        inRefuelCollider = false;
    }
    
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject == body_Collider)
        {
            inRefuelCollider = true;
            // Readiness is judged once, on entry: rotor_Velocity must be at most 0.35 and the
            // helicopter not crashed. Entering with a rotor speed of 0.5 leaves refuelReady false
            // for the whole stay, even if the rotor slows down.
            if (!(helicopter_script.rotor_Velocity > 0.35f) && helicopter_script.crashedHelicopter != true)
            {
                refuelReady = true;
            }
            else
            {
                refuelReady = false;
            }
        }
    }
    
    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.gameObject == body_Collider)
        {
            inRefuelCollider = false;
            // Leaving clears both flags.
            refuelReady = false;
        }
    }
}
