/*
 * Trigger volume that sets the static inRadius read by machine_gun_2. Entry by the player or the
 * wingman sets it, but only the player's exit clears it.
 */
using System;
using UnityEngine;

[Serializable]
public partial class machine_gun_radius_2 : MonoBehaviour
{
    static public bool inRadius = false;
    public GameObject player;
    public GameObject wingman;

    public virtual void Awake()
    {
        // A static keeps its value across scene loads, so it is reset here.
        inRadius = false;
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == player || other.gameObject == wingman)
        {
                inRadius = true;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {

        if (other.gameObject == player)
        {
                inRadius = false;
        }
    }
}
