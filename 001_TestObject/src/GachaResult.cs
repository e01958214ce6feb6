using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Result screen of a summon: one portrait per rolled monster, revealed one after another, on the
/// banner of the summon type. Back returns to the summon screen.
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
        ShowMonsters(model.Monster, rolls);
    }

    public void SetGemMonsterStandart(TransactionModel model, int rolls)
    {
        background.sprite = SpriteManager.GetSprite("banner_summon_common");
        ShowMonsters(model.Monster, rolls);
    }

    private void ShowMonsters(List<BoxModel> monsters, int rolls)
    {
        if (routine != null)
        {
            StopCoroutine(routine);
        }
        routine = StartCoroutine(Reveal(monsters, rolls));
    }

    /// <summary>
    /// Shows as many slots as rolls, but never more than the monsters received; the other slots are
    /// hidden.
    /// </summary>
    private IEnumerator Reveal(List<BoxModel> monsters, int rolls)
    {
        int count = rolls < monsters.Count ? rolls : monsters.Count;

        foreach (PrefabMaterial slot in slots)
        {
            slot.gameObject.SetActive(false);
        }

        for (int i = 0; i < count && i < slots.Length; i++)
        {
            slots[i].gameObject.SetActive(true);
            slots[i].SetStatusMonster(monsters[i].Model);
            yield return new WaitForSeconds(0.1f);
        }
    }

    public void Back()
    {
        AudioManager.instance.PlayUISFX(1);
        UiManager.instance.ShowUI("GachaSummon");
    }
}
