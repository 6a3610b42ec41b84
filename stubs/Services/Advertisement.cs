// Plain stand-in for the ad service (UnityEngine.Advertisements). There is no ad network here: no ad
// is ever ready and Show does nothing, unless a test's own call (SetReadyForTest) makes one ready and
// names the result it ends with. The ad plays outside the game, so its result reaches the callback
// in a later frame (from the stand-in's own object), not inside Show.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static ShowResult? readyEndingWith;

        public static void Initialize(string gameId, bool testMode) { }
        public static bool isReady() => readyEndingWith.HasValue;

        public static void Show(string placementId, ShowOptions options)
        {
            if (readyEndingWith is ShowResult result && options?.resultCallback != null)
                new GameObject("ad result").AddComponent<Result>().Set(options.resultCallback, result);
        }

        /// <summary>Hands the result on in its first Update, the frame after Show, and goes.</summary>
        class Result : MonoBehaviour
        {
            Action<ShowResult> callback;
            ShowResult result;
            internal void Set(Action<ShowResult> callback, ShowResult result) { this.callback = callback; this.result = result; }
            void Update() { Destroy(gameObject); callback(result); }
        }

        /// <summary>For tests only: an ad is ready and ends with result; null takes it away again.</summary>
        public static void SetReadyForTest(ShowResult? result) => readyEndingWith = result;
    }
}
