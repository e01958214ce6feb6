/*
 * Runs rewarded video ads for a small set of places, each allowed up to three views counted in
 * timerAds. ShowAd asks the server to start a watch; on success, StartWatchAds stores the button
 * and plays the ad through the third-party wrapper. The wrapper's callback, SetSuccesWatched,
 * reports the finish to the server, applies the returned transaction, shows the reward popup and
 * updates the place's count and button. isWatching and callCount stop a second ShowAd from
 * starting while one is in progress, and the start-failure path resets both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PRIRONOR.ThirdParty;
using UnityEngine;
using UnityEngine.UI;

public class AdsManager : MonoBehaviour
{
    public static AdsManager instance;
    /// <summary>
    /// Per-place view limit; a button is interactable only while its count is below this.
    /// </summary>
    private int maxAdsForeachPlace = 3;
    /// <summary>
    /// One count per place, indexed by the AD_PLACE value; the server-side RewardAdsId is that
    /// index plus one, so place 0 maps to id 1.
    /// </summary>
    [SerializeField] private int[] timerAds = new int[3];
    [SerializeField] private List<Button> adsButton = new List<Button>();
    private int index = 0;
    [SerializeField] bool isWatching = false;
    AD_PLACE adPlace;
    Button adButton;
    int callCount = 0;

    public static string maxErrorAdsTxt;
    public static string closeTxt;

    void Awake()
    {
        instance = this;
    }

    public void Setup()
    {
        for (int i = 0; i < timerAds.Length; i++)
        {
            // Loads the counts from the session with the same index-plus-one mapping.
            timerAds[i] = SessionManager.CurrentSession.GetRewardAds((RewardAdsId)(i + 1));
        }
    }

    public void _Reset()
    {
        for (int i = 0; i < 3; i++)
        {
            timerAds[i] = 0;
        }
    }

    void CheckButton()
    {
        for (int i = 0; i < adsButton.Count; i++)
        {
            if (i < timerAds.Length)
            {
                adsButton[i].interactable = timerAds[i] < maxAdsForeachPlace;
            }
        }
    }

    public static void ShowAd(AD_PLACE place, Button _adButton)
    {
        instance.callCount++;
        // Only the first call since the last reset proceeds; callCount returns to 0 in
        // ShowRewardedAds or when the start request fails.
        if (instance.callCount > 1)
        {
            return;
        }
        //ketika video ads tidak bisa playing ads lagi
        if (instance.isWatching)
        {
            return;
        }

        instance.isWatching = true;

        UiManager.instance.ShowLoadingNetwork();

        NetworkRequest request = new NetworkRequest("Z");
        RewardAdsRequestModel req = new RewardAdsRequestModel();
        req.RequestCode = RewardAdsAction.StartWatch;
        // For example, AD_PLACE value 1 becomes RewardAdsId 2.
        int rew = (int) place + 1;
        req.RewardAdsId = (RewardAdsId) rew;
        request.PutModel(req);
        request.autoCloseRequest = true;
        request.OnSuccess += (res) =>
        {
            //start playing video ads
            UiManager.instance.HideLoadingNetwork();
            instance.StartWatchAds(place, _adButton);
        };
        request.OnFailure += (msg) =>
        {
            instance.isWatching = false;
            UiManager.instance.HideLoadingNetwork();
            UiManager.instance.OneOptionPopup(maxErrorAdsTxt, closeTxt, null);
            instance.callCount = 0;
        };
        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);
    }

    void StartWatchAds(AD_PLACE place, Button _adButton)
    {
        adButton = _adButton;
        ShowRewardedAds(place);
    }

    void ShowRewardedAds(AD_PLACE place)
    {
        adPlace = place;
        int placeIndex = (int) place;
        // The ad plays only while the place is under its limit, and index records which place the
        // finish request will report.
        if (timerAds[placeIndex] < maxAdsForeachPlace)
        {
            SendAnalyticWillWatchAds(place);
            index = placeIndex;
            ThirdParty.Instance.ShowRewardedAds(SuccesWatched);
        }
        callCount = 0;
    }

    void SendAnalyticWillWatchAds(AD_PLACE _adPlace)
    {
        UIDRewarded des = new UIDRewarded();
        des.watch_from = _adPlace.ToString();
        Analytic.Instance.Send(AnalyticType.will_watch_ads, des);
    }

    void SuccesWatched(bool isSucces)
    {
        SetSuccesWatched(isSucces);
    }

    void SetSuccesWatched(bool isSucces)
    {
        UiManager.instance.ShowLoadingNetwork();
        if (isSucces)
        {
            NetworkRequest request = new NetworkRequest("Z");
            RewardAdsRequestModel req = new RewardAdsRequestModel();
            req.RequestCode = RewardAdsAction.FinishWatch;
            req.RewardAdsId = (RewardAdsId) (index + 1);
            request.PutModel(req);
            request.autoCloseRequest = true;
            //OnSucces nyimpen itemnya
            request.OnSuccess += (res) =>
            {
                instance.isWatching = false;

                TransactionModel re = (TransactionModel) res;
                SessionManager.CurrentSession.DoTransaction(
                    re); //sampe sini inventory udh berubah (ada item yg disimpen diatas)
                UiManager.instance.SimplyShowUI("PopupAdReward");
                bool hasItem = re.Inventory.Count > 0;
                if (hasItem)
                {
                    // A Quantity of 1 disables the button and sets the count to 2, which the
                    // increment below raises to 3, the limit, so the button stays off; otherwise a
                    // count of 0 becomes 1 and the button stays on.
                    if (re.Quantity == 1)
                    {
                        adButton.interactable = false;
                        timerAds[index] = 2;
                    }

                    if (re.Inventory[0] != null)
                    {
                        PopupAdReward.instance.SetItem(re.Inventory[0]);
                        SendAnalyticAfterWatchAds(re.Inventory[0]);
                    }
                }
                else
                {
                    PopupAdReward.Close();
                }

                timerAds[index]++;
                // The new count is written to the session, so a later Setup restores it.
                SessionManager.CurrentSession.SetRewardAds((RewardAdsId) (index + 1), timerAds[index]);
                adButton.interactable = timerAds[index] < maxAdsForeachPlace;
                UiManager.instance.HideLoadingNetwork();

                if (hasItem)
                {
                    StartCoroutine(DeactivePopUp(re.Inventory[0]));
                }
            };
            request.OnFailure += (msg) =>
            {
                instance.isWatching = false;
                UiManager.instance.HideLoadingNetwork();
                UiManager.instance.OneOptionPopup(maxErrorAdsTxt, closeTxt, null);
            };
            
            NetworkManager.instance.AssignImportantRequest(request);
            NetworkManager.Instance.SendRequest(request);
        }
        else
        {
            instance.isWatching = false;
            UiManager.instance.HideLoadingNetwork();
        }
    }

    IEnumerator DeactivePopUp(InventoryItemModel itemM)
    {
        yield return new WaitForSeconds(0.3f);

        InventoryItemModel m = itemM;
        // After 0.3 s, if the popup counter is at most 1, the popup is closed and reopened with
        // the same item 0.5 s later.
        if (PopupAdReward.counter <= 1)
        {
            PopupAdReward.Close();
            yield return new WaitForSeconds(0.5f);
            UiManager.instance.SimplyShowUI("PopupAdReward");
            PopupAdReward.instance.SetItem(m);
        }
    }

    public static void AddButton(Button btn, int idx)
    {
        if (!instance.adsButton.Contains(btn))
        {
            instance.adsButton.Add(btn);
            // The button is appended and then moved so it sits at idx: with [A,B] and idx 0, C is
            // appended at 2, inserted at 0 giving [C,A,B,C], and the copy at 3 is removed.
            int ik = instance.adsButton.IndexOf(btn);
            Button rewardAdsBtn = instance.adsButton[ik];
            instance.adsButton.Insert(idx, rewardAdsBtn);
            // Inserting at or below ik moves the added copy up to ik + 1.
            instance.adsButton.RemoveAt(ik + 1);
            // Refreshes every registered button's interactable state against its place count.
            instance.CheckButton();
        }
    }

    void SendAnalyticAfterWatchAds(InventoryItemModel reward)
    {
        UIDRewarded des = new UIDRewarded();
        des.watch_from = adPlace.ToString();
        des.item_name = reward.GetName();
        Analytic.Instance.Send(AnalyticType.after_watch_ads, des);
    }
}
