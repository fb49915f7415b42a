/*
 * Watches for conditions that fail the current mission and then shows a failure banner. Update
 * checks a mission-specific condition for missions 2 to 5 only, and only while the static
 * missionFailed flag is false. It raises that flag and starts Delay once. Delay and Fade follow
 * the same timeline as the completion banner. A click on the shown banner stores the freeflight
 * preference and loads the menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mission_failed : MonoBehaviour
{
    public Texture2D GUI_missionFailed;
    [System.NonSerialized]
    public static bool missionFailed;
    public bool showGUI;
    public GameObject target;
    public void Awake()
    {
        useGUILayout = false;
        guiTexture.enabled = false;
        // Cleared on each scene load because the static value would otherwise survive from an
        // earlier failure and disable every check below.
        Mission_failed.missionFailed = false;
        showGUI = false;
    }

    public void Update()
    {
        if (showGUI == true && Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
        {
            Mission_failed.missionFailed = true;
            if (GUI_guit.mission_GO != null)
            {
                PlayerPrefs.SetInt("freeflight", 0);
            }
            else
            {
                PlayerPrefs.SetInt("freeflight", 1);
            }
            if (Resolution_script.lowRes == true)
            {
                Application.LoadLevel("temp_scene_menu");
            }
            else
            {
                Application.LoadLevel("temp_scene_menu");
            }
        }
        if (Mission_failed.missionFailed != true)
        {
            if (target_waypoint.missionNr == 2)
            {
                // Mission 2 fails when trigger_landing_vip.splneno is still false and the target's
                // renderer has been switched off. target must be assigned here, since its renderer
                // is read directly.
                if (trigger_landing_vip.splneno == false)
                {
                    if (!target.renderer.enabled)
                    {
                        Mission_failed.missionFailed = true;
                        this.StartCoroutine(Delay());
                    }
                }
            }
            if (target_waypoint.missionNr == 3)
            {
                // Missions 3 and 4 fail once the target object is destroyed, because Unity's
                // overloaded equality reports a destroyed object as null.
                if (this.target == null)
                {
                    Mission_failed.missionFailed = true;
                    this.StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 4)
            {
                if (this.target == null)
                {
                    Mission_failed.missionFailed = true;
                    this.StartCoroutine(Delay());
                }
            }
            if (target_waypoint.missionNr == 5)
            {
                // Mission 5 relies on the friendly_fire flag raised by Mission_failed_targets.
                if (Mission_failed_targets.friendly_fire == true)
                {
                    Mission_failed.missionFailed = true;
                    this.StartCoroutine(Delay());
                }
            }
        }
    }

    public IEnumerator Delay()
    {
        yield return new WaitForSeconds(2);
        audio.Play();
        guiTexture.enabled = true;
        guiTexture.texture = GUI_missionFailed;
        showGUI = true;
        yield return StartCoroutine(Fade(1f, 0f, 2f));
        yield return null;
        yield return new WaitForSeconds(7);
        guiTexture.enabled = false;
        showGUI = false;
        // Writes mission_complete 0 after the banner hides, the same key the completion banner
        // resets.
        PlayerPrefs.SetInt("mission_complete", 0);
        yield return null;
    }

    public IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        float speed = 0.25f / duration;
        float t = 0;
        while (t < 1f)
        {
            float alpha = Mathf.Lerp(startLevel, endLevel, t);
            Color guiTextureColor = guiTexture.color;
            guiTextureColor.a = alpha;
            guiTexture.color = guiTextureColor;
            yield return null;
            t += Time.deltaTime * speed;
        }
    }
  
}
