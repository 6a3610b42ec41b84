/*
 * Runs the player's own hit box and counts down the shared combo timer. While LB is 0 or less the
 * collider stays on, so enemy bullets and enemies raise score, combo, timegage and hpspeed; while
 * LB is above 0 the collider is off. With the adapter flag set, it also turns hpspeed into
 * timegage over time and doubles combo once each time hpspeed climbs to 1.
 */
using UnityEngine;

public class kasasys : MonoBehaviour {
    public GameObject breaking;
    public GameObject metal_b;
    public GameObject metal_s;
    public GameObject metal_g;
    public GameObject eneball;
    Collider2D c2D = null;
    float coinvol;
    int ene;
    itemAct iAct;
    // Stops combo from doubling on every frame while the gauge stays full.
    bool seter = true;
    // Use this for initialization
    void Start ()
    {
        c2D = GetComponent <Collider2D> ();
        c2D.enabled = true;
    }
    // Update is called once per frame
    void Update ()
    {
        //system
        if(allstatics.ctime <= 0)
        {
            allstatics.ctime = 0;
            // combo is cleared once the 5-second timer that each hit sets has run out.
            allstatics.combo = 0;
        }
        else if(allstatics.ctime > 0)
        {
            allstatics.ctime -= Time.deltaTime;
        }

        //reaction
        if(allstatics.LB <= 0)
        {
            c2D.enabled = true;
            if(allstatics.adapter && allstatics.hpspeed>0)
            {
                // Per second this adds 2.5 to timegage and takes 0.05 from hpspeed, stopping once
                // hpspeed reaches 0.
                allstatics.timegage += 2.5f*Time.deltaTime;
                allstatics.hpspeed -= 0.05f * Time.deltaTime;
            }
        }
        else
        {
            c2D.enabled = false;
        }

        if (coinvol >= 12)
        {
            coinvol = 12;
        }
        else
        {
            coinvol = Mathf.Floor(allstatics.combo * 0.1f);
        }
        // When hpspeed reaches 1, combo doubles once; it can double again only after hpspeed has
        // fallen below 1.
        if(allstatics.hpspeed >= 1 && seter)
        {
            for(int i = 1; i <= 1; i++)
        {
            allstatics.combo *= 2;
        }
        }
        seter = allstatics.hpspeed < 1;
    }
    // 他の当たり判定オブジェクトに接触したときのイベント
    void OnTriggerEnter2D (Collider2D c)
    {
        if (c.gameObject.tag == "enemybullet") 
        {
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
            ObjectPool.instance.GetGameObject (breaking, c.transform.position, transform.rotation);

            allstatics.timegage += 0.1f * allstatics.LBefic + 0.1f * Mathf.Round(allstatics.combo * 0.1f);
            allstatics.combo += 0.1f;
            allstatics.ctime = 5f;
            allstatics.hpspeed += 0.01f + 0.01f * Mathf.Round(allstatics.combo * 0.03f);
        }
        if (c.gameObject.tag == "enemy")
        {
            // The order matters here: score reads combo before the increment, while timegage and
            // hpspeed read it after. For example, combo 39 becomes 40, so hpspeed gains 0.05 +
            // 0.05*round(1.2) = 0.1.
            allstatics.score += 100f + 100f * (allstatics.combo * (1 + allstatics.LB))*0.1f;
            allstatics.combo++;
            allstatics.timegage += 1f * allstatics.LBefic + 1f * Mathf.Round(allstatics.combo * 0.1f);
            allstatics.ctime = 5f;
            allstatics.hpspeed += 0.05f + 0.05f * Mathf.Round(allstatics.combo * 0.03f);
        }
    }
}
