/*
 * Video-ad panel for the "game" and "menu" scenes. Update polls buttons; "doga" calls ShowAd,
 * whose callback resAds only records the outcome in kokoku. Update acts on that code on a later
 * frame: a failed or skipped ad, or a decline button, sets "fast", while a finished ad or the
 * confirm button sets "close". AnimationFinish then destroys the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnitySampleAssets.CrossPlatformInput;

public class dogabutton : MonoBehaviour
{
    private Animator animator;//アニメーター

    /// <summary>
    /// Shared by every instance: 0 means no result, 1 failed, 2 skipped, 3 finished.
    /// </summary>
    public static int kokoku;//動画再生のため

    // Use this for initialization
    void OnEnable()
    {
        animator = GetComponent(typeof(Animator)) as Animator;

        animator.SetBool("fast", false);
        animator.SetBool("close", false);

        // Cleared on each enable, so a result left by an earlier panel cannot act on this one at
        // once.
        kokoku = 0;

        Advertisement.Initialize("YOUR_GAME_ID", false);
    }

    // Update is called once per frame
    void Update()
    {

        // Application.loadedLevelName is the active scene name; any other scene does nothing here.
        if (Application.loadedLevelName == "game")
        {
            
            // "conte" closes the panel only when allstatics.allcoin covers allstatics.nedan;
            // otherwise the press has no effect here.
            if (CrossPlatformInputManager.GetButtonUp("conte") && allstatics.allcoin >= allstatics.nedan)
            {

                animator.SetBool("close", true);

            }

            //コンテ広告を見る
            if (CrossPlatformInputManager.GetButtonUp("doga"))
            {
                ShowAd();

            }

            //コンテ広告があきらめられたら、このオブジェクトは閉じる
            //動画広告を再生できなかった場合も閉じる
            //コンテ広告を再生し終わった後も閉じる
            if (CrossPlatformInputManager.GetButtonUp("noconte") || kokoku == 1 || kokoku == 2)
            {
                animator.SetBool("fast", true);
                // Reset so each ad result is acted on once.
                kokoku = 0;

            }

            //動画広告が再生し終わったらこのオブジェクトが閉じる
            if (kokoku == 3)
            {
                animator.SetBool("close", true);
                kokoku = 0;
            }
     

        }

        else if (Application.loadedLevelName == "menu")
        {
            if (CrossPlatformInputManager.GetButtonUp("uraok"))
            {

                animator.SetBool("close", true);

            }

            //コンテ広告を見る
            if (CrossPlatformInputManager.GetButtonUp("doga"))
            {
                ShowAd();

            }

            //コンテ広告があきらめられたら、このオブジェクトは閉じる
            //動画広告を再生できなかった場合も閉じる
            //コンテ広告を再生し終わった後も閉じる
            if (CrossPlatformInputManager.GetButtonUp("uraclose") || kokoku == 1 || kokoku == 2)
            {
                animator.SetBool("fast", true);
                kokoku = 0;

            }

            //動画広告が再生し終わったらこのオブジェクトが閉じる
            if (kokoku == 3)
            {
                animator.SetBool("close", true);
                kokoku = 0;
            }

        }
    }
        /// <summary>
        /// Destroys the panel outright instead of releasing it to ObjectPool.
        /// </summary>
        void AnimationFinish()
    {
        Destroy(this.gameObject);
    }

    //動画とか広告とか
    public void ShowAd()
    {
        // When no ad is ready, nothing is shown and kokoku stays 0, so the panel stays open.
        if (Advertisement.isReady())
        {
            Debug.Log("準備ok");
            ShowOptions options = new ShowOptions();
            options.pause = true;    // 広告表示中、ゲームをポーズする
            // resAds runs when the ad ends; it only sets kokoku, and Update reacts afterwards.
            options.resultCallback = resAds;
            Advertisement.Show(null, options);
        }

        else
        {
            Debug.Log("準備ng");
        }
    }


    public void resAds(ShowResult res)
    {
        if (res == ShowResult.Failed)
        {
            Debug.Log("再生失敗");
            kokoku = 1;
            // 広告再生失敗
        }

        else if (res == ShowResult.Skipped)
        {
            Debug.Log("途中でスキップした");
            kokoku = 2;
            // 広告をスキップした
        }

        else if (res == ShowResult.Finished)
        {
            Debug.Log("最後まで再生した");
            kokoku = 3;
            // 広告を最後まで再生した
        }
    }
}
