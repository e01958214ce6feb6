using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One skill tile of the skill encyclopedia. A skill that no monster of the player has is locked
/// and shown grey.
/// </summary>
public class EncyclopediaSkill : MonoBehaviour
{
    public SkillModel model;
    public bool isLocked;

    [SerializeField] private Image skillImage;
    [SerializeField] private Image frameImage;

    /// <summary>
    /// The owned skills can change between visits, so the lock is checked again whenever the tile
    /// is shown after its first SetStatus.
    /// </summary>
    private void OnEnable()
    {
        if (model != null)
        {
            SetStatus();
        }
    }

    public void SetStatus()
    {
        isLocked = !EncyclopediaSkillIndex.instance.skillsPlayer.Contains(model.SkillId);

        skillImage.sprite = SpriteManager.GetSprite(model.ResourceName);
        skillImage.material = isLocked ? MainMenu.GreyShader : null;

        // Ultimate skills use their own frame instead of the element frame.
        frameImage.sprite = model.SkillTypeId == SkillType.ULTIMATE_SKILL
            ? SpriteManager.TakeFrameSkill("ULTRA")
            : SpriteManager.TakeFrameSkill(model.ElementIcon);
    }

    /// <summary>
    /// Button handler: opens the skill popup on this tile.
    /// </summary>
    public void SetInfo()
    {
        EncyclopediaSkillIndex.instance.SetSkillInfo(model, this);
    }
}
