using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Monster portrait slot: portrait, element background, grade badge and a check mark. The name
/// label is filled by the screens that show one, not here.
/// </summary>
public class PrefabMaterial : MonoBehaviour
{
    public Image monsterImage;
    public Image bgElementImage;
    public TextMeshProUGUI textName;

    [SerializeField] private Image gradeImage;
    [SerializeField] private GameObject checklist;

    private MonsterModel model;

    /// <summary>
    /// The monster last shown, for the monster tooltip.
    /// </summary>
    public MonsterModel Model { get { return model; } }

    /// <summary>
    /// Colour and material are left alone, so a slot greyed by its screen stays grey. An empty team
    /// slot (no model) shows empty.
    /// </summary>
    public void SetStatusMonster(MonsterModel _model)
    {
        model = _model;
        if (model == null)
        {
            monsterImage.sprite = null;
            bgElementImage.sprite = null;
            gradeImage.sprite = null;
            return;
        }
        monsterImage.sprite = SpriteManager.GetSprite(model.IconName);
        bgElementImage.sprite = SpriteManager.TakeElement(FirstElement());
        gradeImage.sprite = SpriteManager.TakeGrade(model.MonsterGrade);
        bgElementImage.enabled = gradeImage.enabled = true;
    }

    /// <summary>
    /// An item has no element or grade: the portrait shows its icon and the other two are hidden
    /// until a monster is shown again.
    /// </summary>
    public void SetStatusItem(ItemModel item)
    {
        model = null;
        monsterImage.sprite = SpriteManager.GetSprite(item.ResourceName);
        bgElementImage.enabled = gradeImage.enabled = false;
    }

    /// <summary>
    /// A monster of a PvP team carries only its id; the portrait comes from the monster table.
    /// </summary>
    public void SetStatusMonster(FightingMonsterModel monster)
    {
        SetStatusMonster(GameData.Instance.Monsters.Get(monster.MonsterId));
    }

    /// <summary>
    /// Same as SetStatusMonster, spread over frames so a list of slots fills in gradually.
    /// </summary>
    public IEnumerator SetStatusAsCoroutine(MonsterModel _model)
    {
        if (_model == null)
        {
            SetStatusMonster(_model);
            yield break;
        }
        model = _model;
        yield return new WaitForEndOfFrame();
        monsterImage.sprite = SpriteManager.GetSprite(model.IconName);
        yield return new WaitForEndOfFrame();
        bgElementImage.sprite = SpriteManager.TakeElement(FirstElement());
        gradeImage.sprite = SpriteManager.TakeGrade(model.MonsterGrade);
    }

    /// <summary>
    /// Battle slots show only the portrait, and start a battle at full colour; an empty slot shows
    /// none.
    /// </summary>
    public void SetStatusMonsterForBattle(MonsterModel _model)
    {
        model = _model;
        monsterImage.sprite = model == null ? null : SpriteManager.GetSprite(model.IconName);
        SetWhiteColor();
    }

    public void EnableChecklist()
    {
        checklist.SetActive(true);
    }

    public void DisableChecklist()
    {
        checklist.SetActive(false);
    }

    /// <summary>
    /// Grey shader and tint go together; SetWhiteColor clears both.
    /// </summary>
    public void SetGreyColor()
    {
        monsterImage.material = MainMenu.GreyShader;
        monsterImage.color = Color.gray;
    }

    public void SetWhiteColor()
    {
        monsterImage.color = Color.white;
        monsterImage.material = null;
    }

    /// <summary>
    /// ElementIcon holds one or two element names separated by a space; the background shows the
    /// first.
    /// </summary>
    private string FirstElement()
    {
        return model.ElementIcon.Split(' ')[0];
    }
}
