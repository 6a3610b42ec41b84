/*
 * Spawns pooled enemy prefabs above the scene while the object carrying this script keeps rising.
 * The Hassei coroutine, started in Start, samples the position every 0.2 s. It picks a prefab from
 * a height band and a random roll only when the height grew and allstatics.enelimit is at most
 * limiter. Update keeps limiter and highp current, and highp shortens the random pause that each
 * spawn method computes through PosiAndWaittime. Every spawn method writes waitmin and waitmax
 * first, so the last one called in a cycle decides the next pause, and that pause is used only
 * while allstatics.LB is 0 or less.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The prefab fields below are only handed to ObjectPool.instance.GetGameObject together with a
/// position and this transform's rotation; the class never keeps the objects it gets back.
/// </summary>
public class hassei : MonoBehaviour
{
	public GameObject akikan;
    public GameObject tekkotsu;
    public GameObject talet;
    public GameObject cutalet;
    public GameObject oldtalet;
    public GameObject goldtalet;
    public GameObject guntalet;
    public GameObject tritalet;
    public GameObject ancient;
    public GameObject winder;
    public GameObject cristalmikan;
    public GameObject folesttalet;
    public GameObject airtalet;
    public GameObject eiseitalet;
    public GameObject factsys;
    public GameObject originmikan;
    public GameObject holebug;
    public GameObject moondif;
    public GameObject moontalet;
    public GameObject lazorkun;
    public GameObject twintalet;
    public GameObject ringtalet;
    public GameObject wayman;
    public GameObject firetalet;
    public GameObject eyetalet;
    public GameObject kyusyutalet;
    public GameObject gareki;
    public GameObject bakudan;
    public GameObject toge;
    public GameObject units;
    public GameObject units_ue;
    public GameObject units_yoko;
    public GameObject units_takara;
    public GameObject units_nashi;
    /// <summary>
    /// Seconds subtracted from both ends of the pause range, so a larger highp means shorter
    /// pauses; Update resets it every frame from allstatics.takasa, not from this transform's
    /// height.
    /// </summary>
    float highp;
    /// <summary>
    /// Horizontal offset rolled by PosiAndWaittime with the float overload, anywhere in [-3, 3],
    /// and added to x for most spawns; each spawn call rolls a fresh one.
    /// </summary>
    float poposi;
    /// <summary>
    /// Pause after a spawning cycle while LB is 0 or less; it starts at 0 and changes only when a
    /// spawn method runs PosiAndWaittime.
    /// </summary>
    float waittime;
    /// <summary>
    /// Although public, both bounds are overwritten by every spawn method before PosiAndWaittime
    /// reads them, so values set in the inspector never reach waittime.
    /// </summary>
    public float waitmin;
    public float waitmax;
    /// <summary>
    /// Overwritten at the top of every loop pass; the Vector3 position converts to Vector2 and
    /// drops z, which the rise check does not need.
    /// </summary>
    public Vector2 campast;
    /// <summary>
    /// Holds the last roll of the spawn table; its upper bound depends on the height band.
    /// </summary>
    public float dore;
    public int jyamar;
    int uni;
    /// <summary>
    /// Gate for spawning, compared against allstatics.enelimit each cycle; it is private and starts
    /// at 0.
    /// </summary>
    private float limiter;
    /// <summary>
    /// Anchor for the four Units layouts that are placed relative to the camera rather than to the
    /// spawner.
    /// </summary>
    public GameObject cam;

    void Start()
    {
        // The coroutine is started by name, so the string must keep matching the method name
        // Hassei.
        StartCoroutine("Hassei");
    }

    void Update()
    {
        // Once limiter reaches 10 this branch always wins, so it stays 10 from then on. Example
        // with LB at 1: y 450 gives floor(4.5) + 3 = 7, and y 700 gives 10, which the next frame
        // pins.
        if(limiter >= 10){
            limiter = 10;
        }
        else if(allstatics.LB >= 1){
            limiter = Mathf.Floor(transform.position.y * 0.01f) + 3f;
        }
        // Boundary values fall into the lower band because each test is inclusive and earlier
        // branches win: takasa 1000 gives 0.24, not 0.23. For example, highp 0.3 turns Talet's
        // 0.6–1.0 s range into a 0.3–0.7 s pause.
        if (allstatics.takasa <= 500)
        {
            highp = 0.25f;
        }
        else if (allstatics.takasa >= 500 && allstatics.takasa <= 1000)
        {
            highp = 0.24f;
        }
        else if (allstatics.takasa >= 1000 && allstatics.takasa <= 1200)
        {
            highp = 0.23f;
        }
        else if (allstatics.takasa >= 1200 && allstatics.takasa <= 1500)
        {
            highp = 0.24f;
        }
        else if (allstatics.takasa >= 1500 && allstatics.takasa <= 2000)
        {
            highp = 0.25f;
        }
        else if (allstatics.takasa >= 2000 && allstatics.takasa <= 2500)
        {
            highp = 0.3f;
        }
        else if (allstatics.takasa >= 2500 && allstatics.takasa <= 3100)
        {
            highp = 0.32f;
        }
        else if (allstatics.takasa >= 3100)
        {
            highp = 0.34f;
        }
    }

    IEnumerator Hassei()
    {
        while (true)
        {
            // Sampling before the wait lets the comparison after it measure how far the object
            // rose during those 0.2 s.
            campast = transform.position;
            yield return new WaitForSeconds(0.2f);
            // Only upward movement spawns anything; standing still or falling skips to a 0.1 s
            // wait, so at least 0.3 s pass between checks.
            if(campast.y < transform.position.y){
                // limiter is read as it is; while it is still 0, spawning happens only when
                // enelimit is 0 or below.
                if(allstatics.enelimit <= limiter){
                    // Each band has a lower and an upper bound and no two bands overlap, so at
                    // most one table runs per cycle; below 120 there is no roll and Talet always
                    // spawns.
                    if (transform.position.y < 120)
                    {
                        Talet();
                    }
                    if (transform.position.y >= 120)
                    {
                        if(transform.position.y < 200){
                            // A float bound selects the float overload, which includes both ends:
                            // 1 to 50. Talet gets rolls 1–25 and FolestTalet 25–50, close to an
                            // even split.
                            dore = Random.Range(1, 50f);
                            if (dore <= 25)
                            {
                                Talet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                FolestTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 200)
                    {
                        if(transform.position.y < 250){
                            // Rolls 1 to 75 split into three nearly equal thirds; a roll of
                            // exactly 25 or 50 goes to the lower branch.
                            dore = Random.Range(1, 75f);
                            if (dore <= 25)
                            {
                                Talet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                FolestTalet();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                TriTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 250)
                    {
                        if(transform.position.y < 400){
                            // Same split as the band below, with OriginMikan taking the middle
                            // third in place of FolestTalet.
                            dore = Random.Range(1, 75f);
                            if (dore <= 25)
                            {
                                Talet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                OriginMikan();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                TriTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 400)
                    {
                        if(transform.position.y < 700){
                            // With LB at 0 the top quarter spawns a Talet plus a Units group; with
                            // LB at 1 or more, rolls above 99 spawn Units and the rest a Talet.
                            dore = Random.Range(1, 100f);
                            if (dore <= 25)
                            {
                                OriginMikan();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                GunTalet();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                TriTalet();
                            }
                            else if (dore > 75 && dore <= 100 && allstatics.LB <= 0)
                            {
                                // Units runs after Talet, so its 4.0–4.5 s range, minus highp,
                                // becomes the next pause.
                                Talet();
                                Units();
                            }
                            else if (dore > 75 && dore <= 99 && allstatics.LB >= 1)
                            {
                                Talet();
                            }
                            else if (dore > 99 && allstatics.LB >= 1)
                            {
                                Units();
                            }
                        }
                    }
                    if (transform.position.y >= 700)
                    {
                        if(transform.position.y < 900){
                            // Rolls 1 to 100 give four quarters, and every roll spawns exactly one
                            // object.
                            dore = Random.Range(1, 100f);
                            if (dore <= 25)
                            {
                                GunTalet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                TriTalet();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                OldTalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                AirTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 900)
                    {
                        if(transform.position.y < 1200){
                            // Rolls 1 to 120; Winder spawns only on rolls above 100, about a sixth
                            // of the range, and brings its own 0.5–1.0 s pause range.
                            dore = Random.Range(1, 120f);
                            if (dore <= 25)
                            {
                                AncientTalet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                FactSys();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                OldTalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                AirTalet();
                            }
                            else if (dore > 100 && dore <= 120)
                            {
                                Winder();
                            }
                        }
                    }
                    if (transform.position.y >= 1200)
                    {
                        if(transform.position.y < 1500){
                            // Rolls 1 to 125. The fifth branch tests above 75, but the branch
                            // before it already takes 75–100, so it fires only on rolls above 100.
                            // All bands from here up share this layout.
                            dore = Random.Range(1, 125f);
                            if (dore <= 25)
                            {
                                GunTalet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                TriTalet();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                GoldTalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                AirTalet();
                            }
                            else if (dore > 75 && dore <= 125)
                            {
                                // Reached only for rolls from 100 to 125, as in every band that
                                // uses this five-way table.
                                FactSys();
                            }
                        }
                    }
                    if (transform.position.y >= 1500)
                    {
                        if(transform.position.y < 2000){
                            dore = Random.Range(1, 125f);
                            if (dore <= 25)
                            {
                                TwinTalet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                TriTalet();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                GoldTalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                AirTalet();
                            }
                            else if (dore > 75 && dore <= 125)
                            {
                                RingTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 2000)
                    {
                        if(transform.position.y < 2500){
                            dore = Random.Range(1, 125f);
                            if (dore <= 25)
                            {
                                CuTalet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                TriTalet();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                GoldTalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                AirTalet();
                            }
                            else if (dore > 75 && dore <= 125)
                            {
                                EiseiTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 2500)
                    {
                        if(transform.position.y < 2800){
                            dore = Random.Range(1, 125f);
                            if (dore <= 25)
                            {
                                // Two spawns in one cycle: each call rolls its own x offset, and
                                // Talet, called last, sets the pause from its narrower 0.6–1.0 s
                                // range.
                                CuTalet(); Talet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                TriTalet();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                GoldTalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                Lazorkun();
                            }
                            else if (dore > 75 && dore <= 125)
                            {
                                EiseiTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 2800)
                    {
                        if(transform.position.y < 3100){
                            dore = Random.Range(1, 125f);
                            if (dore <= 25)
                            {
                                CuTalet(); Talet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                MoonDif();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                MoonTalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                Lazorkun();
                            }
                            else if (dore > 75 && dore <= 125)
                            {
                                EiseiTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 3100)
                    {
                        if(transform.position.y < 3500){
                            dore = Random.Range(1, 125f);
                            if (dore <= 25)
                            {
                                // GunTalet runs second, so its 0.6–1.2 s range decides the pause
                                // after this pair.
                                CuTalet(); GunTalet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                MoonDif();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                MoonTalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                TwinTalet();
                            }
                            else if (dore > 75 && dore <= 125)
                            {
                                EiseiTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 3500)
                    {
                        if(transform.position.y < 3800){
                            dore = Random.Range(1, 125f);
                            if (dore <= 25)
                            {
                                CuTalet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                Wayman();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                // The 50–75 slot of this band and of the two above it is Eyetalet.
                                Eyetalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                GoldTalet();
                            }
                            else if (dore > 75 && dore <= 125)
                            {
                                EiseiTalet();
                            }
                        }
                    }
                    if (transform.position.y >= 3800)
                    {
                        if(transform.position.y < 4200){
                            dore = Random.Range(1, 125f);
                            if (dore <= 25)
                            {
                                Firetalet();
                            }
                            else if (dore > 25 && dore <= 50)
                            {
                                Wayman();
                            }
                            else if (dore > 50 && dore <= 75)
                            {
                                Eyetalet();
                            }
                            else if (dore > 75 && dore <= 100)
                            {
                                GoldTalet();
                            }
                            else if (dore > 75 && dore <= 125)
                            {
                                Kyusyutalet();
                            }
                        }
                    }
                    // This is the only band with no upper bound, so its table repeats for any
                    // height of 4200 or more.
                    if (transform.position.y >= 4200)
                    {
                        dore = Random.Range(1, 125f);
                        if (dore <= 25)
                        {
                            Firetalet();
                        }
                        else if (dore > 25 && dore <= 50)
                        {
                            Wayman();
                        }
                        else if (dore > 50 && dore <= 75)
                        {
                            Eyetalet();
                        }
                        else if (dore > 75 && dore <= 100)
                        {
                            // Both calls use 0.6–1.2 s, so the order changes only which roll of
                            // waittime is kept, not its range.
                            Lazorkun(); CuTalet();
                        }
                        else if (dore > 75 && dore <= 125)
                        {
                            Kyusyutalet();
                        }
                    }
                    // waittime is used only while LB is 0 or less; with LB at 1 or more the loop
                    // samples again after 0.1 s whatever spawned.
                    if (allstatics.LB <= 0)
                    {
                        yield return new WaitForSeconds(waittime);
                    }
                    else
                    {
                        yield return new WaitForSeconds(0.1f);
                    }
                }
                else{
                    // enelimit is above limiter, so the loop polls again shortly without spawning.
                    yield return new WaitForSeconds(0.1f);
                }
            }
            else{
                // No rise during the 0.2 s sample: short wait, then a new sample.
                yield return new WaitForSeconds(0.1f);
            }
        }
    }
    /// <summary>
    /// This must run after waitmin and waitmax are set, since it reads them. Both rolls use the
    /// float overload: poposi falls in [-3, 3] and waittime in [waitmin − highp, waitmax − highp];
    /// for example, 0.6–1.2 with highp 0.25 gives 0.35–0.95 s.
    /// </summary>
    void PosiAndWaittime()//位置と時間調整
    {
        poposi = Random.Range(-3f, 3f);
        waittime = Random.Range(waitmin - highp, waitmax - highp);
    }

    /// <summary>
    /// Talet uses a 0.6–1.0 s range; the object appears at the spawner's height with a random x
    /// offset and the spawner's rotation.
    /// </summary>
    void Talet()
    {
        waitmin = 0.6f;
        waitmax = 1.0f;
        PosiAndWaittime();
        // Vector3 with two arguments leaves z at 0, so the offset moves only x.
        ObjectPool.instance.GetGameObject(talet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }
    /// <summary>
    /// The spawn methods below follow the same three steps with a 0.6–1.2 s range unless their own
    /// values differ.
    /// </summary>
    void FolestTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(folesttalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }
    void CristalMikan()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(cristalmikan, transform.position + new Vector3(poposi, 0), transform.rotation);
    }
    void OriginMikan()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(originmikan, transform.position + new Vector3(poposi, 0), transform.rotation);
    }
    void AirTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(airtalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }
    void GunTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(guntalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void CuTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(cutalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void OldTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(oldtalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void GoldTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(goldtalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void TriTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(tritalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void AncientTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(ancient, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    /// <summary>
    /// Winder uses a 0.5–1.0 s range, so its pause can be the shortest of all the single spawns.
    /// </summary>
    void Winder()
    {
        waitmin = 0.5f;
        waitmax = 1.0f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(winder, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void EiseiTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(eiseitalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void TwinTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(twintalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void RingTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(ringtalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void FactSys()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(factsys, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    /// <summary>
    /// MoonDif still calls PosiAndWaittime for the pause, but places its object at a fixed (3, 0.5)
    /// offset and ignores the rolled poposi.
    /// </summary>
    void MoonDif()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(moondif,transform.position+new Vector3(3,0.5f),transform.rotation);//ムーンディフレクター(強制右側)
    }

    void MoonTalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(moontalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void Lazorkun()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(lazorkun, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void Wayman()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(wayman, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void Firetalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(firetalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void Eyetalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(eyetalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    void Kyusyutalet()
    {
        waitmin = 0.6f;
        waitmax = 1.2f;
        PosiAndWaittime();
        ObjectPool.instance.GetGameObject(kyusyutalet, transform.position + new Vector3(poposi, 0), transform.rotation);
    }

    /// <summary>
    /// Units uses a long 4.0–4.5 s range, so after a Units spawn the pause is about four seconds
    /// while LB is 0 or less.
    /// </summary>
    void Units()
    {
        waitmin = 4.0f;
        waitmax = 4.5f;
        PosiAndWaittime();
        int a = Random.Range(1, 3);
        // The int overload excludes 7, so uni is 1 to 6 and each layout has equal odds.
        uni = Random.Range(1, 7);
        if (uni == 1)
        {
            // The position is relative to the camera: (-1.6, 6.2) from it, independent of the
            // spawner's x and of poposi.
            ObjectPool.instance.GetGameObject(units, cam.transform.position+ new Vector3(-1.6f, 2.6f + 3.6f), transform.rotation);
        }
        else if (uni == 2)
        {
            ObjectPool.instance.GetGameObject(units_ue, cam.transform.position + new Vector3(-1.6f, 2.6f + 3.6f), transform.rotation);
        }
        else if (uni == 3)
        {
            // Cases 3 and 4 spawn the same prefab mirrored at x +3 and -3 from the camera, 4.5
            // above it.
            ObjectPool.instance.GetGameObject(units_yoko, cam.transform.position + new Vector3(3f, 4.5f), transform.rotation);
        }
        else if (uni == 4)
        {
            ObjectPool.instance.GetGameObject(units_yoko, cam.transform.position + new Vector3(-3f, 4.5f), transform.rotation);
        }
        else if (uni == 5)
        {
            // Cases 5 and 6 use the spawner's position plus poposi and 4.5 up, instead of the
            // camera.
            ObjectPool.instance.GetGameObject(units_nashi, transform.position + new Vector3(poposi, 4.5f), transform.rotation);
        }
        else if (uni == 6)
        {
            ObjectPool.instance.GetGameObject(units_takara, transform.position + new Vector3(poposi, 4.5f), transform.rotation);
        }
    }
}
