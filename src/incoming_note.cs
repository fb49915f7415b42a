/*
 * Shows the assigned texture as soon as the object wakes, then destroys the object after timeOut
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
public partial class incoming_note : MonoBehaviour
{
    public Texture2D incoming_tex;
    public bool detachChildren = false;
    public float timeOut = 15f;
    public virtual void Awake()
    {
        guiTexture.texture = incoming_tex;
        guiTexture.enabled = true;
        Invoke("DestroyNow", timeOut);
    }

    public virtual void DestroyNow()
    {
        if (gameObject)
        {
            // Detaching first lets the children outlive the destroyed object.
            if (detachChildren)
                transform.DetachChildren();
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
