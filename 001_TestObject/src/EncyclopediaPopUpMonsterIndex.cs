/*
 * Fills the monster detail popup with stats, name, sprite, element colours, a monster loaded
 * through MonsterSpawner, and the evolution tree. The Model setter stores the chosen monster, and
 * OnEnable runs SetInfoMonster. SetInfoMonster picks a slot layout, fills modelEvolution from the
 * tree's ids and selects the current monster's slot through SetNewMonster. After 0.1 s
 * FindMonsterIndex finds the monster in EncyclopediaMonsterIndex.ActiveMonsters, so the arrows
 * step through whatever filter the grid shows and wrap at both ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class EncyclopediaPopUpMonsterIndex : MonoBehaviour
{
    public static EncyclopediaPopUpMonsterIndex instance;
    [SerializeField] private TextMeshProUGUI nameMonster, health, attack, defense, speed, hit, critical, dodge;
    [SerializeField] private GameObject branches;
    [SerializeField] private Image innerColor, outterColor ;
    [SerializeField] private Button nextButton , prevButton;
    [SerializeField] private PrefabMaterial pm;
    [SerializeField] private LeantweenHelper helper;
    [SerializeField] private GameObject[] monsterEvolutionObject , monsterEvolutionObject2, branchHybridAndNonHybrid;
    [SerializeField] private RectTransform[] rectPos;
    /// <summary>
    /// The Result arrays point at either the first slot set or the second, three-entry set;
    /// SetInfoMonster chooses one before the tree is filled.
    /// </summary>
    private PrefabMaterial[] monstersEvolution, monstersEvolution2;
    private Button[] monsterEvolutionButton , monsterEvolutionButton2;
    private PrefabMaterial[] monstersEvolutionResult;
    private Button[] monsterEvolutionButtonResult;
    private GameObject[] monsterEvolutionObjectResult;
    private List<MonsterModel> modelEvolution = new List<MonsterModel>();
    private MonsterModelList list;
    private MonsterModel model;
    /// <summary>
    /// count is the evolution tree's length; beforeIndex is the selected slot, with -1 meaning
    /// none.
    /// </summary>
    private int count, thisGrade, currentIndexMonster, monsterCount;
    private int beforeIndex = -1;
    private bool initialized, isNonHybrid;

    void Awake ()
    {
        instance                = this;
        list                    = GameData.Instance.Monsters;

        this.nextButton.onClick.AddListener(()=> NextMonster());
        this.prevButton.onClick.AddListener(()=> PrevMonster());
    }

    void OnEnable ()
    {
        StartCoroutine(SetInfoMonster());
        UiManager.instance.backClick += Back;
        Invoke("FindMonsterIndex", 0.1f);
        if (UiManager.isXRes)
            StartCoroutine(UiManager.SetPosRect(rectPos, 50f, 0.4f));
    }

    void OnDisable()
    {
        UiManager.instance.backClick -= Back;
    }

    /// <summary>
    /// Caches the PrefabMaterial and Button of each slot in both layouts; it runs once, on the
    /// first SetInfoMonster.
    /// </summary>
    private void Initialize()
    {
        int length = monsterEvolutionObject.Length;
        System.Array.Resize(ref monstersEvolution, length);
        System.Array.Resize(ref monsterEvolutionButton, length);

        for (int i = 0; i < length; i++)
        {
            monstersEvolution[i] = monsterEvolutionObject[i].GetComponent<PrefabMaterial>();
            monsterEvolutionButton[i] = monsterEvolutionObject[i].GetComponent<Button>();
        }

        length = monsterEvolutionObject2.Length;
        System.Array.Resize(ref monstersEvolution2, length);
        System.Array.Resize(ref monsterEvolutionButton2, length);

        for (int i = 0; i < length; i++)
        {
            monstersEvolution2[i] = monsterEvolutionObject2[i].GetComponent<PrefabMaterial>();
            monsterEvolutionButton2[i] = monsterEvolutionObject2[i].GetComponent<Button>();
        }

        initialized = true;
    }

    /// <summary>
    /// Plays the closing tween, then after 0.21 s hides the popup by showing the grid panel again.
    /// </summary>
    public void Back()
    {
        helper.Play("Out Momon Popup Index");
        Invoke("DisableThis", 0.21f);
    }

    void DisableThis()
    {
        // Slot 4 of the first layout is the one a single-entry tree uses; resetting beforeIndex
        // makes the next opening select its slot afresh.
        monstersEvolution[4].gameObject.SetActive(false);
        beforeIndex = -1;
        UiManager.instance.ShowUI("Encyclopedia Monster index");
    }

    public IEnumerator SetInfoMonster()
    {
        beforeIndex = -1;
        UiManager.SetLoadingOn();

        if (!initialized)
            Initialize();

        yield return new WaitForFixedUpdate();

        modelEvolution.Clear();
        // Grades 1, 2 and 3 map to 0, 1 and 3 here.
        thisGrade               = model.MonsterGrade - 1;
        thisGrade = thisGrade == 2 ? 3 : thisGrade;
        monsterEvolutionObject2[0].SetActive(false);

        // A three-entry tree uses the second slot layout; every other length uses the first.
        isNonHybrid = model.EvolutionTree.Length == 3;

        TreeEvolutionEncyclopedia.instance.Set(thisGrade);
        
        monsterEvolutionButtonResult = isNonHybrid ? monsterEvolutionButton2 : monsterEvolutionButton;
        monstersEvolutionResult = isNonHybrid ? monstersEvolution2 : monstersEvolution;
        monsterEvolutionObjectResult = isNonHybrid ? monsterEvolutionObject2 : monsterEvolutionObject;

        yield return StartCoroutine(SetEvolutionTree());

        // Single entry: slot 4. Otherwise 4 minus grade, e.g. grade 3 gives 1. If that is past the
        // tree's end, it is clamped to the last entry for the colour and, in the 3-entry layout only,
        // incremented, because SetNewMonster subtracts 1 there.
        int thisIndex = count == 1 ? 4 : 4 - model.MonsterGrade;
        if(thisIndex >= modelEvolution.Count)
        {
            thisIndex = modelEvolution.Count - 1;
            innerColor.color = GameData.Instance.MonsterColors.Get(modelEvolution[thisIndex].Element.ToString()).InnerColor;
            if (isNonHybrid)
                thisIndex++;
        }
        else
            innerColor.color = GameData.Instance.MonsterColors.Get(modelEvolution[thisIndex].Element.ToString()).InnerColor;

        // Example: a grade 1 monster with a 3-entry tree gets 3, is clamped to 2 and raised to 3,
        // then lands on slot 2 after SetNewMonster's shift. A grade 3 monster gets 1 and lands on
        // slot 0.
        SetNewMonster(thisIndex);

        yield return new WaitForEndOfFrame();
        // Loads the opened monster after SetNewMonster has loaded the selected tree entry, so this
        // load is the later of the two calls.
        SpawnMonster(model);

        UiManager.SetLoadingOff();
    }

    /// <summary>
    /// Fills the stat texts over three end-of-frame waits, then starts SetSprite, which updates the
    /// sprite and the outer colour.
    /// </summary>
    private IEnumerator SetStatus(MonsterModel mod)
    {
        yield return new WaitForEndOfFrame();
        health.text = mod.HP.ToString();
        attack.text = mod.Attack.ToString();
        defense.text = mod.Defense.ToString();
        speed.text = mod.Speed.ToString();

        yield return new WaitForEndOfFrame();

        hit.text = mod.Hit.ToString();
        critical.text = mod.Critical.ToString();
        dodge.text = mod.Dodge.ToString();

        yield return new WaitForEndOfFrame();

        nameMonster.text = mod.MonsterName;
        StartCoroutine(SetSprite(mod));
    }

    private IEnumerator SetSprite(MonsterModel mod)
    {
        yield return StartCoroutine(pm.SetStatusAsCoroutine(mod));
        yield return new WaitForEndOfFrame();
        outterColor.color = GameData.Instance.MonsterColors.Get(mod.Element.ToString()).OutterColor;
    }

    void SpawnMonster(MonsterModel mod)
    {
        MonsterSpawner.LoadMonster(mod.MonsterId, MonsterAt.AT_CHARACTER_STAT);
    }

    /// <summary>
    /// Rebuilds modelEvolution from the tree's monster ids in tree order, after hiding every slot
    /// of the first layout.
    /// </summary>
    IEnumerator SetEvolutionTree()
    {
        modelEvolution.Clear();
        string[] evo = model.EvolutionTree;
        count = evo.Length;
        int beforeIdx = 0;
        foreach (var item in monsterEvolutionObject)
        {
            item.SetActive(false);
        }

        // A one-entry tree shows only slot 4 and hides the branch lines. modelEvolution gets the
        // monster once per slot, so any slot index resolves to it.
        if (count == 1)
        {

            MonsterModel mod = list.Get(model.MonsterId);
            if (mod == null)
                yield break;

            for (int i = 0; i < monsterEvolutionObjectResult.Length; i++)
            {
                monsterEvolutionObjectResult[i].gameObject.SetActive(false);
                modelEvolution.Add(mod);
            }
            branches.SetActive( false);
            monsterEvolutionObjectResult[4].gameObject.SetActive(true);
            monstersEvolutionResult[4].SetStatusMonster(mod);
            beforeIdx = count == 1 ? 4 : 4 - model.MonsterGrade;
            innerColor.color = GameData.Instance.MonsterColors.Get(modelEvolution[beforeIdx].Element.ToString()).InnerColor;
            yield break;
        }

        branches.SetActive(true);

        DisableHybrid(isNonHybrid);
        for (int i = 0; i < count; i++)
        {
            monsterEvolutionObjectResult[i].gameObject.SetActive(true);
            MonsterModel mod = list.Get(evo[i]);
            // An id missing from the list ends the loop, which leaves modelEvolution shorter than
            // the tree and skips the colour step below.
            if (mod == null)
                yield break;

            modelEvolution.Add(mod);
            monsterEvolutionButtonResult[i].interactable = true;
            monstersEvolutionResult[i].DisableChecklist();
            monstersEvolutionResult[i].SetStatusMonster(mod);
        }
        // Same slot choice as in SetInfoMonster, clamped to the last loaded entry; it is used only
        // to pick the inner colour.
        beforeIdx = count == 1 ? 4 : 4 - model.MonsterGrade;
        if (beforeIdx >= modelEvolution.Count)
        {
            beforeIdx = modelEvolution.Count - 1;
        }
        innerColor.color = GameData.Instance.MonsterColors.Get(modelEvolution[beforeIdx].Element.ToString()).InnerColor;
    }

    /// <summary>
    /// true shows branch graphic 1 and hides 0; false does the reverse.
    /// </summary>
    private void DisableHybrid(bool action)
    {
        branchHybridAndNonHybrid[0].SetActive(!action);
        branchHybridAndNonHybrid[1].SetActive(action);
    }

    /// <summary>
    /// In the three-entry layout the index is shifted down by one, so 3 becomes slot 2. Choosing
    /// the slot that is already selected does nothing. Otherwise the old slot loses its checklist
    /// mark and its button is unlocked, while the new slot is marked, locked and its stats shown.
    /// </summary>
    public  void SetNewMonster(int index)
    {
       
        index = isNonHybrid ? index - 1 : index;

        if (index == beforeIndex)
            return;
        
        if(beforeIndex != -1)
        {
            monstersEvolutionResult[beforeIndex].DisableChecklist();
            monsterEvolutionButtonResult[beforeIndex].interactable = true;
        }
        monsterEvolutionButtonResult[index].interactable = false;
        beforeIndex = index;
        monstersEvolutionResult[index].EnableChecklist();
        SetStatus(index);
    }

    /// <summary>
    /// Shows the stats of modelEvolution[index] and loads that monster through MonsterSpawner for
    /// the character stat view.
    /// </summary>
    private void SetStatus(int index)
    {
        StartCoroutine(SetStatus(modelEvolution[index]));
        SpawnMonster(modelEvolution[index]);
    }

    /// <summary>
    /// Finds the opened monster by MonsterId with a linear search; if nothing matches,
    /// currentIndexMonster keeps its earlier value. monsterCount is cached here for the arrows.
    /// </summary>
    private void FindMonsterIndex()
    {
        monsterCount = EncyclopediaMonsterIndex.ActiveMonsters.Count;
        for (int i = 0; i < monsterCount; i++)
        {
            EncyclopediaMonster m = EncyclopediaMonsterIndex.ActiveMonsters[i].GetComponent<EncyclopediaMonster>();
            if(m != null)
                if(m.model.MonsterId == model.MonsterId)
                {
                    currentIndexMonster = i;
                    break;
                }
        }
    }

    /// <summary>
    /// Wraps around: with 5 monsters, next from index 4 goes to 0 and previous from 0 goes to 4.
    /// Reloads the whole popup for the new model.
    /// </summary>
    private void NextMonster()
    {
        currentIndexMonster++;
        if (currentIndexMonster >= monsterCount)
            currentIndexMonster = 0;

        model = EncyclopediaMonsterIndex.ActiveMonsters[currentIndexMonster].GetComponent<EncyclopediaMonster>().model;
        StartCoroutine(SetInfoMonster());
        AudioManager.instance.PlayUISFX(UISFX.ARROW);
    }
    private void PrevMonster()
    {
        currentIndexMonster--;
        if (currentIndexMonster < 0)
            currentIndexMonster = monsterCount - 1;

        model = EncyclopediaMonsterIndex.ActiveMonsters[currentIndexMonster].GetComponent<EncyclopediaMonster>().model;
        StartCoroutine(SetInfoMonster());
        AudioManager.instance.PlayUISFX(UISFX.ARROW);
    }

    /// <summary>
    /// Writes through the static instance, so it sets the model of the registered popup whichever
    /// object it is called on.
    /// </summary>
    public MonsterModel Model { set => instance.model = value; }
}
