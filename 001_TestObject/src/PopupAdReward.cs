/*
 * Shows a single rewarded item in a popup reached through a static, lazily found instance.
 * SetRewards stores the reward list and closes the popup when it is null or empty. SetItem counts
 * calls and passes the item to SetStatic, which writes the "you got" text and sets the item tab's
 * id. Start caches the instance, the localized "txt_YOU_GOT" text and the item tab in a static,
 * and SetStatic does nothing until that has happened. isActive mirrors whether the popup is
 * enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class PopupAdReward : MonoBehaviour
{
    static PopupAdReward ins;

    [SerializeField]
    private ItemTab item = null;
    [SerializeField]
    private TextMeshProUGUI itemCount = null;
    [SerializeField]
    private List<InventoryItemModel> items = new List<InventoryItemModel>();
    private InventoryItemModel im = new InventoryItemModel();
    private string youGot;

    public static bool isActive = false;
    private static ItemTab itemStatic;
    public static int counter = 0;

    /// <summary>
    /// Lazy accessor. Before Start assigns ins, it looks up the popup placed in a loaded scene,
    /// including an inactive one.
    /// </summary>
    public static PopupAdReward instance {
        get { if (ins == null) GetIns(); return PopupAdReward.ins; }
    }
    private void Start()
    {
        ins = this;
        youGot = GameData.Instance.UIContent.Get("txt_YOU_GOT").Content;
        // Placeholder shown until an item is set.
        instance.itemCount.text = "NULL";
        itemStatic = item;
    }
    static void GetIns()
    {
        if (ins == null)
        {
            foreach (PopupAdReward p in Resources.FindObjectsOfTypeAll<PopupAdReward>())
            {
                // Prefab assets returned by FindObjectsOfTypeAll have no valid scene, so they are
                // skipped; the first scene object wins, and ins stays null if none exists.
                if (p.gameObject.scene.IsValid())
                {
                    ins = p;
                    break;
                }
            }
        }
    }
    public static void SetRewards(List<InventoryItemModel> _items)
    {
        // The list is replaced before the empty check, so a null or empty argument also clears the
        // previous rewards.
        instance.items = _items;
        if (string.IsNullOrEmpty(instance.youGot))
            instance.youGot = GameData.Instance.UIContent.Get("txt_YOU_GOT").Content;
        if (_items == null || _items.Count <= 0) {
            Close();
            return;
        }
    }
    public void SetItem(InventoryItemModel _item)
    {
        counter++;
        im = _item;
        SetStatic(im);
    }

    private static void SetStatic(InventoryItemModel _item)
    {
        string itemname = GameData.Instance.Items.Get(_item.ItemId).ItemName;

        if (instance.itemCount == null)
            return;

        // Before Start, itemStatic is unset; AdsManager sets the item again once the popup started.
        if (itemStatic == null)
        {
            return;
        }

        // No separator is added after youGot: with youGot "X", quantity 3 and name "Gem", the text
        // is "X3 Gem".
        instance.itemCount.text =  instance.youGot + _item.Quantity + " " + GameData.Instance.Items.Get(_item.ItemId).ItemName;

        if (_item != null)
            itemStatic.SetID(_item.ItemId);
    }

    private IEnumerator SetEnum(InventoryItemModel _item)
    {
        string itemname = GameData.Instance.Items.Get(_item.ItemId).ItemName;
        Debug.Log("SET ENUM" + itemname);
        while (itemCount == null)
        {
            yield return new WaitForFixedUpdate();
        }
        while (item == null)
        {
            yield return new WaitForFixedUpdate();
        }
        itemCount.text =youGot + _item.Quantity + itemname;
        Debug.Log("SET ENUM" + itemCount.text);
        if (_item != null)
            item.Set(_item);
    }

    public static void Close()
    {
        instance.gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        isActive = true;
    }

    private void OnDisable()
    {
        isActive = false;
    }
}
