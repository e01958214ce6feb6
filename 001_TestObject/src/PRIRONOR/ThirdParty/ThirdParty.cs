using System;
using ThirdPartyServices;
using UnityEngine;

namespace PRIRONOR.ThirdParty
{
    /// <summary>
    /// The maker's SDK facade: one plain object, created on first use, that forwards analytics
    /// events, runs the install check, plays ads and opens the support email. It is not a
    /// MonoBehaviour because callers reach Instance from plain classes (Analytic) and from the first
    /// Start of the loader, with no scene object to host it.
    /// </summary>
    public class ThirdParty : IThirdPary
    {
        static readonly ThirdParty instance = new ThirdParty();

        private const string supportEmail = "support@studio.example";
        private const string supportSubject = "Support";

        bool isModAPK = false;

        private ThirdParty()
        {
        }

        public static ThirdParty Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Called once by InitializerStart. The ad and analytics services need no keys or start-up
        /// here. The install check runs: the SDK works out the running install's signature and it
        /// goes to the ThirdPartyCallback object's OnModChecked by message, as the native SDK sends
        /// it; the object is made when the scene holds none.
        /// </summary>
        public void Init()
        {
            ThirdPartyCallback callback = UnityEngine.Object.FindObjectOfType<ThirdPartyCallback>();
            if (callback == null)
            {
                callback = new GameObject("ThirdPartyCallback").AddComponent<ThirdPartyCallback>();
                UnityEngine.Object.DontDestroyOnLoad(callback.gameObject);
            }
            callback.gameObject.SendMessage("OnModChecked", InstallCheckService.GetSignature());
        }

        /// <summary>
        /// Passes the event on unchanged; jsonString is the payload already serialized by Analytic.
        /// </summary>
        public void SendEvent(string eventName, string jsonString)
        {
            AnalyticsService.Send(eventName, jsonString);
        }

        /// <summary>
        /// Opens a support email to the studio with the device and app version in the body, so
        /// the player only has to describe the problem.
        /// </summary>
        public void SendEmail()
        {
            string body = "Device: " + SystemInfo.deviceModel + "\n"
                + "OS: " + SystemInfo.operatingSystem + "\n"
                + "Version: " + Application.version + "\n";
            Application.OpenURL("mailto:" + supportEmail
                + "?subject=" + Uri.EscapeDataString(supportSubject)
                + "&body=" + Uri.EscapeDataString(body));
        }

        /// <summary>
        /// Plays a rewarded ad; onFinished is told true when the ad was watched to the end and
        /// false otherwise. AdsManager grants the reward only on true.
        /// </summary>
        public void ShowRewardedAds(Action<bool> onFinished)
        {
            AdsService.ShowRewarded(onFinished);
        }

        /// <summary>
        /// Called on every screen change (UiManager.ShowUI). A modded install gets a forced ad each
        /// time; any other install gets nothing.
        /// </summary>
        public void ShowAdsForMod()
        {
            if (isModAPK)
            {
                AdsService.ShowForced();
            }
        }

        /// <summary>
        /// Marks the install as modded once the install check fails (ThirdPartyCallback). The mark
        /// stays for the rest of the run: a later false does not clear it.
        /// </summary>
        public void SetModAPKStat(bool isMod)
        {
            if (isMod)
            {
                isModAPK = true;
            }
        }
    }
}
