/*
 * Draws one skill slot icon. SetStatus shows a skill's sprite, element frame, grade and level in
 * full colour, while LockSkill hides level and grade and shows fixed placeholder art in grey. The
 * grey and white states swap the icon's material and tint together.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class SkillStat : MonoBehaviour
{
    [SerializeField] MonsterSkill monsterSkill;
    [SerializeField] Image skillImage, gradeImage, frameImage;
    [SerializeField] TextMeshProUGUI levelText;
    [SerializeField] GameObject lockObject;
    [SerializeField] public Button buttonSkill;
    [SerializeField] string Name;
    Material matBW;

    void Awake() {
        // The grey material is read once from MainMenu here, and SetGreyColor relies on it.
        matBW = MainMenu.GreyShader;
    }
    
    public void SetStatus(MonsterSkill _monsterSkill) {
        monsterSkill = _monsterSkill;
        SkillModel model = monsterSkill.Model;

        skillImage.sprite = SpriteManager.GetSprite(model.ResourceName);
        lockObject.SetActive(false);

        levelText.gameObject.SetActive(true);
        gradeImage.gameObject.SetActive(true);

        frameImage.sprite = SpriteManager.TakeFrameSkill(model.ElementIcon);
        gradeImage.sprite = SpriteManager.TakeGrade(model.GradeId);

        levelText.text = monsterSkill.SkillLevel.ToString();
        Name = model.SkillName;

        // Runs after the element frame is set, so ultimate skills always end with the ULTRA frame.
        if (model.SkillTypeId == SkillType.ULTIMATE_SKILL)
            frameImage.sprite = SpriteManager.TakeFrameSkill("ULTRA");

        SetWhiteColor();
    }

    public void LockSkill() {
        lockObject.SetActive(true);

        levelText.gameObject.SetActive(false);
        gradeImage.gameObject.SetActive(false);

        frameImage.sprite = SpriteManager.TakeFrameSkill("EARTH");
        skillImage.sprite = SpriteManager.GetSprite("sk_r_0007");

        SetGreyColor();
    }

    public void SetGreyColor() {
        skillImage.material = matBW;
        skillImage.color = Color.gray;
    }

    public void SetWhiteColor() {
        skillImage.color = Color.white;
        // Null restores the Image's default material, undoing the grey one.
        skillImage.material = null;
    }
}
