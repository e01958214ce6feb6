/*
 * Builds the skill encyclopedia grid and filters which entries are visible by grade and by skill
 * type or element. On the first enable, LoadSelf instantiates one entry per skill in
 * GameData.Instance.Skills, one per fixed update, and sorts each into the rank A, B or C list;
 * later enables reuse those entries. Rank filters point activeSkill at one of these lists, while
 * type filters copy matching entries of activeSkill into activeElementalSkill and set
 * isOnElemental, which decides the list ActiveSkills hands to the popup for next/previous
 * navigation. Each filter first hides everything through DisableAllSkill, which also stops running
 * reveal coroutines, and then reactivates entries one per fixed update. In the rank and element
 * button rows, the selected choice is the button made non-interactable.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class EncyclopediaSkillIndex : IUIObject
{
    public static EncyclopediaSkillIndex instance;

    /// <summary>
    /// Reads instance, so it works only after Awake; returns the type-filtered list while a type
    /// filter is active and the current rank list otherwise.
    /// </summary>
    public static List<GameObject> ActiveSkills
    {
        get
        {
            return instance.isOnElemental ? instance.activeElementalSkill : instance.activeSkill;
        }
    }

    [SerializeField]
    private LeantweenEditor anim;

    [SerializeField]
    private Transform monsterContainer;

    [SerializeField]
    private GameObject popupMonsterInfo;

    [SerializeField]
    private GameObject prefabMonster;

    [SerializeField]
    private Image masking;

    [SerializeField]
    private ButtonText3[] buttonsElement;

    [SerializeField]
    private ButtonText3[] buttonsRank;

    [SerializeField]
    GridLayoutGroup grid;

    [SerializeField]
    RectTransform[] rectPos;

    /// <summary>
    /// Distinct skill IDs used by the monsters in the current session's box, rebuilt on every
    /// enable.
    /// </summary>
    public List<string> skillsPlayer = new List<string>();
    private List<GameObject> monsterRankA = new List<GameObject>();
    private List<GameObject> monsterRankB = new List<GameObject>();
    private List<GameObject> monsterRankC = new List<GameObject>();

    /// <summary>
    /// activeSkill is assigned allSkill or one of the rank lists by reference, so it shares that
    /// list instead of copying it.
    /// </summary>
    private List<GameObject> activeSkill = new List<GameObject>();
    private List<GameObject> allSkill = new List<GameObject>();
    /// <summary>
    /// Refilled by each type filter, and it grows entry by entry while that filter's coroutine
    /// runs.
    /// </summary>
    private List<GameObject> activeElementalSkill = new List<GameObject>();

    private SkillModelList listSkills;

    private bool isInitialized;

    float time = .3f;

    private bool isOnElemental;
    /// <summary>
    /// Indices of the currently selected element and rank buttons; -1 means none is selected.
    /// </summary>
    private int indexElementBefore = -1;
    private int indexRankBefore = -1;
    Coroutine routine;
    Color maskingColor;

    private int timer;

    public override IEnumerator LoadSelf()
    {
        LoadingNetwork.IsNotConnecting = true;

        yield return StartCoroutine(SpawnAllSkill(0));
    }

    void Awake()
    {
        instance = this;
        this.alreadyLoaded = true;

        listSkills = GameData.Instance.Skills;
        maskingColor = new Color(1, 1, 1, .01f);
    }

    void Start()
    {
        if (UiManager.isXRes)
        {
            Vector2 cellSize = new Vector2(100, 100);
            grid.cellSize = cellSize;
            grid.padding.left = 15;
            if (UiManager.isXRes) StartCoroutine(UiManager.SetPosRect(rectPos, 30, .5f));
        }
    }

    private void DisableAllSkill()
    {
        // StopAllCoroutines halts any reveal still in progress, which would otherwise reactivate
        // entries right after they are hidden.
        StopAllCoroutines();
        foreach (GameObject skill in allSkill)
        {
            skill.transform.localScale = Vector3.zero;
            skill.SetActive(false);
        }
    }

    public override void OnEnableUI()
    {
    }

    void OnEnable()
    {
        // The Contains check keeps skillsPlayer free of duplicates when several monsters share a
        // skill.
        skillsPlayer.Clear();

        var box = SessionManager.CurrentSession.GetMonsterBox();
        var count = box.GetCount();

        for (var i = 0; i < count; i++)
        {
            var bmodel = box.Get(i);
            var num2 = bmodel.MonsterSkills.Count;

            for (var x = 0; x < num2; x++)
            {
                var skillId = bmodel.MonsterSkills[x].SkillId;

                if (!this.skillsPlayer.Contains(skillId))
                {
                    this.skillsPlayer.Add(skillId);
                }
            }
        }

        // Filters stay locked during the first load; Reset unlocks them when spawning ends.
        this.DisableAllButton(false);

        // Entries already exist after the first load, so only the selection is reset and all
        // skills are revealed after 0.4 s.
        if (this.isInitialized)
        {
            Reset();
            StartCoroutine(CallAllSkill(.4f));
            if (UiManager.isXRes) StartCoroutine(UiManager.SetPosRect(rectPos, 30, .5f));
        }
        else
        {
            StartCoroutine(LoadSelf());
        }

        // Paired with the unsubscribe in OnDisable so Back is registered once per enable.
        UiManager.instance.backClick += Back;
    }

    private IEnumerator CallAllSkill(float delay)
    {
        yield return new WaitForSeconds(delay);
        EnableAllSkill(0);
    }

    void OnDisable()
    {
        DisableAllSkill();
        timer = 0;
        // Clearing isOnElemental makes ActiveSkills return the rank list again on the next
        // opening.
        isOnElemental = false;
        popupMonsterInfo.SetActive(false);
        CancelInvoke();

        UiManager.instance.backClick -= Back;
    }

    private void DisableAllButton(bool action)
    {
        foreach (ButtonText3 b in buttonsElement)
        {
            b.MyInteractable = action;
        }

        foreach (ButtonText3 b in buttonsRank)
        {
            b.MyInteractable = action;
        }
    }

    private IEnumerator SpawnAllSkill(float delay)
    {
        // allSkill[i] refers to the entry added in this iteration only while allSkill starts out
        // empty.
        var count = listSkills.GetCount();
        DisableAllButton(true);
        activeSkill = allSkill;

        this.SetButtonElement(3);
        this.SetButtonRank(0);

        for (var i = 0; i < count; i++)
        {
            allSkill.Add(Instantiate(prefabMonster, monsterContainer));

            allSkill[i].SetActive(true);

            var model = listSkills.Get(i);
            var encyMonster = allSkill[i].GetComponent<EncyclopediaSkill>();
            encyMonster.model = model;
            encyMonster.SetStatus();

            // Grades other than A, B and C appear among all skills but belong to no rank list.
            switch (model.GradeId)
            {
                case Rank.RANK_C:
                    monsterRankC.Add(allSkill[i]);
                    break;

                case Rank.RANK_B:
                    monsterRankB.Add(allSkill[i]);
                    break;

                case Rank.RANK_A:
                    monsterRankA.Add(allSkill[i]);
                    break;
            }

            yield return new WaitForFixedUpdate();
        }

        yield return null;
        // Reset unlocks the filter buttons and turns off the loading overlay; setting
        // isInitialized afterwards lets the public filters and Back act.
        Reset();
        isInitialized = true;
    }

    private void Reset()
    {
        // Enabling every button and then calling SetButtonElement(3) and SetButtonRank(0) leaves
        // only those two non-interactable, marking them as the default selection.
        DisableAllButton(true);
        activeSkill = allSkill;

        this.SetButtonElement(3);
        this.SetButtonRank(0);

        UiManager.SetLoadingOff();
    }

    private IEnumerator SpawnSkill(int index)
    {
        allSkill.Add(Instantiate(prefabMonster, monsterContainer));

        var model = listSkills.Get(index);
        // Assumes allSkill held exactly index entries before the Add, so that allSkill[index] is
        // the new entry.
        var encyMonster = allSkill[index].GetComponent<EncyclopediaSkill>();
        encyMonster.model = model;
        encyMonster.SetStatus();

        if (model.GradeId == Rank.RANK_C)
        {
            monsterRankC.Add(allSkill[index]);
        }
        else if (model.GradeId == Rank.RANK_B)
        {
            monsterRankB.Add(allSkill[index]);
        }
        else if (model.GradeId == Rank.RANK_A)
        {
            monsterRankA.Add(allSkill[index]);
        }

        yield return null;
    }

    public void Back()
    {
        if (!isInitialized)
            return;

        // The back action closes an open popup first and leaves for the Encyclopedia screen only
        // when no popup is showing.
        if (popupMonsterInfo.activeSelf)
        {
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
            popupMonsterInfo.SetActive(false);
        }
        else
        {
            isOnElemental = false;
            AudioManager.instance.PlayUISFX(UISFX.BACK);
            UiManager.instance.ShowUI("Encyclopedia");
        }
    }

    public void EnableAllSkill(int index)
    {
        DisableAllSkill();
        activeSkill = allSkill;

        this.SetButtonRank(index);
        // These calls re-enable the previously chosen element button and mark element button 3 as
        // selected.
        this.ResetButton();
        this.SetButtonElement(3);

        StartCoroutine(SpawnSkillRank(activeSkill));
    }

    public void SetSkillInfo(SkillModel model, EncyclopediaSkill ency)
    {
        if (!isInitialized)
            return;

        popupMonsterInfo.SetActive(true);
        EncyclopediaPopupSkillIndex.instance.SetInfoSkill(model, ency);
    }

    /// <summary>
    /// Shows every entry of the current rank list with no type filter, so ActiveSkills goes back to
    /// returning activeSkill.
    /// </summary>
    public void ActiveSkillInCurrentRank(int index)
    {
        if (!isInitialized) return;

        DisableAllSkill();
        this.SetButtonElement(index);

        StartCoroutine(SpawnAllSkill());
    }

    /// <summary>
    /// This filter keeps normal skills with a non-neutral element, SpawnSkillRegural keeps all
    /// normal skills and SpawnSkillUltimate keeps ultimate skills, each drawn from the current rank
    /// list.
    /// </summary>
    public void SpawnSkillElemental(int index)
    {
        if (!isInitialized) return;

        DisableAllSkill();
        this.SetButtonElement(index);

        StartCoroutine(SpawnElementalSkill());
    }

    public void SpawnSkillRegural(int index)
    {
        if (!isInitialized) return;

        DisableAllSkill();
        this.SetButtonElement(index);

        StartCoroutine(SpawnReguralSkill());
    }

    public void SpawnSkillUltimate(int index)
    {
        if (!isInitialized) return;

        DisableAllSkill();
        StartCoroutine(SpawnUltimateSkill());
        this.SetButtonElement(index);
    }

    private IEnumerator SpawnAllSkill()
    {
        var length = activeSkill.Count;
        isOnElemental = false;

        for (var i = 0; i < length; i++)
        {
            activeSkill[i].SetActive(true);

            yield return new WaitForFixedUpdate();
        }
    }

    private IEnumerator SpawnReguralSkill()
    {
        var length = activeSkill.Count;
        isOnElemental = true;
        // Clearing first makes the list hold only entries of the newest filter; because it grows
        // between yields, popup navigation sees only the entries revealed so far.
        activeElementalSkill.Clear();

        for (var i = 0; i < length; i++)
        {
            if (activeSkill[i].GetComponent<EncyclopediaSkill>().model.SkillTypeId == SkillType.NORMAL_SKILL)
            {
                activeSkill[i].SetActive(true);

                activeElementalSkill.Add(activeSkill[i]);
                yield return new WaitForFixedUpdate();
            }
        }
    }

    private IEnumerator SpawnElementalSkill()
    {
        var length = activeSkill.Count;
        isOnElemental = true;
        activeElementalSkill.Clear();

        for (var i = 0; i < length; i++)
        {
            var stat = activeSkill[i].GetComponent<EncyclopediaSkill>();
            // A neutral normal skill is skipped here but is still shown by SpawnReguralSkill.
            if (stat.model.ElementIcon != Element.NEUTRAL
                    && stat.model.SkillTypeId == SkillType.NORMAL_SKILL)
            {
                activeSkill[i].SetActive(true);

                activeElementalSkill.Add(activeSkill[i]);
                yield return new WaitForFixedUpdate();
            }
        }
    }

    private IEnumerator SpawnUltimateSkill()
    {
        var length = activeSkill.Count;
        isOnElemental = true;
        activeElementalSkill.Clear();

        for (var i = 0; i < length; i++)
        {
            if (activeSkill[i].GetComponent<EncyclopediaSkill>().model.SkillTypeId == SkillType.ULTIMATE_SKILL)
            {
                activeSkill[i].SetActive(true);

                activeElementalSkill.Add(activeSkill[i]);
                yield return new WaitForFixedUpdate();
            }
        }
    }

    private IEnumerator SpawnSkillRank(List<GameObject> objects)
    {
        var length = objects.Count;
        // Rank views navigate through activeSkill, which the callers point at the same list they
        // pass in here.
        isOnElemental = false;
        for (var i = 0; i < length; i++)
        {
            objects[i].SetActive(true);

            yield return new WaitForFixedUpdate();
        }
    }

    public void SpawnSkillRankA(int index)
    {
        if (!isInitialized)
            return;

        DisableAllSkill();

        this.SetButtonRank(index);
        this.ResetButton();
        this.SetButtonElement(3);

        // StartCoroutine runs SpawnSkillRank up to its first yield immediately; it works on its
        // argument, so assigning activeSkill afterwards still matches what is shown.
        StartCoroutine(SpawnSkillRank(monsterRankA));
        activeSkill = monsterRankA;
    }

    public void SpawnSkillRankB(int index)
    {
        if (!isInitialized)
            return;

        DisableAllSkill();

        this.SetButtonRank(index);
        this.ResetButton();
        this.SetButtonElement(3);

        StartCoroutine(SpawnSkillRank(monsterRankB));

        activeSkill = monsterRankB;
    }

    public void SpawnSkillRankC(int index)
    {
        if (!isInitialized)
            return;

        DisableAllSkill();

        this.SetButtonRank(index);
        this.ResetButton();
        this.SetButtonElement(3);

        StartCoroutine(SpawnSkillRank(monsterRankC));

        activeSkill = monsterRankC;
    }

    private void SetButtonRank(int index)
    {
        // Example: with rank button 0 selected, choosing 2 makes button 0 interactable again,
        // makes button 2 non-interactable and stores 2.
        if (indexRankBefore >= 0)
        {
            buttonsRank[indexRankBefore].MyInteractable = true;
        }

        buttonsRank[index].MyInteractable = false;
        indexRankBefore = index;
    }

    private void ResetButton()
    {
        // Forgetting the element choice leaves the next SetButtonElement with no previous button
        // to re-enable.
        if (indexElementBefore >= 0)
        {
            buttonsElement[indexElementBefore].MyInteractable = true;
        }

        indexElementBefore = -1;
    }

    private void SetButtonElement(int index)
    {
        // Same pattern as SetButtonRank: release the previously selected element button, then lock
        // and remember the new one.
        if (indexElementBefore >= 0)
        {
            buttonsElement[indexElementBefore].MyInteractable = true;
        }

        buttonsElement[index].MyInteractable = false;
        indexElementBefore = index;
    }
}
