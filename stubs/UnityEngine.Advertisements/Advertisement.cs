// Stand-in for UnityEngine.Advertisements (Unity Ads SDK; not on any registry). No ad network: an ad "shows" and finishes at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static string gameId { get; private set; }
        public static bool testMode { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            Advertisement.gameId = gameId;
            Advertisement.testMode = testMode;
            isInitialized = true;
        }

        /// <summary>
        /// Every placement is ready once the SDK is initialised.
        /// </summary>
        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        /// <summary>
        /// Shows the ad and reports it watched to the end; before Initialize it fails, as the SDK does.
        /// </summary>
        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = isInitialized ? ShowResult.Finished : ShowResult.Failed;
            if (showOptions != null && showOptions.resultCallback != null)
            {
                showOptions.resultCallback(result);
            }
        }
    }
}
