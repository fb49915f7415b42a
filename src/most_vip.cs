/*
 * Checks ten enemies each frame until all are down, then latches splneno, marks waypoint 3 reached
 * and sets the waypoint number to 4.
 */
using System;
using UnityEngine;

[Serializable]
public partial class most_vip : MonoBehaviour
{


    public GameObject[] enemy;
    static public bool splneno = false;

    public virtual void Start()
    {
        splneno = false;
    }

    public virtual void Update()
    {
        if (splneno == false)
        {
            // The first six must be null, which for Unity objects also covers destroyed ones,
            // while the last four need only have lost their Rigidbody.
            if (enemy[0] == null && enemy[1] == null && enemy[2] == null && enemy[3] == null && enemy[4] == null && enemy[5] == null && !enemy[6].rigidbody && !enemy[7].rigidbody && !enemy[8].rigidbody && !enemy[9].rigidbody)
            {
                splneno = true;
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;
            }
            else
            {
                splneno = false;
            }
        }
    }
}
