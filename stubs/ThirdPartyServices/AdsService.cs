// Stand-in for the ad network SDK behind the maker's facade PRIRONOR.ThirdParty.ThirdParty (no ad
// network exists here): a rewarded ad always counts as watched and tells its callback so at once,
// on the same frame; a forced ad only adds to a count that a test or the host can read.
using System;

namespace ThirdPartyServices
{
    public static class AdsService
    {
        /// <summary>
        /// How many forced (non-rewarded) ads were shown since the program started.
        /// </summary>
        public static int ForcedAdsShown { get; private set; }

        /// <summary>
        /// Plays a rewarded ad; onFinished is told true (watched to the end) before this returns.
        /// </summary>
        public static void ShowRewarded(Action<bool> onFinished)
        {
            if (onFinished != null)
            {
                onFinished(true);
            }
        }

        /// <summary>
        /// Shows a forced ad the player cannot decline; nothing is reported back.
        /// </summary>
        public static void ShowForced()
        {
            ForcedAdsShown++;
        }
    }
}
