/// <summary>
/// Moves its object up its local y axis at 10 units per second while Rescue_trigger.rescuing is
/// true.
/// </summary>
[System.Serializable]
public class Rescue_rope_windUp : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] chains;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (Rescue_trigger.rescuing == true)
        {
            this.transform.Translate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * 10);
        }
    }
}
