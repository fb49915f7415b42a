/// <summary>
/// Pins this object to the helicopter's world position when it wakes and again on every frame.
/// Awake also records whether the stored vehicle is "uh60". The Lerp runs between two identical
/// points, because origPosition is first moved onto the helicopter, so its result is the helicopter
/// position whatever deltaTime × speed is. The x, y and z copies that follow set the same position
/// again.
/// </summary>
[System.Serializable]
public class Minigun_camera_script : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Static flag other scripts can read; nothing in this class reads or writes it.
    /// </summary>
    [System.NonSerialized]
    public static bool gunFired;

    public UnityEngine.GameObject origPosition;

    public UnityEngine.GameObject helicopter;

    public float speed = 0.5f;

    public UnityEngine.Transform end;

    /// <summary>
    /// True only when PlayerPrefs "vehicle" equals "uh60" at Awake. Nothing in this class reads it.
    /// </summary>
    private bool uh60;

    public virtual void Awake()
    {
        if (UnityEngine.PlayerPrefs.GetString("vehicle") == "uh60") {
            this.uh60 = true;
        }
        // Needs origPosition and helicopter to be assigned in the Inspector, since both are
        // dereferenced here and on every Update.
        this.origPosition.transform.position = this.helicopter.transform.position;
        this.gameObject.transform.position = UnityEngine.Vector3.Lerp(this.helicopter.transform.position, this.origPosition.transform.position, UnityEngine.Time.deltaTime * this.speed);

        UnityEngine.Vector3 position = this.transform.position;
        position.y = this.helicopter.transform.position.y;
        this.transform.position = position;
        position = this.transform.position;
        position.x = this.helicopter.transform.position.x;
        this.transform.position = position;
        position = this.transform.position;
        position.z = this.helicopter.transform.position.z;
        this.transform.position = position;
    }

    public virtual void Update()
    {
        this.origPosition.transform.position = this.helicopter.transform.position;
        this.gameObject.transform.position = UnityEngine.Vector3.Lerp(this.helicopter.transform.position, this.origPosition.transform.position, UnityEngine.Time.deltaTime * this.speed);

        UnityEngine.Vector3 position = this.transform.position;
        position.y = this.helicopter.transform.position.y;
        this.transform.position = position;
        position = this.transform.position;
        position.x = this.helicopter.transform.position.x;
        this.transform.position = position;
        position = this.transform.position;
        position.z = this.helicopter.transform.position.z;
        this.transform.position = position;
    }
}
