/*
 * Drops obstacle prefabs through ObjectPool while the object climbs, with the same 0.2 s sampling,
 * rise check and enelimit-versus-limiter gate as hassei. Nothing spawns below y 700 or between 900
 * and 1200. Above that, each band rolls an integer from 1 to 99, and many rolls spawn nothing.
 * Update keeps limiter and highp current, and each spawn method sets waitmin and waitmax, rolls a
 * whole-unit offset and waittime, then asks the pool for one or more objects 0.5 above the
 * spawner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class hassei_jyamer : MonoBehaviour
{
    public GameObject gareki;
    public GameObject bakudan;
    public GameObject toge;
    /// <summary>
    /// highp is 0.20 up to takasa 500 and 0.15 in every band above it; because each test is
    /// inclusive and earlier branches win, 500 itself gets 0.20.
    /// </summary>
    float highp;
    /// <summary>
    /// The int overload of Random.Range(-2, 2) excludes 2, so poposi is always -2, -1, 0 or 1.
    /// </summary>
    float poposi;
    /// <summary>
    /// A cycle that spawns nothing does not touch waittime, so its pause repeats the last spawn's
    /// value, or 0 before the first spawn.
    /// </summary>
    float waittime;
    public float waitmin;
    public float waitmax;
    public Vector2 campast;
    public float dore;
    /// <summary>
    /// The integer roll, 1 to 99, made in each cycle that reaches a band with a table.
    /// </summary>
    public int jyamar;
    int uni;
    private float limiter;
    public GameObject cam;

    void Start()
    {
        StartCoroutine("Hassei");
    }

    void Update()
    {
        // Same rule as hassei: once limiter reaches 10 it stays there. With LB at 1, y 500 gives
        // floor(5) + 3 = 8.
        if (limiter >= 10)
        {
            limiter = 10;
        }
        else if (allstatics.LB >= 1)
        {
            limiter = Mathf.Floor(transform.position.y * 0.01f) + 3f;
        }
        if (allstatics.takasa <= 500)
        {
            highp = 0.20f;
        }
        else if (allstatics.takasa >= 500 && allstatics.takasa <= 1000)
        {
            highp = 0.15f;
        }
        else if (allstatics.takasa >= 1000 && allstatics.takasa <= 1200)
        {
            highp = 0.15f;
        }
        else if (allstatics.takasa >= 1200 && allstatics.takasa <= 1500)
        {
            highp = 0.15f;
        }
        else if (allstatics.takasa >= 1500 && allstatics.takasa <= 2000)
        {
            highp = 0.15f;
        }
        else if (allstatics.takasa >= 2000 && allstatics.takasa <= 2500)
        {
            highp = 0.15f;
        }
        else if (allstatics.takasa >= 2500 && allstatics.takasa <= 3100)
        {
            highp = 0.15f;
        }
        else if (allstatics.takasa >= 3100)
        {
            highp = 0.15f;
        }
    }

    IEnumerator Hassei()
    {
        while (true)
        {
            campast = transform.position;
            yield return new WaitForSeconds(0.2f);
            if (campast.y < transform.position.y)
            {
                if (allstatics.enelimit <= limiter)
                {
                    // The bands are bounded on both sides and never overlap, so at most one table
                    // runs per cycle.
                    if (transform.position.y >= 700)
                    {
                        if (transform.position.y < 900)
                        {
                            // The int overload excludes 100, so jyamar is 1–99 and a roll of 10 or
                            // less gives a 10-in-99 chance of one Toge.
                            jyamar = Random.Range(1, 100);
                            if (jyamar <= 10)
                            {
                                Toge();
                            }
                        }
                    }
                    if (transform.position.y >= 900)
                    {
                        if (transform.position.y < 1200)
                        {
                            //ジャマーなし架
                        }
                    }
                    if (transform.position.y >= 1200)
                    {
                        if (transform.position.y < 1500)
                        {
                            // A 20-in-99 chance of one Bakudan; every other roll spawns nothing.
                            jyamar = Random.Range(1, 100);
                            if (jyamar <= 20)
                            {
                                Bakudan();
                            }
                        }
                    }
                    if (transform.position.y >= 1500)
                    {
                        if (transform.position.y < 2000)
                        {
                            jyamar = Random.Range(1, 100);
                            // Rolls 1–30 give one bomb and 31–40 give two, each with its own
                            // offset, so the two may share a spot; rolls 41–99 give nothing.
                            if (jyamar <= 30)
                            {
                                Bakudan();
                            }
                            else if (jyamar > 30 && jyamar <= 40)
                            {
                                Bakudan();
                                Bakudan();
                            }
                        }
                    }
                    if (transform.position.y >= 2000)
                    {
                        if (transform.position.y < 2500)
                        {
                            jyamar = Random.Range(1, 100);
                            if (jyamar <= 10)
                            {
                                Bakudan();
                            }
                            else if (jyamar > 10 && jyamar <= 20)
                            {
                                Gareki();
                            }
                        }
                    }
                    if (transform.position.y >= 2500)
                    {
                        if (transform.position.y < 2800)
                        {
                            // Toge twice gives two spikes, each with an independently rolled
                            // offset.
                            jyamar = Random.Range(1, 100);
                            if (jyamar <= 10)
                            {
                                Bakudan();
                            }
                            else if (jyamar > 10 && jyamar <= 20)
                            {
                                Gareki();
                            }
                            else if (jyamar > 20 && jyamar <= 30)
                            {
                                Toge();
                                Toge();
                            }
                        }
                    }
                    if (transform.position.y >= 2800)
                    {
                        if (transform.position.y < 3100)
                        {
                            jyamar = Random.Range(1, 100);
                            if (jyamar <= 10)
                            {
                                Bakudan();
                            }
                            else if (jyamar > 10 && jyamar <= 20)
                            {
                                Gareki();
                            }
                            else if (jyamar > 20 && jyamar <= 30)
                            {
                                // Toge3 places three spikes in a column or a row from one shared
                                // offset.
                                Toge3();
                            }
                        }
                    }
                    if (transform.position.y >= 3100)
                    {
                        if (transform.position.y < 3500)
                        {
                            jyamar = Random.Range(1, 100);
                            if (jyamar <= 10)
                            {
                                Bakudan();
                            }
                            else if (jyamar > 10 && jyamar <= 20)
                            {
                                // From 3100 the tables drop Gareki and use only Bakudan and Toge3.
                                Toge3();
                            }
                        }
                    }
                    if (transform.position.y >= 3500)
                    {
                        if (transform.position.y < 3800)
                        {
                            jyamar = Random.Range(1, 100);
                            if (jyamar <= 15)
                            {
                                Bakudan();
                            }
                            else if (jyamar > 15 && jyamar <= 35)
                            {
                                Toge3();
                            }
                        }
                    }
                    if (transform.position.y >= 3800)
                    {
                        if (transform.position.y < 4200)
                        {
                            jyamar = Random.Range(1, 100);
                            if (jyamar <= 15)
                            {
                                Bakudan();
                            }
                            else if (jyamar > 15 && jyamar <= 35)
                            {
                                Toge3();
                            }
                        }
                    }
                    // The top band is open-ended: a 15-in-99 chance of one bomb, and a 25-in-99
                    // chance of two Toge3 groups, up to six spikes.
                    if (transform.position.y >= 4200)
                    {
                        jyamar = Random.Range(1, 100);
                        if (jyamar <= 15)
                        {
                            Bakudan();
                        }
                        else if (jyamar > 15 && jyamar <= 40)
                        {
                            Toge3();
                            Toge3();
                        }
                    }
                    // waittime is used only while LB is 0 or less; otherwise the next sample
                    // starts after 0.1 s.
                    if (allstatics.LB <= 0)
                    {
                        yield return new WaitForSeconds(waittime);
                    }
                    else
                    {
                        yield return new WaitForSeconds(0.1f);
                    }
                }
                else
                {
                    yield return new WaitForSeconds(0.1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
    /// <summary>
    /// The offset uses the int overload (-2 to 1) while waittime uses the float overload. For
    /// example, 0.6–1.2 with highp 0.15 gives 0.45–1.05 s.
    /// </summary>
    void PosiAndWaittime()//位置と時間調整
    {
        poposi = Random.Range(-2, 2);
        waittime = Random.Range(waitmin - highp, waitmax - highp);
    }

    void Gareki()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        poposi = Random.Range(-2, 2);
        PosiAndWaittime();
        // Each obstacle spawns 0.5 above the spawner at its rolled offset.
        ObjectPool.instance.GetGameObject(gareki,transform.position+new Vector3(poposi,0.5f),transform.rotation);
    }
    void Bakudan()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        poposi = Random.Range(-2, 2);
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(bakudan, transform.position + new Vector3(poposi, 0.5f), transform.rotation);
    }
    /// <summary>
    /// a is 1 or 2 because the int overload excludes 3. A value of 1 stacks three bombs at y 0.5,
    /// 1.5 and 2.5 above the spawner; 2 lays them in a row at x poposi, poposi + 1 and poposi + 2.
    /// </summary>
    void Bakudan3()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        poposi = Random.Range(-2, 2);
        int a = Random.Range(1, 3);
        PosiAndWaittime();
        if (a == 1)
        {
            for (int i = 0; i <= 2; i++)
            {
                ObjectPool.instance.GetGameObject(bakudan, transform.position + new Vector3(poposi, 0.5f + i * 1), transform.rotation);
            }
        }
        else if (a == 2)
        {
            for (int i = 0; i <= 2; i++)
            {
                ObjectPool.instance.GetGameObject(bakudan, transform.position + new Vector3(poposi + i * 1, 0.5f), transform.rotation);
            }
        }
    }
    void Toge()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        poposi = Random.Range(-2, 2);
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(toge,transform.position+new Vector3(poposi,0.5f),transform.rotation);
    }
    /// <summary>
    /// Same layouts as Bakudan3, with spikes: for poposi 1 and a of 2, the spikes land at x +1, +2
    /// and +3.
    /// </summary>
    void Toge3()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        poposi = Random.Range(-2, 2);
        int a = Random.Range(1, 3);
        PosiAndWaittime();
        if (a == 1)
        {
            for (int i = 0; i <= 2; i++)
            {
                ObjectPool.instance.GetGameObject(toge, transform.position + new Vector3(poposi, 0.5f + i * 1), transform.rotation);
            }
        }
        else if (a == 2)
        {
            for (int i = 0; i <= 2; i++)
            {
                ObjectPool.instance.GetGameObject(toge, transform.position + new Vector3(poposi+i*1, 0.5f), transform.rotation);
            }
        }
    }
    /// <summary>
    /// Four pieces instead of three, since i runs from 0 to 3; a column reaches 3.5 above the
    /// spawner and a row spans four units.
    /// </summary>
    void Toge4()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        poposi = Random.Range(-2, 2);
        int a = Random.Range(1, 3);
        PosiAndWaittime();
        if (a == 1)
        {
            for (int i = 0; i <= 3; i++)
            {
                ObjectPool.instance.GetGameObject(toge, transform.position + new Vector3(poposi, 0.5f + i * 1), transform.rotation);
            }
        }
        else if (a == 2)
        {
            for (int i = 0; i <= 3; i++)
            {
                ObjectPool.instance.GetGameObject(toge, transform.position + new Vector3(poposi+i*1, 0.5f), transform.rotation);
            }
        }
    }
}
