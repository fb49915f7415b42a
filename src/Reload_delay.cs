/// <summary>
/// Destroys its GameObject timeOut seconds after Awake, 1 second by default, and can first detach
/// its children so they outlive it.
/// </summary>
[System.Serializable]
public class Reload_delay : UnityEngine.MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;
    
    public Reload_delay()
    {
        this.timeOut = 1f;
    }
    
    public virtual void Awake()
    {
        // The delay is read once here, so changing timeOut after Awake has no effect.
        this.Invoke("DestroyNow", this.timeOut);
    }
    
    public virtual void DestroyNow()
    {
        if (this.gameObject)
        {
            // Detached children become root objects and are not destroyed with this one.
            if (this.detachChildren)
                this.transform.DetachChildren();
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
