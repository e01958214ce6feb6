using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopAndRewardTests : TestHost
{
    private GameObject loading;

    // The logged-in session and the part of the UI these jobs reach: UiManager with its loading overlay.
    private UiManager BuildUi()
    {
        LogIn();
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(GuestSession));
        UiManager ui = Part<UiManager>("UiManager");
        loading = new GameObject("LoadingNetwork");
        // Starting hidden means the final check fails only if the job left the overlay shown.
        loading.SetActive(false);
        Set(ui, "Loading", loading);
        // One shared text part fills every TextMeshProUGUI field of the manager.
        SetAll(ui, Part<TextMeshProUGUI>("Texts"));
        return ui;
    }

    [Fact]
    public void AnAdRewardWithoutAnItemClosesThePopup()
    {
        UiManager ui = BuildUi();
        GameObject popup = new GameObject("PopupAdReward");
        popup.SetActive(false);
        popup.AddComponent<PopupAdReward>();
        Get<Dictionary<string, GameObject>>(ui, "dictionary").Add("PopupAdReward", popup);
        Part<AdsManager>("AdsManager");
        // The inner reply is quoted into a JSON string, with empty "m", "i" and "o" lists, so no
        // item is rewarded.
        Reply("Z", "{\"R\":" + Quote("{\"m\":[],\"i\":[],\"o\":[]}") + "}");

        AdsManager.ShowAd(AD_PLACE.MAIN_MENU, Part<Button>("Ad"));
        HostLoop.RunFrames(5);

        Assert.Empty(HostLoop.Errors);
        Assert.False(popup.activeSelf);
        Assert.False(loading.activeSelf);
    }

    [Fact]
    public void ARejectedIapDeliveryHidesTheLoadingOverlay()
    {
        BuildUi();
        GameObject shopScreen = new GameObject("Shop");
        shopScreen.SetActive(false);
        ShopManager shop = shopScreen.AddComponent<ShopManager>();
        // The fourth shop's first ware stands as the confirmed purchase.
        Set(shop, "confirmedShopItem", GameData.Instance.Shops.List[3].Wares.List[0]);

        // No reply is set for "s", so the server rejects the delivery.
        shop.ProcessBoughtIAP();
        HostLoop.RunFrames(5);

        Assert.Empty(HostLoop.Errors);
        Assert.False(loading.activeSelf);
    }

    [Fact]
    public void AnAdButtonAddedBelowTheLastSlotKeepsEverySlotOnItsButton()
    {
        Part<AdsManager>("AdsManager");
        Button menu = Part<Button>("Menu"), prep = Part<Button>("Prep"), lost = Part<Button>("Lost");

        AdsManager.AddButton(menu, 0);
        // Slot 2 arrives before slot 1, so the list must place prep between menu and lost.
        AdsManager.AddButton(lost, 2);
        AdsManager.AddButton(prep, 1);

        Assert.Equal(new[] { menu, prep, lost }, Get<List<Button>>(AdsManager.instance, "adsButton"));
    }
}
