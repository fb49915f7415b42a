/*
 * Watches five enemies and latches splneno to true once none of them has a Rigidbody, after which
 * Update stops checking; Start clears the flag.
 */
using System;
using UnityEngine;

[Serializable]
public partial class lod_vip : MonoBehaviour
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
            // The enemy array needs at least five entries, and any entries past the fifth are not
            // checked.
            if (!enemy[0].rigidbody && !enemy[1].rigidbody && !enemy[2].rigidbody && !enemy[3].rigidbody && !enemy[4].rigidbody)
            {
                splneno = true;
            }
            else
            {
                splneno = false;
            }
        }
    }
}
