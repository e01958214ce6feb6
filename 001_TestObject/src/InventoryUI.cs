using UnityEngine;

/// <summary>
/// Inventory screen ("Inventory"). Back returns to the shop when it was opened from there, else to
/// the main menu.
/// </summary>
public class InventoryUI : MonoBehaviour
{
    public static InventoryUI Instance;

    public bool fromShop;

    [SerializeField]
    private GameObject itemInfoPopup;

    private void Awake()
    {
        Instance = this;
    }

    private void OnEnable()
    {
        UiManager.instance.backClick += Back;
    }

    private void OnDisable()
    {
        UiManager.instance.backClick -= Back;
    }

    public void CloseItemInfoPopup()
    {
        itemInfoPopup.SetActive(false);
    }

    public void Back()
    {
        CloseItemInfoPopup();
        UiManager.instance.ShowUI(fromShop ? "Shop" : "Main Menu UI");
        fromShop = false;
    }
}
