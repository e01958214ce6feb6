/*
 * Shows one skill's details in a popup and lets the player step through that skill's levels and
 * through the skills the encyclopedia grid currently lists. The list activates the popup and then
 * calls SetInfoSkill with the model and lock state. On enable the panel scales in, and when the
 * tween ends SetupStat runs the SetAttributes coroutine, which fills the fields over several
 * frames starting at level 1. NextLevel and PreviousLevel keep currentLevel within 1..maxLvl and
 * rebuild the description from the matching Param entry, while NextSkill and PrevSkill wrap around
 * EncyclopediaSkillIndex.ActiveSkills from the position FindSkillIndex found.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class EncyclopediaPopupSkillIndex : MonoBehaviour
{
    public static EncyclopediaPopupSkillIndex instance;

    [SerializeField]
    private Image skillImage;

    [SerializeField]
    private Image element;

    [SerializeField]
    private Button nextButton;

    [SerializeField]
    private Button prevButton;

    [SerializeField]
    private Button closeButton;

    [SerializeField]
    private TextMeshProUGUI nameSkill;

    [SerializeField]
    private TextMeshProUGUI textNextLevel;

    [SerializeField]
    private TextMeshProUGUI damage;

    [SerializeField]
    private TextMeshProUGUI grade;

    [SerializeField]
    private TextMeshProUGUI level;

    [SerializeField]
    private TextMeshProUGUI skillDescription;

    /// <summary>
    /// Index 0 steps to the previous level and index 1 to the next level; each becomes
    /// non-interactable when currentLevel reaches its end of the range.
    /// </summary>
    [SerializeField]
    private ButtonText2[] buttonNextPrev;

    private SkillModel model;
    private Material matBW;
    private bool isLocked;

    [SerializeField]
    private GameObject panel;
    /// <summary>
    /// currentLevel is 1-based and stays between 1 and maxLvl, which equals the number of Param
    /// entries of the model.
    /// </summary>
    private int currentLevel, maxLvl;

    /// <summary>
    /// currentIndexSkill is a position in EncyclopediaSkillIndex.ActiveSkills, and skillCount is
    /// that list's size as counted by FindSkillIndex.
    /// </summary>
    private int currentIndexSkill, skillCount;


    private string maxLevelString;
    private string nextLevelString;

    void Awake()
    {
        instance = this;
        matBW = MainMenu.GreyShader;
        this.panel = transform.GetChild(0).gameObject;

        maxLevelString = GameData.Instance.UIContent.Get("txt_MAX_LEVEL").Content;
        nextLevelString = GameData.Instance.UIContent.Get("txt_NEXT_LEVEL").Content;

        nextButton.onClick.AddListener(NextSkill);
        prevButton.onClick.AddListener(PrevSkill);
        closeButton.onClick.AddListener(Close);
    }

    void OnEnable()
    {
        // The list activates the popup before calling SetInfoSkill, so the tween callback and the
        // delayed FindSkillIndex both run after model has been assigned; the 0.15 s search also
        // finishes before the 0.22 s tween ends.
        LeanTween.scale(panel, Vector3.one, .22f).setFrom(Vector3.zero)
                .setEase(LeanTweenType.easeSpring)
                .setOnComplete(SetupStat);

        Invoke("FindSkillIndex", .15f);
    }

    void OnDisable()
    {
        skillDescription.text = string.Empty;
        level.text = string.Empty;
        damage.text = string.Empty;
        nameSkill.text = string.Empty;
        grade.text = string.Empty;
        // Going back to the grey material means the next opening starts grey until SetAttributes
        // applies the lock state.
        skillImage.material = matBW;
    }

    private void Close()
    {
        AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        gameObject.SetActive(false);
    }

    public void SetInfoSkill(SkillModel _model, EncyclopediaSkill ency)
    {
        model = _model;
        isLocked = ency.isLocked;
    }

    private void SetupStat()
    {
        StartCoroutine(SetAttributes());
    }

    IEnumerator SetAttributes()
    {
        maxLvl = model.Param.Length;
        currentLevel = 1;

        skillImage.sprite = SpriteManager.GetSprite(model.ResourceName);
        // Locked skills keep the grey material; null restores the Image's default material.
        skillImage.material = isLocked ? matBW : null;
        yield return new WaitForEndOfFrame();
        damage.text = model.Damage.ToString();
        yield return new WaitForEndOfFrame();
        nameSkill.text = model.SkillName;

        skillDescription.text = TakeDescription(currentLevel);

        grade.text = model.GradeId.ToString();
        yield return new WaitForEndOfFrame();
        level.text = currentLevel.ToString();
        textNextLevel.text = nextLevelString;

        if (model.ElementIcon != Element.NEUTRAL)
        {
            element.gameObject.SetActive(true);
            element.sprite = SpriteManager.TakeElement(model.ElementIcon);
            yield return new WaitForEndOfFrame();
        }
        else
        {
            element.gameObject.SetActive(false);
        }

        yield return new WaitForEndOfFrame();
        // Each skill starts at level 1, so only the next-level button is enabled.
        buttonNextPrev[1].MyInteractable = true;
        buttonNextPrev[0].MyInteractable = false;
    }

    public void NextLevel()
    {
        if (currentLevel >= maxLvl)
            return;

        ++currentLevel;
        level.text = currentLevel.ToString();
        skillDescription.text = TakeDescription(currentLevel);
        buttonNextPrev[0].MyInteractable = true;

        // Example: with three Param entries, going from level 2 to 3 shows the max-level text and
        // disables the next-level button.
        if (currentLevel >= maxLvl)
        {
            textNextLevel.text = maxLevelString;
            buttonNextPrev[1].MyInteractable = false;
        }
    }

    public void PreviousLevel()
    {
        if (currentLevel <= 1)
            return;

        --currentLevel;
        level.text = currentLevel.ToString();
        textNextLevel.text = nextLevelString;
        skillDescription.text = TakeDescription(currentLevel);
        buttonNextPrev[1].MyInteractable = true;

        if (currentLevel <= 1) buttonNextPrev[0].MyInteractable = false;
    }

    private void FindSkillIndex()
    {
        skillCount = EncyclopediaSkillIndex.ActiveSkills.Count;
        for (var i = 0; i < skillCount; i++)
        {
            EncyclopediaSkill m = EncyclopediaSkillIndex.ActiveSkills[i].GetComponent<EncyclopediaSkill>();

            // If no entry matches, currentIndexSkill keeps its value from the previous search.
            if (m != null && m.model.SkillId == model.SkillId)
            {
                currentIndexSkill = i;
                break;
            }
        }
    }

    private void NextSkill()
    {
        currentIndexSkill++;

        // Wraps to the first entry: with 5 skills, index 4 advances to 5 and becomes 0.
        if (currentIndexSkill >= skillCount)
        {
            currentIndexSkill = 0;
        }

        model = EncyclopediaSkillIndex
                .ActiveSkills[currentIndexSkill]
                .GetComponent<EncyclopediaSkill>().model;

        SetInfoSkill(model, EncyclopediaSkillIndex.ActiveSkills[currentIndexSkill]
                                            .GetComponent<EncyclopediaSkill>());

        // Rebuilds the display for the new skill, which also resets currentLevel to 1; no scale
        // tween is played this time.
        SetupStat();

        AudioManager.instance.PlayUISFX(UISFX.ARROW);
    }

    private void PrevSkill()
    {
        currentIndexSkill--;

        // Wraps to the last entry: with 5 skills, index 0 drops to -1 and becomes 4.
        if (currentIndexSkill < 0)
        {
            currentIndexSkill = skillCount - 1;
        }

        model = EncyclopediaSkillIndex.ActiveSkills[currentIndexSkill].GetComponent<EncyclopediaSkill>().model;

        SetInfoSkill(model, EncyclopediaSkillIndex.ActiveSkills[currentIndexSkill].GetComponent<EncyclopediaSkill>());

        SetupStat();

        AudioManager.instance.PlayUISFX(UISFX.ARROW);
    }

    string TakeDescription(int lvl)
    {
        // Level lvl reads Param[lvl - 1], so level 1 uses the first entry; a level outside
        // 1..Param.Length would index out of range.
        return Util.GetFormattedString(model.SkillDescription, new object[] { model.Param[lvl - 1] });
    }
}
