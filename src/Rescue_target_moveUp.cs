/// <summary>
/// During a rescue, pulls this object toward two links of the chain and shows vojak only when the
/// speed reading is low. Outside a rescue, and once rescued is set, vojak is hidden.
/// </summary>
[System.Serializable]
public class Rescue_target_moveUp : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform[] chain;
    public UnityEngine.GameObject vojak;
    
    public virtual void Start()
    {
        this.vojak.active = false;
    }
    
    public virtual void Update()
    {
        if (Rescue_trigger.rescuing == true)
        {
            // vojak is shown when rychlostInt / 2.532 is below 15. A reading of 30 gives about
            // 11.8, so vojak is shown; 40 gives about 15.8, so it is hidden.
            if (!(Dashboard_Gauges_Script.rychlostInt / 2.532f >= 15))
            {
                this.vojak.active = true;
            }
            else
            {
                this.vojak.active = false;
            }
            // Two lerps run each frame, toward chain[1] at rate deltaTime and then toward chain[4]
            // at half that rate, so chain needs at least five elements.
            this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, this.chain[1].position, UnityEngine.Time.deltaTime);
            this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, this.chain[4].position, UnityEngine.Time.deltaTime * 0.5f);
        }
        else
        {
            this.vojak.active = false;
        }
        // This check comes last, so rescued hides vojak even during a rescue.
        if (Rescue_trigger.rescued == true)
        {
            this.vojak.active = false;
        }
    }
    
    public virtual System.Collections.IEnumerator Delay()
    {
        yield return new UnityEngine.WaitForSeconds(1);
    }
}
