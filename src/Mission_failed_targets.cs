/*
 * Raises the shared friendly_fire flag, which Mission_failed reads for mission 5. It fires when
 * any of the first seven enemy entries has no Rigidbody or entry 7 or 8 is gone. The check stops
 * once a failure is recorded. Start clears both static flags on scene load.
 */
using UnityEngine;

[System.Serializable]
public class Mission_failed_targets : MonoBehaviour
{
    public GameObject[] enemy;
    [System.NonSerialized]
    public static bool friendly_fire;
    public void Start()
    {
        Mission_failed.missionFailed = false;
        Mission_failed_targets.friendly_fire = false;
    }

    public void Update()
    {
        if (!Mission_failed.missionFailed)
        {
            // enemy needs at least nine entries, or indexing throws.
            if (!enemy[0].rigidbody || !enemy[1].rigidbody || !enemy[2].rigidbody || !enemy[3].rigidbody || !enemy[4].rigidbody || !enemy[5].rigidbody || !enemy[6].rigidbody || !enemy[7] || !enemy[8])
            {
                Mission_failed_targets.friendly_fire = true;
            }
        }
    }
  
}
