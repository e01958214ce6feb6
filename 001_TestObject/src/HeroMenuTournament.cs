/*
 * Lets the player pick three monsters from their monster box as a party, either for a PvP
 * tournament or for the party stored on the user model. OnEnable fills one slot per box entry.
 * AddMonster toggles a slot in or out of the formation and keeps boxIds in pick order. Confirm can
 * be reached from the confirm button, the back button or the home action. It checks for three ids,
 * either sends the tournament party to the server or writes the ids to the user model, then hides
 * the menu and opens targetUi, and OnDisable clears all picks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections;
using System;

public class HeroMenuTournament : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; every static property and ErrorFormation read through it, so they need Awake
    /// to have run.
    /// </summary>
    public static HeroMenuTournament instance;

    [SerializeField] private ButtonText2 confirmButton;
    [SerializeField] private TextMeshProUGUI textInfo;
    [SerializeField] private GameObject prefabSlotMonster;
    [SerializeField] private GameObject bgInfo;
    [SerializeField] private Transform container;
    [SerializeField] private GridLayoutGroup grid;
    [SerializeField] private RectTransform[] rects;

    /// <summary>
    /// Box ids of the picks in pick order. An id already here counts as a reserved slot that
    /// AddMonster may fill even when three ids are present.
    /// </summary>
    [SerializeField] private List<int> boxIds = new List<int>();
    [SerializeField] private List<MonsterTournament> monstersFormation = new List<MonsterTournament>();
    [SerializeField] private List<MonsterTournament> slotMonsters = new List<MonsterTournament>();

    /// <summary>
    /// Holds each pick at the same index as its id in boxIds until all three slots are filled;
    /// after that its order becomes the order of monstersFormation.
    /// </summary>
    private MonsterTournament[] monstersFormation2 = new MonsterTournament[3];

    private string targetUi;

    private bool isPvpTournament = false;
    private bool isHome = false;
    /// <summary>
    /// False while monstersFormation2 still has an empty slot.
    /// </summary>
    private bool initialized = false;
    private bool isSpawned = false;
    private LeantweenEditor anim;

    private void Awake()
    {
        instance = this;
        
        confirmButton.onClick.AddListener(Confirm);

        anim = GetComponent<LeantweenEditor>();
    }

    private void Start()
    {
        // On the wider-resolution layout, cells are resized and the grid is pulled 10 units left
        // before the rects are repositioned.
        if (UiManager.isXRes)
        {
            Vector2 sizeGrid = new Vector2(104.63f, 98);
            grid.cellSize = sizeGrid;

            grid.padding.left = -10;

            StartCoroutine(UiManager.SetPosRect(rects, 50, .3f));
        }
    }

    private void OnEnable()
    {
        // Each enable refills the slots from the current monster box.
        StartCoroutine(SpawnMonster());
        
        UiManager.SetHomeAction(CheckParty);
        // Back acts like confirm; OnDisable removes this handler so repeated opens do not stack
        // it.
        UiManager.instance.backClick += Confirm;

        if (UiManager.isXRes)
        {
            StartCoroutine(UiManager.SetPosRect(rects, 50, .3f));
        }
    }

    private void OnDisable()
    {
        UiManager.instance.backClick -= Confirm;
        boxIds.Clear();
        isSpawned = false;
        initialized = false;
        monstersFormation.Clear();
        // A fresh array, so the next open starts with three empty slots.
        monstersFormation2 = new MonsterTournament[3];

        UiManager.ResetHomeAction();
    }

    private IEnumerator SpawnMonster()
    {
        yield return new WaitForFixedUpdate();

        MonsterBox box = SessionManager.CurrentSession.GetMonsterBox();
        var count = box.GetCount();

        // Enough slots exist: they are re-read from the container's children by index, the first
        // count are filled from the box and the rest are hidden. For example, 10 slots and 7
        // monsters show slots 0-6 and hide 7-9.
        if (slotMonsters.Count >= count)
        {
            for (int i = 0; i < slotMonsters.Count; i++)
            {
                slotMonsters[i] = container.GetChild(i).GetComponent<MonsterTournament>();
                yield return new WaitForEndOfFrame();
            }

            for (int i = 0; i < count; i++)
            {
                slotMonsters[i].gameObject.SetActive(true);
                slotMonsters[i].UpdateMonster(box.Get(i));
                yield return new WaitForEndOfFrame();
            }

            for (int i = count; i < slotMonsters.Count; i++)
            {
                slotMonsters[i].gameObject.SetActive(false);
                yield return new WaitForEndOfFrame();
            }

            isSpawned = true;
        }
        else
        {
            yield return new WaitForFixedUpdate();

            for (int i = 0; i < count; i++)
            {
                // Adds only while fewer slots than monsters exist, so existing slots are refilled
                // and new ones appended, one per fixed update.
                if (slotMonsters.Count < count)
                {
                    slotMonsters.Add(Instantiate(prefabSlotMonster, container).GetComponent<MonsterTournament>());
                }

                slotMonsters[i].gameObject.SetActive(true);
                slotMonsters[i].UpdateMonster(box.Get(i));
                yield return new WaitForFixedUpdate();
            }
        }

        isSpawned = true;
    }

    public void AddMonster(MonsterTournament monster)
    {
        // A second tap on a picked monster removes it.
        if (monstersFormation.Contains(monster))
        {
            monstersFormation.Remove(monster);
            monster.DisableChecklist();
            // Before the array is complete, picks after the removed one slide down a place. For
            // example, boxIds [4,9,2] with 9 removed gives k = 1 and the array [a,c,null]. If the
            // id is not in boxIds, k is -1 and the loop does nothing.
            if (!initialized)
            {
                int k = boxIds.IndexOf(monster.Model.BoxId);
                for (int j = k; j >= 0 && j < monstersFormation2.Length; j++)
                {
                    monstersFormation2[j] = j + 1 < monstersFormation2.Length ? monstersFormation2[j + 1] : null;
                }
            }
            boxIds.Remove(monster.Model.BoxId);
            // Moves the removed slot to just after the remaining picks in the container.
            monster.transform.SetSiblingIndex(boxIds.Count);
        }
        else
        {
            // Refuses a fourth monster, but an id already reserved in boxIds may still be added
            // when boxIds holds three.
            if (monstersFormation.Count >= 3 || (!boxIds.Contains(monster.Model.BoxId) && boxIds.Count >= 3))
            {
                Error("pop_ERROR_MONSTER_FULL");
                return;
            }

            // Find yields the match or null, and Unity's object-to-bool conversion turns that into
            // a test, so two monsters with the same Model are refused.
            if (monstersFormation.Find(x => x.Model.Model == monster.Model.Model))
            {
                Error("pop_ERROR_MONSTER_SAME");
                return;
            }

            if (!boxIds.Contains(monster.Model.BoxId))
            {
                boxIds.Add(monster.Model.BoxId);
            }

            // Index of this pick in boxIds, which is also its slot in monstersFormation2.
            int i = boxIds.IndexOf(monster.Model.BoxId);

            // Until all three preset slots are filled, picks go into the fixed array as well as
            // the list. After that they are appended to the list.
            if (!initialized)
            {
                monstersFormation2[i] = monster;
                monstersFormation.Add(monster);
                monster.EnableChecklist();
                // Places the slot after the earlier picks, so picked monsters gather at the front
                // of the grid.
                monster.transform.SetSiblingIndex(boxIds.Count - 1);
            }
            else
            {
                monstersFormation.Add(monster);
                monster.EnableChecklist();
                monster.transform.SetSiblingIndex(boxIds.Count - 1);
            }

            // When the third array slot fills, the list takes the array order and Resort moves the
            // slots to match.
            if (!initialized && !UtilStatic.ToList(monstersFormation2).Contains(null))
            {
                initialized = true;
                monstersFormation = UtilStatic.ToList(monstersFormation2);
                StartCoroutine(Resort());
            }
        }

        // Confirm is only usable with three picks.
        confirmButton.MyInteractable = monstersFormation.Count >= 3;
    }

    private IEnumerator Resort()
    {
        // Moves each formation slot to its id's index in boxIds, one per frame. For example,
        // boxIds [4,9,2] puts the slot with id 4 first.
        var count = monstersFormation.Count;

        for (int i = 0; i < count; i++)
        {
            var index = boxIds.IndexOf(monstersFormation[i].Model.BoxId);
            monstersFormation[i].transform.SetSiblingIndex(index);
            yield return new WaitForEndOfFrame();
        }
    }

    public static string TargetUi { get { return instance.targetUi; } set { instance.targetUi = value; } }
    public static bool IsPvpTournament { set { instance.isPvpTournament = value; } }

    /// <summary>
    /// Hands out and replaces the live list, so it is the same list that OnDisable clears.
    /// </summary>
    public static List<int> TargetBoxIds
    {
        get
        {
            return instance.boxIds;
        }

        set
        {
            instance.boxIds = value;
        }
    }

    public bool CheckId()
    {
        return boxIds.Count >= 3;
    }

    private void Confirm()
    {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);

        // Needs three ids whichever path called Confirm.
        if (!CheckId())
        {
            Error("pop_ERROR_MONSTER_UNDER_3");
            return;
        }

        if (isPvpTournament)
        {
            if (boxIds == UtilStatic.ToList(UiManager.BoxIdMonsterTournament))
            {
                SuccesSetParty();
            }
            else
            {
                UiManager.SetLoadingOn();

                // Sends the party as an UpdateParty tournament action. The formation array is
                // copied from boxIds at this point.
                NetworkRequest loadRequest = new NetworkRequest("T");

                TourneyActionModel loadFormation = new TourneyActionModel();
                loadFormation.Formation = UtilStatic.ToArray(boxIds);
                loadFormation.Action = TourneyAction.UpdateParty;

                loadRequest.PutModel(loadFormation);
                loadRequest.OnSuccess += (object r) => {
                    UiManager.SetLoadingOff();

                    if (isHome)
                    {
                        isHome = false;
                    }

                    // Stored before SuccesSetParty, because that call disables the object and
                    // OnDisable clears boxIds.
                    UiManager.BoxIdMonsterTournament = UtilStatic.ToArray(boxIds);
                    SuccesSetParty();
                };
                // On failure the menu stays open with its picks.
                loadRequest.OnFailure += (string msg) => {
                    UiManager.SetLoadingOff();

                    if (isHome)
                    {
                        isHome = false;
                    }
                };

                NetworkManager.instance.AssignImportantRequest(loadRequest);
                NetworkManager.Instance.SendRequest(loadRequest);
            }
        }
        else
        {
            // A home exit uses UiManager.BoxIdMonster instead of the current picks. The first
            // three ids go to Monster1-3 in order.
            int[] boxIds = isHome ? UiManager.BoxIdMonster : UtilStatic.ToArray(this.boxIds);
            UserModel userModel = SessionManager.CurrentSession.GetUserModel();
            userModel.Monster1 = boxIds[0];
            userModel.Monster2 = boxIds[1];
            userModel.Monster3 = boxIds[2];

            UiManager.instance.GetMonsters();

            if (isHome)
            {
                isHome = false;
            }

            SuccesSetParty();
        }
    }

    private void SuccesSetParty()
    {
        // Deactivating runs OnDisable, which clears the picks and the home action, so anything
        // needed later must be saved before this call.
        gameObject.SetActive(false);
        anim.Play(1);
        UiManager.instance.ShowReport(GameData.Instance.UIContent.Get("txt_SET_FORMATION_SUCCES").Content, 0);
        
        UiManager.instance.ShowUI(targetUi);
    }

    /// <summary>
    /// Home action: leaves for the main menu only with a full party.
    /// </summary>
    private void CheckParty()
    {
        if (CheckId())
        {
            targetUi = "Main Menu UI";
            isHome = true;
            Confirm();
        }
        else
        {
            Error("pop_ERROR_MONSTER_UNDER_3");
            // Calls SetHomeAction by name after 0.1 s to register CheckParty again, so renaming
            // that method silently breaks this call.
            Invoke("SetHomeAction", 0.1f);
        }
    }

    /// <summary>
    /// Same check as CheckParty but for any target screen; returns whether the party was confirmed.
    /// </summary>
    public bool CheckFormation(string target)
    {
        if (CheckId())
        {
            targetUi = target;
            isHome = true;
            Confirm();
            return true;
        }
        else
        {
            Error("pop_ERROR_MONSTER_UNDER_3");
            Invoke("SetHomeAction", 0.1f);
            return false;
        }
    }

    private void SetHomeAction()
    {
        UiManager.SetHomeAction(CheckParty);
    }

    private void Error(string key)
    {
        textInfo.text = GameData.Instance.UIContent.Get(key).Content;
        bgInfo.SetActive(true);
    }

    /// <summary>
    /// Destroys every slot object referenced by the formation list, the array and the slot list,
    /// then resets them and the flags; boxIds is left unchanged.
    /// </summary>
    public void ClearData()
    {
        foreach (MonsterTournament a in monstersFormation)
        {
            Destroy(a.gameObject);
        }

        foreach (MonsterTournament a in monstersFormation2)
        {
            if (a != null)
            {
                Destroy(a.gameObject);
            }
        }

        foreach (MonsterTournament a in slotMonsters)
        {
            Destroy(a.gameObject);
        }

        slotMonsters.Clear();
        monstersFormation.Clear();
        monstersFormation2 = new MonsterTournament[3];
        isSpawned = false;
        initialized = false;
    }

    public static void ErrorFormation()
    {
        instance.Error("pop_ERROR_MONSTER_UNDER_3");
    }
}
