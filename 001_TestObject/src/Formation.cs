using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Team picker of the hero menu. BoxIdModels holds the picked box ids in slot order and is kept in
/// step with the session: every change is written to the user model's Monster1..3 (-1 for an
/// empty slot), and Refresh reads them back.
/// </summary>
public class Formation : MonoBehaviour
{
    public static Formation instance;

    public static List<int> BoxIdModels = new List<int>();

    /// <summary>
    /// Species of each picked box, in the same order as BoxIdModels, so two boxes of one species
    /// cannot be picked together.
    /// </summary>
    private static List<string> monsterIds = new List<string>();

    [SerializeField] private MonsterParty[] parties;
    [SerializeField] private GameObject bgWarning;
    [SerializeField] private TextMeshProUGUI textWarning;
    [SerializeField] private GameObject tournamentInfo;

    /// <summary>
    /// The hero menu item shown in each party slot; an item registers itself through Change once it
    /// has started.
    /// </summary>
    private MonsterHeroMenu[] slots = new MonsterHeroMenu[3];

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        Refresh();
    }

    /// <summary>
    /// A tap on a hero menu item or on a party slot. An item already in a party slot is taken out;
    /// an item whose box is in the formation but not yet shown is put into its slot; any other item
    /// is added if there is room and its species is not picked yet.
    /// </summary>
    public void Change(MonsterHeroMenu monster)
    {
        // A party slot whose item has not registered yet has nothing to take out.
        if (monster == null)
        {
            return;
        }

        int boxId = monster.boxModel.BoxId;
        int slot = System.Array.IndexOf(slots, monster);

        if (slot >= 0)
        {
            BoxIdModels.RemoveAt(slot);
            monsterIds.RemoveAt(slot);
            // Later slots move up one place, so the slots stay in the order of BoxIdModels.
            for (int i = slot; i < slots.Length - 1; i++)
            {
                slots[i] = slots[i + 1];
            }
            slots[slots.Length - 1] = null;

            monster.DisableChecklist();
            monster.transform.SetSiblingIndex(BoxIdModels.Count);
            SaveToSession();
            ShowParty();
            return;
        }

        if (BoxIdModels.Contains(boxId))
        {
            slots[BoxIdModels.IndexOf(boxId)] = monster;
            ShowParty();
            return;
        }

        if (BoxIdModels.Count >= slots.Length)
        {
            SetupWarning("pop_ERROR_MONSTER_FULL");
            return;
        }

        if (monsterIds.Contains(monster.boxModel.MonsterId))
        {
            SetupWarning("pop_ERROR_MONSTER_SAME");
            return;
        }

        BoxIdModels.Add(boxId);
        monsterIds.Add(monster.boxModel.MonsterId);
        slots[BoxIdModels.Count - 1] = monster;

        monster.EnableChecklist();
        monster.transform.SetSiblingIndex(BoxIdModels.Count - 1);
        SaveToSession();
        ShowParty();
    }

    /// <summary>
    /// Reads the formation back from the session. A party slot keeps its item only while that item
    /// still holds the box id now at that slot.
    /// </summary>
    public static void Refresh()
    {
        UserModel user = SessionManager.CurrentSession.GetUserModel();
        MonsterBox box = SessionManager.CurrentSession.GetMonsterBox();

        BoxIdModels.Clear();
        monsterIds.Clear();

        int[] ids = new int[] { user.Monster1, user.Monster2, user.Monster3 };
        foreach (int id in ids)
        {
            if (id == -1)
            {
                continue;
            }

            BoxModel boxModel = box.Get(id);
            if (boxModel != null)
            {
                BoxIdModels.Add(id);
                monsterIds.Add(boxModel.MonsterId);
            }
        }

        if (instance == null)
        {
            return;
        }

        for (int i = 0; i < instance.slots.Length; i++)
        {
            MonsterHeroMenu item = instance.slots[i];
            if (item != null && (i >= BoxIdModels.Count || item.boxModel.BoxId != BoxIdModels[i]))
            {
                instance.slots[i] = null;
            }
        }
        instance.ShowParty();
    }

    /// <summary>
    /// A box that was reloaded (after a level up or an evolution) may now hold another species.
    /// </summary>
    public static void RefreshBoxModel(int boxId, string monsterId)
    {
        int index = BoxIdModels.IndexOf(boxId);
        if (index >= 0)
        {
            monsterIds[index] = monsterId;
        }
    }

    public static void ErrorFormation()
    {
        instance.SetupWarning("pop_ERROR_MONSTER_UNDER_3");
    }

    public void SetupWarning(string textKey)
    {
        textWarning.text = GameData.Instance.UIContent.Get(textKey).Content;
        bgWarning.SetActive(true);
    }

    /// <summary>
    /// The tournament team must be a usable array before the hero menu items grey out its members,
    /// so a missing one becomes empty.
    /// </summary>
    public void CheckMonsterTournament()
    {
        if (UiManager.BoxIdMonsterTournament == null)
        {
            UiManager.BoxIdMonsterTournament = new int[0];
        }
    }

    /// <summary>
    /// The note about greyed-out tournament monsters shows only while a tournament team exists.
    /// </summary>
    public void SetupMonsterTournament()
    {
        tournamentInfo.SetActive(UiManager.BoxIdMonsterTournament.Length > 0);
    }

    /// <summary>
    /// Forgets the party slots before the hero menu destroys its items; BoxIdModels stays, since
    /// it follows the session.
    /// </summary>
    public void ClearData()
    {
        slots = new MonsterHeroMenu[3];
        ShowParty();
    }

    private static void SaveToSession()
    {
        UserModel user = SessionManager.CurrentSession.GetUserModel();
        user.Monster1 = BoxIdModels.Count > 0 ? BoxIdModels[0] : -1;
        user.Monster2 = BoxIdModels.Count > 1 ? BoxIdModels[1] : -1;
        user.Monster3 = BoxIdModels.Count > 2 ? BoxIdModels[2] : -1;
    }

    /// <summary>
    /// Each party slot shows the monster of its box and remembers its item (null until the item
    /// registers), so a tap on the slot takes that item out again.
    /// </summary>
    private void ShowParty()
    {
        MonsterBox box = SessionManager.CurrentSession.GetMonsterBox();

        for (int i = 0; i < parties.Length; i++)
        {
            bool isFilled = i < BoxIdModels.Count;
            parties[i].gameObject.SetActive(isFilled);
            parties[i].SetMonsterHeroMenu(slots[i]);

            if (isFilled)
            {
                parties[i].GetComponent<PrefabMaterial>().SetStatusMonster(box.Get(BoxIdModels[i]).Model);
            }
        }
    }
}
