/*
 * Holds a button texture, a click sound and two static values shared across the scene, and Awake
 * does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public partial class location_select : MonoBehaviour
{
    public Texture2D btnTex;
    public AudioClip click;
    static public bool show = false;
    static public int location = 0;
    public virtual void Awake()
    {
    }

}
