/*
 * Declares a delegate that reports progress for a string id and takes a completion callback.
 */
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
