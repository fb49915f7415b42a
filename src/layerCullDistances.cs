using System;
using UnityEngine;

[Serializable]
public partial class layerCullDistances : MonoBehaviour
{
    public virtual void Start()
    {
        // One slot per Unity layer, 0 to 31.
        // Each assignment replaces the camera's whole set, so the four names share one array.
        float[] distances = new float[32];
        float[] distances1 = distances;
        float[] distances2 = distances;
        float[] distances3 = distances;
        // A zero slot keeps the camera's far clip for that layer, and a nonzero slot culls the
        // layer beyond 500 units.
        distances[24] = 500;
        distances1[29] = 500;
        distances2[30] = 500;
        distances3[31] = 500;
        camera.layerCullDistances = distances;
        camera.layerCullDistances = distances1;
        camera.layerCullDistances = distances2;
        camera.layerCullDistances = distances3;
    }
}
