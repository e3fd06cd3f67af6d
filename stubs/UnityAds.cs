// Stand-in for the Unity Ads SDK, which needs Unity and its ad service: no ad is fetched or shown,
// each call prints what was asked, and the rewarded video reports that it finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished,
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static string game;

        public static void Initialize(string gameId, bool testMode)
        {
            game = gameId;
            Console.WriteLine("Unity Ads: initialise game " + gameId);
        }

        /// <summary>True once initialised.</summary>
        public static bool IsReady(string placementId)
        {
            return game != null;
        }

        public static void Show()
        {
            Console.WriteLine("Unity Ads: show the default placement of game " + game);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Unity Ads: show " + placementId + " of game " + game);
            options.resultCallback(ShowResult.Finished);
        }
    }
}
