// Stand-in for Unity Ads: no ad service is reached; a shown video plays to its end at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowOptions { public Action<ShowResult> resultCallback; }

    public static class Advertisement
    {
        static string gameId;
        public static bool isShowing { get; private set; }

        public static void Initialize(string gameId, bool testMode) { Advertisement.gameId = gameId; }

        public static bool IsReady() => IsReady(null);
        /// <summary>
        /// The zone is ignored and any non-empty game id counts as ready, unlike Unity Ads, which
        /// reports whether an ad has loaded.
        /// </summary>
        public static bool IsReady(string zone) => !string.IsNullOrEmpty(gameId) && !isShowing;

        public static void Show() => Show(null, null);
        public static void Show(string zone, ShowOptions options)
        {
            isShowing = true;
            Debug.Log("Unity ad shown" + (zone == null ? "" : ": " + zone));
            options?.resultCallback?.Invoke(ShowResult.Finished);
            isShowing = false;
        }
    }
}
