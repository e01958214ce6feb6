using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Popup offering two IAP packs side by side. A slot that is not enabled shows its pack but cannot
/// be bought. Buying closes the popup, then runs the slot's action.
/// </summary>
public class PopupOffer : BackClosedPopup<PopupOffer>
{
    [System.Serializable]
    public class OfferSlot
    {
        public Image icon;
        public TextMeshProUGUI title;
        public TextMeshProUGUI description;
        public TextMeshProUGUI price;
        public Button buyButton;
    }

    [SerializeField]
    private OfferSlot[] slots = new OfferSlot[2];

    /// <summary>
    /// id1/id2 are the offer ids (OFFER1..6); resource names pick the pack art. Nothing is shown
    /// while no popup exists.
    /// </summary>
    public static void SetPopUp(string id1, string id2, string resource1, string resource2, string title1, string title2,
        string description1, string description2, string price1, string price2,
        UnityAction onBuy1, UnityAction onBuy2, bool enable1, bool enable2)
    {
        if (instance == null)
        {
            return;
        }

        instance.SetSlot(instance.slots[0], resource1, title1, description1, price1, onBuy1, enable1);
        instance.SetSlot(instance.slots[1], resource2, title2, description2, price2, onBuy2, enable2);
        instance.gameObject.SetActive(true);
    }

    public static void CloseStatic()
    {
        Hide();
    }

    private void SetSlot(OfferSlot slot, string resource, string title, string description, string price, UnityAction onBuy, bool enable)
    {
        slot.icon.sprite = SpriteManager.GetSprite(resource);
        slot.title.text = title;
        slot.description.text = description;
        slot.price.text = price;
        slot.buyButton.interactable = enable;
        slot.buyButton.onClick.RemoveAllListeners();
        slot.buyButton.onClick.AddListener(CloseStatic);
        slot.buyButton.onClick.AddListener(onBuy);
    }
}
