// Plain stand-in for the leaderboard and sign-in service (UnityEngine.Social): the local user signs in
// at once, reported scores are kept per leaderboard id, and showing the leaderboard is only recorded.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
        }

        public static ILocalUser localUser { get; } = new LocalUser();
        public static bool authenticated { get; private set; }
        /// <summary>Every score reported, by leaderboard id, in order.</summary>
        public static readonly Dictionary<string, List<long>> reportedScores = new Dictionary<string, List<long>>();
        public static int leaderboardShown { get; private set; }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!reportedScores.TryGetValue(board, out var list)) reportedScores[board] = list = new List<long>();
            list.Add(score);
            callback(true);
        }

        public static void ShowLeaderboardUI() => leaderboardShown++;

        /// <summary>Forgets the sign-in (and the platform's activation), the scores and the showings, as a new start does.</summary>
        public static void Reset()
        {
            authenticated = GooglePlayGames.PlayGamesPlatform.activated = false;
            reportedScores.Clear();
            leaderboardShown = 0;
        }
    }
}
