/*
 * On wake it clears the shared crash flag and shows the renderer, and while in the cockpit it
 * counters the player's roll each frame.
 */
using System;
using UnityEngine;

[Serializable]
public partial class ladder_rotation : MonoBehaviour
{
    public GameObject player;
    public bool night = false;
    public virtual void Awake()
    {
        helicopter_script.crashedHelicopter = false;
        renderer.enabled = true;
    }

    public virtual void Update()
    {
        if (Flir_script.inCockpit == true)
        {
            // A player roll of 10 degrees gives this object a roll of -10.
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, -player.transform.eulerAngles.z);
        }
    }
}
