/*
 * Shows a single item tooltip. The static SetTooltip calls go to the one instance set in Awake,
 * which fills in the icon, the name and the owned count, then places the panel above the given
 * point, kept inside the UiManager rect. Any touch or left mouse press hides it. Disabling clears
 * the stored model, so the next request for the same item shows it again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ItemTooltip : MonoBehaviour {
    private static ItemTooltip instance;

    [SerializeField] private Image itemIcon = null;
    [SerializeField] private TextMeshProUGUI nameText = null;
    [SerializeField] private TextMeshProUGUI amountText = null;

    private RectTransform rect;
    ItemModel mod1;
    InventoryItemModel mod2;

    float heightTotal;
    float widthTotal;
    float sizeX;
    float sizeY;

    private string ownedString;

    /// <summary>
    /// Half sizes and clamp limits are computed once here, so later size changes of the tooltip or
    /// of the UiManager rect do not update them. With both anchors at zero, anchoredPosition is
    /// measured from the parent's lower-left corner, which matches these limits.
    /// </summary>
    void Awake() {
        instance = this;
        ownedString = GameData.Instance.UIContent.Get("pop_TOOLTIP_OWNED").Content;
        rect = GetComponent<RectTransform>();
        sizeX = rect.sizeDelta.x / 2;
        sizeY = rect.sizeDelta.y / 2;
        heightTotal = UiManager.instance.GetComponent<RectTransform>().sizeDelta.y - sizeY;
        widthTotal = UiManager.instance.GetComponent<RectTransform>().sizeDelta.x - sizeX;
        rect.anchorMin = Vector2.zero;
        rect.anchorMax = Vector2.zero;
        gameObject.SetActive(false);
    }

    void Clear() {
        mod1 = null;
        mod2 = null;
    }

    void Update() {
        if (Input.touchCount > 0) {
            gameObject.SetActive(false);
        }
        if (Input.GetMouseButtonDown(0)) {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Passing the model already stored in mod1 only clears the stored models and returns, leaving
    /// the panel as it is. An item missing from the inventory shows an owned count of 0.
    /// </summary>
    void SetupTooltip(ItemModel model, Vector2 position) {
        if (mod1 == model) {
            Clear();
            return;
        }
        mod1 = model;
        gameObject.SetActive(true);
        itemIcon.sprite = SpriteManager.GetSprite(model.ResourceName);
        nameText.text = model.ItemName;

        InventoryItemModel item = SessionManager.CurrentSession.GetInventory().Get(model.ItemId);
        int quantity = item != null ? item.Quantity : 0;
        amountText.text = Util.GetFormattedString(ownedString, quantity);

        rect.anchoredPosition = GetTooltipPosition(position);
    }

    /// <summary>
    /// Works like the ItemModel overload, but first looks up the ItemModel in GameData by the
    /// inventory item's ItemId, and compares against mod2.
    /// </summary>
    void SetupTooltip(InventoryItemModel invenModel, Vector2 position) {
        if (mod2 == invenModel) {
            Clear();
            return;
        }
        mod2 = invenModel;
        gameObject.SetActive(true);
        ItemModel model = GameData.Instance.Items.Get(invenModel.ItemId);
        itemIcon.sprite = SpriteManager.GetSprite(model.ResourceName);
        nameText.text = model.ItemName;

        InventoryItemModel item = SessionManager.CurrentSession.GetInventory().Get(model.ItemId);
        int quantity = item != null ? item.Quantity : 0;
        amountText.text = Util.GetFormattedString(ownedString, quantity);

        rect.anchoredPosition = GetTooltipPosition(position);
    }

    /// <summary>
    /// Sets the world position to the item point, reads back the resulting anchoredPosition and
    /// raises it by half the height, then clamps x to [sizeX, widthTotal] and y to [sizeY,
    /// heightTotal]. Example: a 200x100 tooltip in a 1080x1920 rect gives limits of 100..980 and
    /// 50..1870, so a point at (40, 1900) becomes (40, 1950) and is clamped to (100, 1870).
    /// </summary>
    private Vector2 GetTooltipPosition(Vector2 itemPos) {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        transform.position = itemPos;
        Vector2 pos = new Vector2(rect.anchoredPosition.x, rect.anchoredPosition.y + sizeY);
        if (pos.x < sizeX) {
            pos = new Vector2(sizeX, pos.y);
        }
        if (pos.x > widthTotal) {
            pos = new Vector2(widthTotal, pos.y);
        }
        if (pos.y < sizeY) {
            pos = new Vector2(pos.x, sizeY);
        }
        if (pos.y > heightTotal) {
            pos = new Vector2(pos.x, heightTotal);
        }
        return pos;
    }

    public static void SetTooltip(ItemModel model, Vector2 position) {
        instance.SetupTooltip(model, position);
    }

    public static void SetTooltip(InventoryItemModel model, Vector2 position) {
        instance.SetupTooltip(model, position);
    }

    public static bool isActive;
    void OnEnable() {
        isActive = true;
    }

    void OnDisable() {
        Clear();
        isActive = false;
    }

    /// <summary>
    /// Returns without effect when no instance exists or it has been destroyed.
    /// </summary>
    public static void Close() {
        if (!instance) return;
        if (instance.gameObject.activeInHierarchy) {
            instance.gameObject.SetActive(false);
        }
    }
}
