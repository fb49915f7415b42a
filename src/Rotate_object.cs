/// <summary>
/// Spins its object 0.5 degrees per frame about its local y axis, so the spin speed depends on the
/// frame rate.
/// </summary>
[System.Serializable]
public class Rotate_object : UnityEngine.MonoBehaviour
{
    
    public virtual void Update()
    {
        this.transform.Rotate(0, 0.5f, 0);
    }
}
