/// <summary>
/// Runs a timed rescue. While player_collider stays in this trigger, rescuing is true and the timer
/// t grows; once t passes 10 seconds, rescued is set and rescuing is cleared. Leaving the trigger
/// resets both the timer and rescuing. While rescuing is true, Update destroys rescue_target, and
/// other rescue scripts read both static flags.
/// </summary>
[System.Serializable]
public class Rescue_trigger : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player_collider;
    public UnityEngine.GameObject rescue_target;
    [System.NonSerialized]
    public static bool rescued;
    [System.NonSerialized]
    public static bool rescuing;
    public float t;
    private bool waiting;
    
    public virtual void Start()
    {
        rescued = false;
        rescuing = false;
    }
    
    public virtual void Update()
    {
        if (rescuing == true)
        {
            UnityEngine.Object.Destroy(this.rescue_target);
        }
    }
    
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject == this.player_collider)
        {
            // Entering restarts the timer, so a rescue that was left halfway begins again from
            // zero.
            this.t = 0;
        }
    }
    
    public virtual System.Collections.IEnumerator OnTriggerStay(UnityEngine.Collider other)
    {
        if (other.gameObject == player_collider)
        {
            rescuing = true;
            t += UnityEngine.Time.deltaTime;
            // With steps of 0.02 seconds, t first exceeds 10 after about 500 calls.
            if (!(t <= 10))
            {
                // Every later stay sets rescuing true and then false again within the same call,
                // so other scripts see it as false.
                rescued = true;
                rescuing = false;
            }
            else
            {
                if (!this.audio.isPlaying && !waiting)
                {
                    // Waits one clip length before playing the sound again, one wait at a time.
                    waiting = true;
                    yield return new UnityEngine.WaitForSeconds(this.audio.clip.length);
                    this.audio.Play();
                    waiting = false;
                }
            }
        }
    }
    
    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.gameObject == this.player_collider)
        {
            // Leaving cancels the rescue but keeps rescued if it was already set.
            this.t = 0;
            rescuing = false;
        }
    }
}
