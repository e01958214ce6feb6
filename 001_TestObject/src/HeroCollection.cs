/*
 * Lists the player's monster boxes whose MonsterGrade is below 3 as pooled entries under
 * container. A MonsterHeroCollection coroutine fills each entry. LoadSelf, and OnEnableUI after
 * the first load, run Spawn. Spawn rebuilds the list when the box count changed and otherwise
 * refreshes the existing entries. Picking an entry opens HeroCollectionPopup with the item given
 * to SetInventoryModel. DisableReq switches to a mode where Back reloads the stat screen monster
 * instead of returning to Inventory.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HeroCollection : IUIObject
{
    public static HeroCollection instance;

    [SerializeField] GameObject prefabMonsterHeroCollection;
    [SerializeField] Transform container;
    
    [SerializeField] public GameObject popup;
    [SerializeField] GameObject popupProgressing;
    [SerializeField] GameObject bgInfo;
    [SerializeField] TextMeshProUGUI textInfo;
    
    /// <summary>
    /// Set together with indexItem by SetInventoryModel and passed to the popup by ShowPopup and
    /// ShowFromManager.
    /// </summary>
    [SerializeField] InventoryItemModel invenModel;
    
    [SerializeField] string idMonster;

    List<GameObject> monsters = new List<GameObject>();

    [SerializeField]
    GameObject[] reqDisable;
    [SerializeField] GameObject disableBg;

    [SerializeField] bool isDisabledReq;

    [SerializeField] GridLayoutGroup grid;

    private bool isInitialized;

    string indexItem;

    /// <summary>
    /// Box count seen by the previous Spawn. It is reset to 0 by ClearData so the next Spawn
    /// rebuilds the list.
    /// </summary>
    int oldLength;
    int currentLength;

    string infoError;
    LeantweenHelper anim;
    /// <summary>
    /// Box indices with grade below 3. Position i in this list maps to pool entry monsters[i].
    /// </summary>
    List<int> indexNotA = new List<int>();

    public override IEnumerator LoadSelf()
    {
        yield return StartCoroutine(Spawn());
    }

    private void Awake()
    {
        instance = this;
        anim = GetComponent<LeantweenHelper>();
        infoError = GameData.Instance.UIContent.Get("txt_MAX_XP").Content;
    }

    private void Start()
    {
        if(UiManager.isXRes)
        {
            // On isXRes layouts the grid uses 98x98 cells and a left padding of -20.
            Vector2 newSize = new Vector2(98, 98);

            grid.cellSize = newSize;
            grid.padding.left = -20;
        }
    }

    private void OnEnable()
    {
        // When the requirement mode was left on, it is turned off here, so each enable starts in
        // normal mode.
        popupProgressing.SetActive(false);
        if (isDisabledReq)
        {
            EnableReq();
        }
        UiManager.instance.backClick += Back;
    }

    public override void OnEnableUI()
    {
        // Stays false until the first Spawn from LoadSelf completes, so the first build never runs
        // twice.
        if (isInitialized)
        {
            StartCoroutine(Spawn());
        }
    }

    /// <summary>
    /// Ignored while Progressing.isActive. An open popup is closed first. Otherwise normal mode
    /// returns to Inventory with the exit tween, and requirement mode reloads monster idMonster for
    /// the character stat screen and hides this object.
    /// </summary>
    public void Back()
    {
        if (Progressing.isActive)
        {
            return;
        }

        if (!popup.activeSelf)
        {
            if (!isDisabledReq)
            {
                UiManager.instance.ShowUI("Inventory", 0.3f);
                anim.Play("out");
            }
            else
            {
                MonsterSpawner.LoadMonster(idMonster, MonsterAt.AT_CHARACTER_STAT);
                CharacterManager.Instance.UpdateMonster();
                gameObject.SetActive(false);
            }
            
        }
        else
        {
            popup.SetActive(false);
        }
    }

    public void DisableReq()
    {
        disableBg.GetComponent<Image>().enabled = false;
        
        for (int i = 0; i < reqDisable.Length; i++)
        {
            reqDisable[i].SetActive(false);
        }
        isDisabledReq = true;
    }

    public void EnableReq()
    {
        disableBg.GetComponent<Image>().enabled = true;

        for (int i = 0; i < reqDisable.Length; i++)
        {
            reqDisable[i].SetActive(true);
        }
        isDisabledReq = false;
    }

    public void SetInventoryModel(InventoryItemModel ivtModel, string indexIvt)
    {
        indexItem = indexIvt;
        invenModel = ivtModel;
    }
    
    /// <summary>
    /// Refreshes a single entry. boxIndex indexes MonsterBox, while indexMonster indexes the pool.
    /// </summary>
    public void UpdateMonster(int boxIndex, int indexMonster) 
    {
        MonsterBox box = SessionManager.CurrentSession.GetMonsterBox();
        BoxModel mod = box.Get(boxIndex);

        StartCoroutine(monsters[indexMonster].GetComponent<MonsterHeroCollection>().Set(mod, indexMonster));
    }
    
    /// <summary>
    /// For example, if the box count went from 5 to 6, every entry is hidden, indexNotA is rebuilt,
    /// and entries are filled one per fixed update, instantiating only when the pool is too small.
    /// An unchanged count instead starts UpdateMonster without waiting for it.
    /// </summary>
    IEnumerator Spawn()
    {
        MonsterBox boxs = SessionManager.CurrentSession.GetMonsterBox();
        currentLength = boxs.GetCount();

        if (currentLength != oldLength)
        {
            foreach(GameObject go in monsters)
            {
                go.SetActive(false);
            }

            yield return StartCoroutine(SetupIndexNotA(boxs));



            int count = indexNotA.Count;

            for (int i = 0; i < count; i++)
            {
                if (monsters.Count <= i)
                {
                    // The pool grows as needed and is reused on later rebuilds. Only ClearData
                    // destroys entries.
                    monsters.Add(GameObject.Instantiate(prefabMonsterHeroCollection, container));
                }

                monsters[i].SetActive(true);
                StartCoroutine(monsters[i].GetComponent<MonsterHeroCollection>().Set(boxs.Get(indexNotA[i]), i));
                yield return new WaitForFixedUpdate();
            }
        }
        else
        {
            StartCoroutine(UpdateMonster());
        }
        oldLength = currentLength;
        isInitialized = true;
    }

    

    /// <summary>
    /// Rebuilds indexNotA and refills pool entries by position. An entry is shown and filled when
    /// its box is below grade 3, and hidden otherwise.
    /// </summary>
    IEnumerator UpdateMonster()
    {
        MonsterBox boxs = SessionManager.CurrentSession.GetMonsterBox();
        yield return StartCoroutine(SetupIndexNotA(boxs));

        int count = indexNotA.Count;

        for (int i = 0; i < count; i++)
        {
            BoxModel mod = boxs.Get(indexNotA[i]);

            monsters[i].SetActive(true);
            if (mod.Model.MonsterGrade < 3)
            {
                StartCoroutine(monsters[i].GetComponent<MonsterHeroCollection>().Set(mod, i));
                yield return new WaitForFixedUpdate();
            }
            else
            {
                monsters[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Checks each of the first currentLength boxes. After each match it waits for the end of the
    /// frame, so n matching boxes take n frames.
    /// </summary>
    IEnumerator SetupIndexNotA(MonsterBox boxs)
    {
        indexNotA.Clear();

        for (int i = 0; i < currentLength; i++)
        {
            if (boxs.Get(i).Model.MonsterGrade < 3)
            {
                indexNotA.Add(i);
                yield return new WaitForEndOfFrame();
            }
        }
    }
    
    /// <summary>
    /// When experience already reaches ProgressBar, for example 100 of 100, the max-XP message is
    /// shown instead of the popup.
    /// </summary>
    public void ShowPopup(BoxModel box, int index)
    {
        if (box.Experience >= box.Model.ProgressBar)
        {
            bgInfo.SetActive(true);
            textInfo.text = infoError;
            return;
        }

        popup.SetActive(true);
        HeroCollectionPopup.instance.Show(box, invenModel, indexItem, index);
    }

    /// <summary>
    /// Stores the monster id for Back in requirement mode and passes the box id as the index,
    /// together with the true flag.
    /// </summary>
    public void ShowFromManager(BoxModel box, string indexItem)
    {
        idMonster = box.MonsterId;
        popup.SetActive(true);
        HeroCollectionPopup.instance.Show(box, invenModel, indexItem, box.BoxId, true);
    }

    /// <summary>
    /// Waits 0.1 seconds, then hides the popup and this screen.
    /// </summary>
    public IEnumerator Disable()
    {
        yield return new WaitForSeconds(0.1f);

        HeroCollectionPopup.instance.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Destroys the pool and resets the counters. With isInitialized false, OnEnableUI does nothing
    /// until LoadSelf runs again.
    /// </summary>
    public void ClearData()
    {
        foreach(GameObject obj in monsters)
        {
            Destroy(obj);
        }
        monsters.Clear();
        indexNotA.Clear();
        oldLength = 0;
        isInitialized = false;
    }

    /// <summary>
    /// Unsubscribes Back, cancels pending Invoke calls and hides every pool entry.
    /// </summary>
    void OnDisable()
    {
        UiManager.instance.backClick -= Back;
        CancelInvoke();

        foreach(GameObject go in monsters)
        {
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Reads through the static instance, so it is usable only after Awake has run.
    /// </summary>
    public static GameObject ProgressingPanel { 
        get { return instance.popupProgressing; }
    }
}
