/*
 * Aims a launcher at the nearest Player-tagged object and fires rockets at it. While
 * rpg_radius.inRadius is true and the helicopter has not crashed, Update rescans the tagged
 * objects each frame, publishes the nearest one in the static rocket_target, slerps toward it and
 * calls Shoot. Shoot spawns one rocketPrefab at the child named spawnPoint and raises the static
 * fired flag, which Delay lowers 30 seconds later. Because fired is static, every rpg_rotation
 * instance shares that single cooldown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rpg_rotation : MonoBehaviour
{
    public float damp;
    public Transform rocketPrefab;
    static public bool fired; //переменная, контролирующая единовременный запуск ракет
    static public Transform rocket_target; //выбираемая цель
    public GameObject[] mytargets;
    public int curtarget = 0; //выбираемая цель
    public int savedTime;
	
	


    public rpg_rotation()
    {
        damp = 1;
    }

    public virtual void Awake()
    {
        mytargets = GameObject.FindGameObjectsWithTag("Player"); // запись всех объектов с тегом Player для возможности выбора
        rpg_radius.inRadius = false;
		
		// Resets statics left over from a previous scene, so the launcher starts idle and the
		// helicopter starts uncrashed.
		helicopter_script.crashedHelicopter = false;
        fired = false;
    }

    public virtual void Update()
    {
		
        if (rpg_radius.inRadius == true)
        {
            Quaternion rot;

            GameObject new_target = null;

            if (!helicopter_script.crashedHelicopter)
            {
                mytargets = GameObject.FindGameObjectsWithTag("Player"); // список возможных целей

                if (mytargets.Length > 0)
                {
                    new_target = mytargets[0];

                    float nearDistance = Vector3.Distance(transform.position, mytargets[0].transform.position);

                    for (int j = 0; j < mytargets.Length; j++)
                    {
                        float distance = Vector3.Distance(transform.position, mytargets[j].transform.position);

                        // Strict < keeps the earliest of equal distances. With distances 12, 5 and
                        // 5, the second object is chosen.
                        if (distance < nearDistance)
                        {
                            new_target = mytargets[j];
                            nearDistance = distance;
                        }
                    }
                }
            }
			
			// Set to null when the helicopter has crashed or nothing carries the tag. A null
			// target also skips the turn and the Shoot call below.
			rocket_target = new_target != null ? new_target.transform : null; // выбор ближайшей цели и присваивание ее к переменной				

            if (rocket_target)
            {
                rot = Quaternion.LookRotation(rocket_target.position - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * damp);
                Shoot();
            }


        }
    }

    public virtual IEnumerator Delay()
    {

        if (fired == true)
        {
            yield return new WaitForSeconds(30);
            fired = false;
        }

        yield return 0;
    }

    public virtual void Shoot()
    {
        if (!fired)
        {
            Instantiate(rocketPrefab, transform.Find("spawnPoint").transform.position, transform.Find("spawnPoint").transform.rotation);
			
            incoming_missile.showNote = true;
			fired = true;
            
            StartCoroutine(Delay());
        }
    }
}
