/*
 * Keeps a pooled object on the Player-tagged object and returns it to the pool once the shared LB
 * value drops and the gauges run out. While it is active, it destroys enemy bullets and scores
 * enemy hits, raising the shared timegage, combo, combo timer and score in allstatics. It also
 * counts down the combo timer, the same way kasasys does, and spawns metal pickups on enemy hits,
 * counted from combo and chosen by takasa.
 */
using UnityEngine;

public class LBbaria : MonoBehaviour {
    public GameObject kasako;
    public GameObject breaking;
    public GameObject metal_b;
    public GameObject metal_s;
    public GameObject metal_g;
    public GameObject limiter;
    float coinvol;
    // Use this for initialization
    void Start () {
		
	}
    /// <summary>
    /// Found by tag on every enable, so an object tagged Player must exist before this one is taken
    /// from the pool, or Update has nothing to follow.
    /// </summary>
    void OnEnable ()
    {
        kasako = GameObject.FindWithTag("Player");
    }
	// Update is called once per frame
	void Update () 
	{
        //position
        transform.position = kasako.transform.position;

        //timer
        if(allstatics.LB >= 1)
        {
        }
        else if(allstatics.LB <= 0 || allstatics.hpspeed <= 0 ||  allstatics.timegage <= 0)
        {
            
            // This is reached only while LB is below 1. At 0 or less the object always leaves;
            // between 0 and 1 it leaves only if hpspeed or timegage is at or below 0.
            ObjectPool.instance.ReleaseGameObject (gameObject);
        }

        //system
        if(allstatics.ctime <= 0)
        {
            allstatics.ctime = 0;
            allstatics.combo = 0;
        }
        else if(allstatics.ctime > 0)
        {
            allstatics.ctime -= Time.deltaTime;
        }
        // coinvol follows floor(combo/10) until it reaches 12, and nothing here resets it, so
        // after that it stays at 12. For example, combo 25 gives 2.
        if(coinvol >= 12)
        {
            coinvol = 12;
        }
        else
        {
            coinvol = Mathf.Floor(allstatics.combo * 0.1f);
        }
    }
    void OnTriggerEnter2D (Collider2D c)
    {
        // 衝突したオブジェクトが
        if (c.gameObject.tag == "enemybullet") 
        {
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
            ObjectPool.instance.GetGameObject (breaking, c.transform.position, transform.rotation);

            allstatics.timegage += 0.1f * allstatics.LBefic + 0.1f * Mathf.Round(allstatics.combo * 0.1f);
            allstatics.combo += 0.2f;
            allstatics.ctime = 5f;
        }
        if (c.gameObject.tag == "enemy") 
        {
            // Score reads combo before this hit adds 1. With combo 10 and LB 1, the gain is 100 +
            // 100*10*2*0.1 = 300.
            allstatics.score += 100f + 100f * (allstatics.combo * (1 + allstatics.LB))*0.1f;
            allstatics.timegage += 1f * allstatics.LBefic + 1f * Mathf.Round(allstatics.combo * 0.1f);
            allstatics.combo += 1;
            allstatics.ctime = 5f;

            if(allstatics.takasa <= 1800)
            {
                // Each kill spawns coinvol+3 coins, so combo 25 (coinvol 2) spawns 5. takasa picks
                // the prefab: up to 1800, up to 2800, or above 2800.
                for(int i = 1; i <= coinvol+3; i++)
                {
                ObjectPool.instance.GetGameObject (metal_b, c.transform.position, transform.rotation);
                }
            }
            else if(allstatics.takasa > 1800 && allstatics.takasa <= 2800)
            {
                for(int i = 1; i <= coinvol+3; i++)
                {
                ObjectPool.instance.GetGameObject (metal_s, c.transform.position, transform.rotation);
                }
            }
            else if(allstatics.takasa > 2800)
            {
                for(int i = 1; i <= coinvol+3; i++)
                {
                ObjectPool.instance.GetGameObject (metal_g, c.transform.position, transform.rotation);
                }
            }
        }
    }
}
