// Plain stand-in for the ad service (UnityEngine.Advertisements). There is no ad network here: no ad
// is ever ready and Show does nothing, unless a test's own call (SetReadyForTest) makes one ready and
// names the result it ends with. As with the real service, the result comes back in a later frame
// (the one after Show), not inside Show.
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
            if (readyEndingWith is ShowResult result)
                new GameObject("ad").AddComponent<Playing>().end = () => options?.resultCallback?.Invoke(result);
        }

        /// <summary>The ad on screen: it ends, and reports its result, in its first Update.</summary>
        class Playing : MonoBehaviour
        {
            public Action end;
            void Update() { end(); Destroy(gameObject); }
        }

        /// <summary>For tests only: an ad is ready and ends with result; null takes it away again.</summary>
        public static void SetReadyForTest(ShowResult? result) => readyEndingWith = result;
    }
}
