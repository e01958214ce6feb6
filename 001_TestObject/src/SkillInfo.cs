/*
 * Fills a skill detail panel from a MonsterSkill and its SkillModel, and closes it in one of two
 * ways. Set stores the slot index so Close can later reset that slot's highlight on
 * CharacterManagerSkill. When ScreenEvolution is active, Close hands control back to it instead of
 * destroying the panel.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class SkillInfo : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it points at whichever instance woke last.
    /// </summary>
    public static SkillInfo instance;
    [SerializeField] TextMeshProUGUI textNameSkill, textLevelSkill, textGradeSkill, textDamageSkill, texDescriptionSkill;
    [SerializeField] Image iconSkill, elementSkill;
    [SerializeField] LeantweenHelper helper;
	
	/// <summary>
	/// Slot index passed to Set; Close whitens skillEquipped at this position.
	/// </summary>
	public int index2;

    private void Awake() {
        instance = this;
    }

    public void Set(MonsterSkill skill, int index) {
        SkillModel model = GameData.Instance.Skills.Get(skill.SkillId);
		index2 = index;

        Sprite spriteSk = SpriteManager.GetSprite(model.ResourceName);
        iconSkill.sprite = spriteSk;
        textNameSkill.text = model.SkillName;
        textLevelSkill.text = skill.SkillLevel.ToString();

        textGradeSkill.text = model.GradeId.ToString();
        textDamageSkill.text = model.Damage.ToString();
        
        // Neutral skills show no element badge; the image object is hidden rather than given a
        // sprite.
        if (model.ElementIcon != Element.NEUTRAL) {
            elementSkill.gameObject.SetActive(true);
            elementSkill.sprite = SpriteManager.TakeElement(model.ElementIcon);
        }
        else 
            elementSkill.gameObject.SetActive(false);

        texDescriptionSkill.text = skill.SkillDescription;
    }
    
    public void Close() {
		if ((ScreenEvolution.instance!=null) && (ScreenEvolution.instance.gameObject.activeInHierarchy == true)) {
			ScreenEvolution.instance.SetSkillInfo(ScreenEvolution.instance.indexBefore);
		}
		else {
			var t = CharacterManagerSkill.instance;
			t.prefabSpawned = null;
			t.skillEquipped[index2].color = Color.white;
			t.indexBeforeInfo = -1;
			Destroy(gameObject);
		}
    }
}
