using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Result screen of a summon: one portrait per rolled monster, then one icon per item won, revealed
/// one after another, on the banner of the summon type. Back returns to the summon screen.
/// </summary>
public class GachaResult : MonoBehaviour
{
    public static GachaResult instance;

    [SerializeField] private Image background;
    [SerializeField] private PrefabMaterial[] slots;

    private Coroutine routine;

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        UiManager.instance.backClick += Back;
    }

    private void OnDisable()
    {
        UiManager.instance.backClick -= Back;
    }

    public void SetGemMonsterPremium(TransactionModel model, int rolls)
    {
        background.sprite = SpriteManager.GetSprite("banner_summon_royal");
        ShowMonsters(model, rolls);
    }

    public void SetGemMonsterStandart(TransactionModel model, int rolls)
    {
        background.sprite = SpriteManager.GetSprite("banner_summon_common");
        ShowMonsters(model, rolls);
    }

    private void ShowMonsters(TransactionModel model, int rolls)
    {
        if (routine != null)
        {
            StopCoroutine(routine);
        }
        routine = StartCoroutine(Reveal(model.Monster, model.Inventory.FindAll(item => item.Quantity > 0), rolls));
    }

    /// <summary>
    /// Shows as many slots as rolls, but never more than the monsters and items received (an item
    /// won has a positive quantity, the roll's cost a negative one); the other slots are hidden.
    /// </summary>
    private IEnumerator Reveal(List<BoxModel> monsters, List<InventoryItemModel> items, int rolls)
    {
        int count = rolls < monsters.Count + items.Count ? rolls : monsters.Count + items.Count;

        foreach (PrefabMaterial slot in slots)
        {
            slot.gameObject.SetActive(false);
        }

        for (int i = 0; i < count && i < slots.Length; i++)
        {
            slots[i].gameObject.SetActive(true);
            if (i < monsters.Count)
            {
                slots[i].SetStatusMonster(monsters[i].Model);
            }
            else
            {
                slots[i].SetStatusItem(items[i - monsters.Count].GetItemModel());
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    public void Back()
    {
        AudioManager.instance.PlayUISFX(UISFX.BACK);
        UiManager.instance.ShowUI("GachaSummon");
    }
}
