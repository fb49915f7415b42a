/// <summary>
/// Destroys its object Destruct.respawnTime seconds after the static movable flag is seen true.
/// </summary>
[System.Serializable]
public class Prefab_destroy : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static bool movable;
    
    
    public virtual void Update()
    {
        if (movable == true)
        {
            // A new coroutine starts on every frame that movable is true; the first to finish
            // destroys the object, and the others stop with it.
            StartCoroutine(Delay());
        }
    }
    
    public virtual System.Collections.IEnumerator Delay()
    {
        yield return new UnityEngine.WaitForSeconds(Destruct.respawnTime);
        UnityEngine.Object.Destroy(this.gameObject);
        yield return null;
    }
}
