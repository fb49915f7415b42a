using System;
using UnityEngine;

[Serializable]
public partial class layerCullDistances : MonoBehaviour
{
    public virtual void Start()
    {
        // One slot per Unity layer, 0 to 31.
        // Assigning replaces the camera's whole set, so all four layers go into one array.
        float[] distances = new float[32];
        // A zero slot keeps the camera's far clip for that layer, and a nonzero slot culls the
        // layer beyond 500 units.
        distances[24] = 500;
        distances[29] = 500;
        distances[30] = 500;
        distances[31] = 500;
        camera.layerCullDistances = distances;
    }
}
