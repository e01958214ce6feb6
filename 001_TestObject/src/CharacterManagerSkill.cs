/*
 * Runs the skill panel for one monster box. It shows the box's skills in two mirrored rows of
 * SkillStat slots and lets the player pick a skill. For the picked skill it shows upgrade text and
 * material counts, and it sends lock, unlock, reshuffle and upgrade requests to the server.
 * SetSkill loads the box and starts SetPerFrame, which over several frames fills the slots, counts
 * the unlocked skills and reselects lastIndex. indexSkill and skillModelUpgrade hold the current
 * selection, and every later action reads them. Each server success handler applies the returned
 * transaction, and the lock and upgrade handlers also set lastIndex and isUpgrading so the same
 * skill can be selected and redrawn again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CharacterManagerSkill : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. The static properties at the end of the class read through it, so they
    /// work only after Awake has run.
    /// </summary>
    public static CharacterManagerSkill instance;
    /// <summary>
    /// SetButtonSkills takes the Button components from the second half of this array, while
    /// SetSkillInfo indexes and tints it directly by slot number.
    /// </summary>
    public Image[] skillEquipped;

    [SerializeField] private Image buttonLock;
    /// <summary>
    /// One lock overlay per skill position, switched by SetBoolLock from CheckSkill.
    /// </summary>
    [SerializeField] private GameObject[] lockSkillGameObject;
    /// <summary>
    /// Two rows of slots: the first row at 0..4 and the second at 5..9. ShowSkill needs at least
    /// buttonsSkill.Length + 5 entries.
    /// </summary>
    [SerializeField] private SkillStat[] skillStats;
    [SerializeField] private Transform materialSkillContainer;
    [SerializeField] private TextMeshProUGUI textUpgradeInfo;
    [SerializeField] private TextMeshProUGUI textLockUnlock;
    [SerializeField] private ButtonText2 reshuffleButton;
    [SerializeField] private ButtonText2 upgradeButton;
    [SerializeField] private GameObject prefabSkillInfo;
    [SerializeField] private GameObject prefabMaterial;
    [SerializeField] private GameObject skillUpScreen;
    [SerializeField] private GameObject reshufflePanel;
    [SerializeField] private TMP_FontAsset[] fontsLockUnlock;
    /// <summary>
    /// -1 means no skill info popup is open; otherwise it holds the slot whose popup is showing.
    /// </summary>
    [HideInInspector] public int indexBeforeInfo = -1;
    [HideInInspector] public GameObject prefabSpawned;
    /// <summary>
    /// ResetTimer clears this many entries of materialQuantity and inventoryItemArray, so it must
    /// stay at most 5.
    /// </summary>
    [HideInInspector] public int timerUpgrade;
    /// <summary>
    /// Copy of the selected skill's lock state, set by WhetherSkillIsLocked. LockSkill uses it to
    /// choose between asking to lock and unlocking at once.
    /// </summary>
    private bool isLocked;
    /// <summary>
    /// Set after a successful server action so that the next ChangeSkill redraws even if the index
    /// is unchanged. ChangeSkill clears it again.
    /// </summary>
    private bool isUpgrading;

    /// <summary>
    /// Index 0 holds the unlock label and index 1 the lock label. Index 0 is shown while the
    /// selected skill is locked.
    /// </summary>
    private string[] lockUnlockString = new string[2];
    private string[] diamondAndTicketText = new string[2];
    /// <summary>
    /// Report texts indexed by the integer value of the SkillLockAction sent in DoLockingSkill.
    /// </summary>
    private string[] lockAndUnlockKey = new string[2];

    /// <summary>
    /// Cleared only by ResetTimer, together with inventoryItemArray.
    /// </summary>
    private int[] materialQuantity = new int[5];
    private string skillLevelString1;
    private string skillLevelString2;
    private string skillLevelString3;
    private InventoryItemModel[] inventoryItemArray = new InventoryItemModel[6];
    private List<GameObject> materialSpawned = new List<GameObject>();

    private BoxModel boxModel;
    /// <summary>
    /// Models of the box's skills, filled by ShowSkill. ChangeSkill reads the selected one into
    /// skillModelUpgrade.
    /// </summary>
    private SkillModel[] skillMod = new SkillModel[5];
    private SkillModel skillModelUpgrade;
    private InventoryItemModelList inventoryList;
    private InventoryItemModel itemToReshuffle;
    private ItemModelList listItem;
    private MonsterHeroMenu characterUi;
    private List<MonsterSkill> monsterSkills;
    private UnityEngine.Sprite[] diamondAndTicketIcon;

    /// <summary>
    /// Like colors, index 0 is used when the selected skill is locked and index 1 when it is
    /// unlocked.
    /// </summary>
    private Sprite[] buttonSprites = new Sprite[2];
    private Button[] buttonsSkill;
    private Color32[] colors = new Color32[2];

    /// <summary>
    /// Values captured before a reshuffle or lock, sent later with the analytics events.
    /// </summary>
    private int reshuffleTicketBeforeShuffle;
    private int diamondBeforeShuffle;
    private int skillLockerBeforeSkillLock;
    /// <summary>
    /// -1 means no skill is selected.
    /// </summary>
    private int indexSkill = -1;
    /// <summary>
    /// Slot that SetPerFrame reselects after a refresh. Lock and upgrade successes set it, and so
    /// does the static LastIndex setter.
    /// </summary>
    private int lastIndex;
    /// <summary>
    /// Number of unlocked skills, rebuilt by CheckSkill. The reshuffle button is interactable only
    /// while it is above 0.
    /// </summary>
    private int skillRemain;

    /// <summary>
    /// Parallel lists filled by UpgradeSkill: the name of each short material and how many more are
    /// needed.
    /// </summary>
    private List<string> materialNames = new List<string>();
    private List<int> materialNeeds = new List<int>();

    private string slash;
    private string skillMax1;
    private string skillMax2;
    private string skillMax3;
    private string notEnough;

    private List<SkillUpMaterial> skillMaterials = new List<SkillUpMaterial>();

    //Warna
    private string codeRed = "<color=#FF0000FF>"; //warna merah
    /// <summary>
    /// Rich-text color tags placed around material counts in SetMaterialCount. Other classes read
    /// them through the static getters.
    /// </summary>
    private string codeGreen = "<color=#13FF00FF>"; //warna hijau
    private string closeColor = "</color>"; //tanda penutup

    /// <summary>
    /// Material list for the selected skill's current level, handed to SkillUp.AskToUpgrade.
    /// </summary>
    private List<SkillUpMaterial> askSkillMaterials = new List<SkillUpMaterial>();

    #region REQUEST_PARAM

    /// <summary>
    /// Request models are kept in fields while a request is pending, and the success handlers set
    /// them back to null.
    /// </summary>
    private SkillLockRequestModel modelSkillReq;
    private SkillRollRequestModel RollRequest;
    private SkillUpRequestModel upgradeRequest;
    private static NetworkRequest.DOnRequestFail agm;

    #endregion

    /// <summary>
    /// SetButtonSkills needs skillEquipped already assigned in the Inspector. SetAttribute loads
    /// every localized string and sprite used later.
    /// </summary>
    private void Awake()
    {
        instance = this;
        listItem = GameData.Instance.Items;
        SetButtonSkills();
        SetAttribute();
    }

    /// <summary>
    /// Passed as the cancel callback of the upgrade popups.
    /// </summary>
    private void DisablePopUpSkill()
    {
        SkillUp.instance.DisableThis();
    }

    /// <summary>
    /// Looks up localized texts by key in GameData.Instance.UIContent and sprites by name in
    /// SpriteManager. Everything is cached in fields, so later methods use these lookups without
    /// repeating them.
    /// </summary>
    private void SetAttribute()
    {
        //Setting untuk Upgrade Skill
        skillLevelString1 = GameData.Instance.UIContent.Get("pop_TEXT_ENHANCEMENTS_1").Content;
        skillLevelString2 = GameData.Instance.UIContent.Get("pop_TEXT_ENHANCEMENTS_2").Content;
        skillLevelString3 = GameData.Instance.UIContent.Get("pop_TEXT_ENHANCEMENTS_3").Content;
        skillMax1 = GameData.Instance.UIContent.Get("txt_MAX_SKILL_LEVEL_1").Content;
        skillMax2 = GameData.Instance.UIContent.Get("txt_MAX_SKILL_LEVEL_2").Content;
        skillMax3 = GameData.Instance.UIContent.Get("txt_MAX_SKILL_LEVEL_3").Content;

        //Texture warna
        buttonSprites[0] = SpriteManager.GetSprite("button_1");
        buttonSprites[1] = SpriteManager.GetSprite("button_2");

        //Setting untuk Skill Lock / Unlock
        lockUnlockString[0] = GameData.Instance.UIContent.Get("pop_UNLOCK").Content;
        lockUnlockString[1] = GameData.Instance.UIContent.Get("pop_LOCK").Content;
        lockAndUnlockKey[0] = GameData.Instance.UIContent.Get("txt_SKILL_UNLOCK").Content;
        lockAndUnlockKey[1] = GameData.Instance.UIContent.Get("txt_SKILL_LOCKED").Content;

        slash = GameData.Instance.UIContent.Get("txt_SLASH").Content;

        // If parsing fails, the entry keeps the default Color32, which is fully transparent black.
        if (ColorUtility.TryParseHtmlString("#d9fffd", out var col))
        {
            colors[0] = col;
        }

        if (ColorUtility.TryParseHtmlString("#ffd9d9", out col))
        {
            colors[1] = col;
        }

        //Setting untuk Skill Reshuffle
        diamondAndTicketIcon = new Sprite[2];
        // Index 0 (gems) is used when the player has no IT0038 item, and index 1 (ticket) when
        // they have one. diamondAndTicketText uses the same indexing.
        diamondAndTicketIcon[0] = SpriteManager.GetSprite("icon_gems"); //Diamond
        diamondAndTicketIcon[1] = SpriteManager.GetSprite("item_ticket_2"); //Skill Ticket

        diamondAndTicketText = new string[2];
        diamondAndTicketText[0] = GameData.Instance.UIContent.Get("txt_CONSUME_TO_RESHUFFLE").Content;
        diamondAndTicketText[1] = GameData.Instance.UIContent.Get("pop_TEXT_USE_SKILL_TICKET").Content;

        //Setting untuk Meterial
        notEnough = GameData.Instance.UIContent.Get("pop_NOT_ENOUGH").Content;
    }

    /// <summary>
    /// Only the second half of skillEquipped holds buttons. With 10 entries, c is 5 and
    /// buttonsSkill[0..4] comes from skillEquipped[5..9]. With an odd count such as 11, c is still
    /// 5 and the last entry is skipped.
    /// </summary>
    private void SetButtonSkills()
    {
        var c = skillEquipped.Length / 2;
        buttonsSkill = new Button[c];

        for (int i = c; i < c * 2; i++)
        {
            buttonsSkill[i - c] = skillEquipped[i].GetComponent<Button>();
        }
    }

    private void DisableAllButton()
    {
        // Clearing the selection means the next ChangeSkill is not skipped and re-enables no
        // earlier button.
        indexSkill = -1;
        foreach (var b in buttonsSkill)
        {
            b.interactable = false;
        }
    }


    public void SetSkill(MonsterHeroMenu _characterUi)
    {
        // Reset because CheckSkill counts the unlocked skills again from zero.
        skillRemain = 0;
        characterUi = _characterUi;

        boxModel = characterUi.boxModel;
        monsterSkills = characterUi.boxModel.MonsterSkills;

        StartCoroutine(SetPerFrame());
    }

    /// <summary>
    /// Loads the box by its index in the session's monster box. This overload leaves characterUi
    /// unchanged, and the success handlers later call Refresh on it.
    /// </summary>
    public void SetSkill(int index)
    {
        skillRemain = 0;

        boxModel = SessionManager.CurrentSession.GetMonsterBox().Get(index);
        monsterSkills = boxModel.MonsterSkills;

        StartCoroutine(SetPerFrame());
    }

    /// <summary>
    /// Spreads the setup over end-of-frame waits. ShowSkill must fill skillMod before ChangeSkill
    /// reads skillMod[lastIndex] at the last step.
    /// </summary>
    private IEnumerator SetPerFrame()
    {
        yield return new WaitForEndOfFrame();
        StartCoroutine(ShowSkill());

        yield return new WaitForEndOfFrame();
        CheckSkill();

        yield return new WaitForEndOfFrame();
        ChangeSkill(lastIndex);
    }


    public void ChangeSkill(int no)
    {
        // Selecting the slot that is already selected does nothing, unless a server action has
        // just changed the data.
        if (no == indexSkill && !isUpgrading)
        {
            return;
        }

        if (isUpgrading)
        {
            isUpgrading = false;
        }

        // Must run before indexSkill is overwritten, because ChangeColorButton re-enables the
        // button of the previous index.
        ChangeColorButton(no);
        indexSkill = no;
        skillModelUpgrade = skillMod[no];

        // Sets the lock button before SetMaterial redraws the materials.
        WhetherSkillIsLocked(no);
        StartCoroutine(SetMaterial());
    }

    private IEnumerator ShowSkill()
    {
        yield return new WaitForEndOfFrame();
        // Resets the selection so that the ChangeSkill(lastIndex) call in SetPerFrame always
        // redraws.
        indexSkill = -1;
        var index1 = -1;
        var index2 = 4;
        var length = monsterSkills.Count;

        for (int i = 0; i < length; i++) /*memberikan tampilan skill hero yang sudah di masukan ke dalam box*/
        {
            buttonsSkill[i].interactable = true;
        }

        // Example: with 3 skills and 5 buttons, buttons 3 and 4 are disabled and skillStats 3, 4,
        // 8 and 9 are locked. More skills than buttons would throw at buttonsSkill[i].
        for (var i = length; i < buttonsSkill.Length; i++)
        {
            buttonsSkill[i].interactable = false;
            var i1 = i + 5;
            skillStats[i].LockSkill();
            skillStats[i1].LockSkill();
        }

        // Each skill is written to both rows. index1 runs 0, 1, 2… and index2 starts at 4, so it
        // runs 5, 6, 7….
        for (int i = 0; i < length; i++)
        {
            skillMod[i] = monsterSkills[i].Model;
            index1++;
            index2++;
            SetSkillStat(index1, monsterSkills[i]);
            SetSkillStat(index2, monsterSkills[i]);
        }
    }

    protected void SetSkillStat(int indexSkill, MonsterSkill model)
    {
        skillStats[indexSkill].SetStatus(model);
    }

    /// <summary>
    /// Shows one material slot per required item for the next level. The spawned objects are kept
    /// in materialSpawned and reused across calls.
    /// </summary>
    private IEnumerator SetMaterial()
    {
        // Read fresh each time so the counts reflect the latest transaction. AddIndexSkillLocked
        // and UpgradeSkill also read this field.
        inventoryList = SessionManager.CurrentSession.GetInventory();

        SetEnhancement();
        int lvlSkill = monsterSkills[indexSkill].SkillLevel;
        int count = skillModelUpgrade.Param.Length;
        // Upgrading is possible only while the level is below the number of Param values. Example:
        // 3 values and level 3 means the skill is at max and the method stops here.
        upgradeButton.MyInteractable = (lvlSkill < count);

        if (count <= lvlSkill)
        {
            yield break;
        }

        yield return new WaitForEndOfFrame();

        // Materials is indexed by level - 1, so a level-1 skill uses Materials[0].
        skillMaterials = skillModelUpgrade.Materials[lvlSkill - 1].MaterialList;
        int length2 = skillMaterials.Count;
        // With more than one material, the last one is not displayed: 3 materials show 2, and 1
        // material shows 1.
        length2 = (length2 > 1) ? length2 - 1 : length2;

        for (int i = 0; i < (length2); i++)
        {
            // The pool grows one object per loop step only while it is shorter than needed, so
            // earlier objects are reused.
            if (materialSpawned.Count < (length2))
            {
                materialSpawned.Add(Instantiate(prefabMaterial, materialSkillContainer));
            }

            materialSpawned[i].gameObject.SetActive(true);
            SetMaterialCount(skillMaterials[i], materialSpawned[i]);

            yield return new WaitForFixedUpdate();
        }

        // Hides pooled slots left over from a skill that needed more materials.
        for (int i = length2; i < materialSpawned.Count; i++)
        {
            materialSpawned[i].gameObject.SetActive(false);
        }
    }

    //Mendapatkan text info skill yang akan diupgrade
    private void SetEnhancement()
    {
        // Param has one value per level, and Param[level - 1] is the current one, so the level
        // must be at least 1. Example: with 3 values and level 2, the text shows Param[1] becoming
        // Param[2]; at level 3 the max-level text shows Param[2].
        MonsterSkill monsterSkill = monsterSkills[indexSkill];
        var monsterSkillLv = monsterSkill.SkillLevel;
        var b = monsterSkillLv >= skillModelUpgrade.Param.Length;

        if (b)
        {
            string skillBefore = skillModelUpgrade.Param[monsterSkillLv - 1];
            var skillLevel1 = Util.GetFormattedString(skillMax1, monsterSkillLv);
            var skillLevel4 = Util.GetFormattedString(skillMax3, skillBefore);

            textUpgradeInfo.text = skillLevel1 + Environment.NewLine + skillMax2 + Environment.NewLine + skillLevel4 +
                                   Environment.NewLine + skillModelUpgrade.SkillUpgradeInfo;
        }
        else
        {
            string skillBefore = skillModelUpgrade.Param[monsterSkillLv - 1];
            string skillAfter = skillModelUpgrade.Param[monsterSkillLv];
            var skillLevel1 = Util.GetFormattedString(skillLevelString1, monsterSkillLv);
            var skillLevel3 = Util.GetFormattedString(skillLevelString3, skillBefore, skillAfter);

            textUpgradeInfo.text = skillLevel1 + Environment.NewLine + skillLevelString2 +
                                   Environment.NewLine + skillLevel3 + Environment.NewLine +
                                   skillModelUpgrade.SkillUpgradeInfo;
        }

        monsterSkill = null;
    }

    //Set Material Skill Di panel Upgrade
    private void SetMaterialCount(SkillUpMaterial skillMaterial, GameObject go)
    {
        // Builds a "have/need" string with the localized slash format. If the player has enough,
        // the needed amount is shown in green. Otherwise the held amount is shown in red, or a red
        // 0 if the item is missing. Example: need 5, hold 3 gives red 3 over 5; hold 7 gives green
        // 5 over 5.
        string finalCount = string.Empty;
        if (inventoryList.Get(skillMaterial.ItemId) != null)
        {
            var c = (inventoryList.Get(skillMaterial.ItemId).Quantity >= skillMaterial.Quantity)
                ? codeGreen + skillMaterial.Quantity + closeColor
                : codeRed + inventoryList.Get(skillMaterial.ItemId).Quantity + closeColor;
            finalCount = Util.GetFormattedString(slash, c, skillMaterial.Quantity.ToString());
        }
        else
        {
            var d = codeRed + 0 + closeColor;
            finalCount = Util.GetFormattedString(slash, d, skillMaterial.Quantity.ToString());
        }

        // Only the text is built when no target object is given.
        if (go != null)
        {
            go.GetComponent<ItemTab>().Set(listItem.Get(skillMaterial.ItemId), finalCount);
        }
    }


    //Lock Unlock
    #region LOCK_UNLOCK

    public void LockSkill()
    {
        // An unlocked skill opens the lock confirmation popup and records how many locker items
        // the player holds. A locked skill is unlocked at once. skillRemain is raised when the
        // request is sent, and SetSkill later recounts it from scratch.
        if (!isLocked)
        {
            skillUpScreen.SetActive(true);
            CharacterManager.Instance.SetInPopUp();
            SkillUp.instance.isLock = true;
            SkillUp.instance.AskToLock(skillModelUpgrade.SkillLock);
            GetSkillLockerBeforeLock();
        }
        else
        {
            DoLockingSkill(SkillLockAction.UNLOCK);
            skillRemain++;
        }
    }

    private void GetSkillLockerBeforeLock()
    {
        InventoryItemModelList itemInventoryLists = SessionManager.CurrentSession.GetInventory();
        InventoryItemModel itemInventoryModel = itemInventoryLists.Get(skillModelUpgrade.SkillLock.ItemId);
        // 0 when the locker item is not in the inventory.
        skillLockerBeforeSkillLock = itemInventoryModel?.Quantity ?? 0;
    }

    private void CheckSkill()
    {
        var skillLength = monsterSkills.Count;
        for (var index = 0; index < skillLength; index++)
        {
            // Locked skills show their overlay; unlocked ones are added to skillRemain, which
            // enables reshuffle.
            if (monsterSkills[index].IsLocked)
            {
                SetBoolLock(true, index);
            }
            else
            {
                skillRemain++;
                SetBoolLock(false, index);
            }
        }
    }

    private void CheckSkillRemain()
    {
        reshuffleButton.MyInteractable = skillRemain > 0;
    }

    private void WhetherSkillIsLocked(int index)
    {
        // An index past the box's skills leaves the lock button showing its previous state.
        if (index >= monsterSkills.Count)
        {
            return;
        }

        CheckSkillRemain();
        var _isLocked = monsterSkills[index].IsLocked;
        int indexColor = _isLocked ? 0 : 1;
        buttonLock.sprite = buttonSprites[indexColor];
        textLockUnlock.text = lockUnlockString[indexColor];
        textLockUnlock.font = fontsLockUnlock[indexColor];
        textLockUnlock.color = colors[indexColor];
        isLocked = _isLocked;
    }

    // Boolean lock / unlock skill
    private void SetBoolLock(bool action, int index)
    {
        lockSkillGameObject[index].SetActive(action);
    }

    //Lock skill
    public void AddIndexSkillLocked()
    {
        // Only checks that the locker item is in the inventory. If it is missing, a popup names
        // item IT0016 and offers the shop.
        InventoryItemModel itemInventoryModel = inventoryList.Get(skillModelUpgrade.SkillLock.ItemId);
        if (itemInventoryModel != null)
        {
            DoLockingSkill(SkillLockAction.LOCK);
            // Lowered when the request is sent, mirroring the unlock path in LockSkill.
            skillRemain--;
        }
        else
        {
            string notEnough =
                this.notEnough + GameData.Instance.Items.Get("IT0016").ItemName;
            UiManager.instance.TwoOptionPopup(notEnough,
                GameData.Instance.UIContent.Get("txt_CANCEL").Content,
                null,
                GameData.Instance.UIContent.Get("txt_SHOP").Content,
                ToShop);
        }
    }

    /// <summary>
    /// Sends the box id, the selected skill index and the action. The request is registered as
    /// important before it is sent.
    /// </summary>
    public void DoLockingSkill(SkillLockAction action)
    {
        UiManager.instance.ShowLoadingNetwork();
        NetworkRequest locking_req = new NetworkRequest("7");

        modelSkillReq = new SkillLockRequestModel();
        modelSkillReq.MonsterBoxIndex = boxModel.BoxId;
        modelSkillReq.SkillIndex = indexSkill;
        modelSkillReq.Action = action;
        locking_req.PutModel(modelSkillReq);

        locking_req.OnSuccess += res =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel) res);
            // isUpgrading and lastIndex together make the refreshed panel reselect and redraw the
            // same skill.
            isUpgrading = true;


            UiManager.instance.HideLoadingNetwork();
            lastIndex = indexSkill;
            ShowReportSkillLocked((int) action);
            characterUi.Refresh();
            SendAnalyticLockSkill();

            modelSkillReq = null;
        };
        locking_req.OnFailure += msg =>
        {
            // The panel state stays unchanged on failure; only the message popup is shown and the
            // loading indicator is hidden.
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content);
            UiManager.instance.HideLoadingNetwork();
        };
        NetworkManager.instance.AssignImportantRequest(locking_req);
        NetworkManager.Instance.SendRequest(locking_req);
    }

    private void ShowReportSkillLocked(int index)
    {
        // Uses the selected skill's name, so indexSkill must not change while the request is
        // pending.
        var text = Util.GetFormattedString(lockAndUnlockKey[index], skillModelUpgrade.SkillName);
        UiManager.instance.ShowReport(text, 0);
    }

    private void SendAnalyticLockSkill()
    {
        var uidSkillLock = new UIDSkillLock();
        uidSkillLock.skill = skillModelUpgrade.SkillName;
        // The locker count captured by GetSkillLockerBeforeLock, before the transaction was
        // applied.
        uidSkillLock.skill_lock = skillLockerBeforeSkillLock;

        Analytic.Instance.Send(AnalyticType.skill_lock, uidSkillLock);
    }


    #endregion

    //Skill Info
    #region SKILL_INFO

    public void SetSkillInfo(int no)
    {
        // Acts as a toggle. Pressing the slot whose popup is open closes it and resets
        // indexBeforeInfo. Any other slot is tinted gray, the previous one goes back to white, and
        // a new info popup is created as a child of this object.
        DestroyPopup();
        skillEquipped[no].color = Color.white;

        if (no == indexBeforeInfo)
        {
            indexBeforeInfo = -1;
            return;
        }

        ChangeColorButtonInfo(no);

        indexBeforeInfo = no;
        prefabSpawned = Instantiate(prefabSkillInfo, this.transform.position, this.transform.rotation, transform);
        // SkillInfo.instance is read right after Instantiate to fill the new popup.
        SkillInfo.instance.Set(monsterSkills[no], no);
    }

    #endregion

    //Skill Reshuffle
    #region SKILL_RESHUFFLE

    public void AskToReshuffleSkill()
    {
        // Prefers the IT0038 ticket; without it the gem icon and text are shown and the count
        // comes from IT0036. Example: no IT0038 and 120 of IT0036 give index 0 and a count of 120.
        // itemToReshuffle keeps the item whose quantity CheckDiamondsToReshuffle checks.
        diamondBeforeShuffle = SessionManager.CurrentSession.GetGem();
        skillUpScreen.SetActive(true);
        CharacterManager.Instance.SetInPopUp();

        var ticket = SessionManager.CurrentSession.GetInventory().Get("IT0038");
        var ticketDump = SessionManager.CurrentSession.GetInventory().Get("IT0036");

        bool haveTicket = false;
        haveTicket = (ticket != null);
        var index = haveTicket ? 1 : 0;

        reshuffleTicketBeforeShuffle = haveTicket ? ticket.Quantity : 0;
        var reshuffleCount = reshuffleTicketBeforeShuffle;
        if (ticket == null)
        {
            reshuffleCount = ticketDump == null ? 0 : ticketDump.Quantity;
            itemToReshuffle = ticketDump;
        }
        else
        {
            itemToReshuffle = ticket;
        }

        SkillUp.instance.AskToReshuffleSkill(monsterSkills,
            diamondAndTicketIcon[index],
            reshuffleCount,
            diamondAndTicketText[index],
            haveTicket);
    }

    public void CheckDiamondsToReshuffle(int price)
    {
        // Depends on AskToReshuffleSkill having set itemToReshuffle. If neither item is held, it
        // is null and the not-enough popup is shown.
        if (itemToReshuffle != null && price <= itemToReshuffle.Quantity)
        {
            ReshufflingSkill();
        }
        else
        {
            UiManager.instance.TwoOptionPopup(
                GameData.Instance.UIContent.Get("pop_TEXT_NOT_ENOUGH_DIAMONDS").Content,
                GameData.Instance.UIContent.Get("txt_CANCEL").Content,
                null,
                GameData.Instance.UIContent.Get("txt_SHOP").Content,
                ToShop);
        }
    }

    private void ReshufflingSkill()
    {
        UiManager.instance.ShowLoadingNetwork();
        // The roll request carries only the box id.
        NetworkRequest skill_roll = new NetworkRequest("8");

        RollRequest = new SkillRollRequestModel();
        RollRequest.MonsterBoxIndex = boxModel.BoxId;
        skill_roll.PutModel(RollRequest);

        skill_roll.OnSuccess += res =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel) res);
            characterUi.Refresh();
            // The loading indicator stays up until SuccesReshuffleSkill hides it half a second
            // later.
            Invoke(nameof(SuccesReshuffleSkill), 0.5f);

            RollRequest = null;
        };

        skill_roll.OnFailure += msg =>
        {
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content);
            UiManager.instance.HideLoadingNetwork();
            RollRequest = null;
        };

        NetworkManager.instance.AssignImportantRequest(skill_roll);
        NetworkManager.Instance.SendRequest(skill_roll);
    }

    private void SuccesReshuffleSkill()
    {
        UiManager.instance.HideLoadingNetwork();

        // Replaces the confirmation popup with the reshuffle result panel.
        skillUpScreen.SetActive(false);
        reshufflePanel.SetActive(true);

        ReshuffleSkill.SetupReshuffleSkill(monsterSkills);

        // Makes the next ChangeSkill redraw even for the same slot.
        isUpgrading = true;
        SendAnalyticReshuffleSkill();
    }

    private void SendAnalyticReshuffleSkill()
    {
        var uidSkillShuffle = new UIDSkillShuffle();
        uidSkillShuffle.diamond = diamondBeforeShuffle;
        uidSkillShuffle.ticket = reshuffleTicketBeforeShuffle;

        var monSkillLength = monsterSkills.Count;
        // Only the first five skills are reported, one per field; any further skills are ignored
        // by the switch.
        for (var i = 0; i < monSkillLength; i++)
        {
            switch (i)
            {
                case 0:
                    uidSkillShuffle.skill1 = monsterSkills[i].Model.SkillName;
                    break;
                case 1:
                    uidSkillShuffle.skill2 = monsterSkills[i].Model.SkillName;
                    break;
                case 2:
                    uidSkillShuffle.skill3 = monsterSkills[i].Model.SkillName;
                    break;
                case 3:
                    uidSkillShuffle.skill4 = monsterSkills[i].Model.SkillName;
                    break;
                case 4:
                    uidSkillShuffle.skill5 = monsterSkills[i].Model.SkillName;
                    break;
            }
        }

        Analytic.Instance.Send(AnalyticType.skill_shuffle, uidSkillShuffle);
    }

    #endregion

    //Untuk popup skill
    private void DestroyPopup()
    {
        // prefabSpawned is non-null only after SetSkillInfo has created a popup.
        if (prefabSpawned != null)
        {
            SkillInfo.instance.Close();
        }
    }

    // Merubah warna button skill di panel Skill
    private void ChangeColorButton(int no)
    {
        // The selected button is shown by making it non-interactable. The previous one is
        // re-enabled, which is why indexSkill must still hold the old value here.
        if (indexSkill >= 0)
        {
            buttonsSkill[indexSkill].interactable = true;
        }

        buttonsSkill[no].interactable = false;
    }

    // Merubah warna button skill di panel skill info
    private void ChangeColorButtonInfo(int no)
    {
        // Gray marks the slot whose info popup is open, and white restores the previous one.
        if (indexBeforeInfo >= 0)
        {
            skillEquipped[indexBeforeInfo].color = Color.white;
        }

        skillEquipped[no].color = Color.gray;
    }

    //Skill Upgrade
    #region SKILL_UPGRADE

    public void AskUpgradeSkill()
    {
        // Stops when there is no Materials entry for level - 1. Example: 2 entries and level 3
        // means 2 <= 2, so no popup opens.
        var skillLevel = monsterSkills[indexSkill].SkillLevel;

        if (skillModelUpgrade.Materials.Count <= skillLevel - 1)
        {
            return;
        }

        askSkillMaterials = skillModelUpgrade.Materials[skillLevel - 1].MaterialList;
        skillUpScreen.SetActive(true);

        SkillUp.instance.AskToUpgrade(askSkillMaterials);
    }

    /// <summary>
    /// Checks each required material against inventoryList. A held item that is short records the
    /// difference, for example need 10 and hold 4 records 6. A missing item records its full
    /// quantity, with the name taken from GameData. An empty list is treated as max level.
    /// </summary>
    public void UpgradeSkill(List<SkillUpMaterial> skillMaterials)
    {
        var skillLevel = monsterSkills[indexSkill].SkillLevel;

        var materialLength = skillMaterials.Count;
        var result = new bool[materialLength];
        int count = 0;
        bool startUpgrade = false;
        materialNames.Clear();
        materialNeeds.Clear();

        if (materialLength > 0)
        {
            for (var i = 0; i < materialLength; i++)
            {
                var material = inventoryList.Get(skillMaterials[i].ItemId);
                if (material != null)
                {
                    var availableItem = material.Quantity;
                    if (availableItem >= (skillMaterials[i].Quantity))
                    {
                        result[i] = true;
                    }
                    else
                    {
                        result[i] = false;
                        int itemNeeded = (skillMaterials[i].Quantity) - availableItem;
                        materialNames.Add(skillMaterials[i].Model.ItemName);
                        materialNeeds.Add(itemNeeded);
                    }
                }
                else
                {
                    materialNames.Add(GameData.Instance.Items.Get(skillMaterials[i].ItemId).ItemName);
                    materialNeeds.Add(skillMaterials[i].Quantity);
                    result[i] = false;
                }
            }

            for (var i = 0; i < materialLength; i++)
            {
                if (result[i])
                {
                    count++;
                }
            }

            startUpgrade = true;
        }
        else
        {
            UiManager.instance.TwoOptionPopup(GameData.Instance.UIContent.Get("txt_MAX_LEVEL").Content,
                GameData.Instance.UIContent.Get("txt_CANCEL").Content,
                DisablePopUpSkill,
                GameData.Instance.UIContent.Get("txt_SHOP").Content,
                ToShop);
        }

        if (startUpgrade)
        {
            // The upgrade starts only if every material passed. Otherwise one popup lists each
            // shortage on its own line.
            if (count == materialLength)
            {
                UiManager.instance.ShowLoadingNetwork();
                SkillUpgrade();
            }
            else
            {
                string errItemNotEnough =
                    GameData.Instance.UIContent.Get("pop_ERROR_ITEM_NOT_ENOUGH").Content;

                var length = materialNames.Count;
                for (var i = 0; i < length; i++)
                {
                    errItemNotEnough += Environment.NewLine;
                    errItemNotEnough += Util.GetFormattedString(
                        GameData.Instance.UIContent.Get("txt_ITEM_NEEDED").Content,
                        materialNames[i], materialNeeds[i]);
                }

                UiManager.instance.TwoOptionPopup(
                    errItemNotEnough,
                    GameData.Instance.UIContent.Get("txt_CANCEL").Content,
                    DisablePopUpSkill,
                    GameData.Instance.UIContent.Get("txt_SHOP").Content,
                    ToShop);

                // Runs right after the shortage popup is opened.
                CharacterManager.Instance.SetOutPopUp();
            }
        }
    }

    private void SkillUpgrade()
    {
        // The loading indicator was shown by UpgradeSkill; both handlers hide it.
        NetworkRequest skillUp = new NetworkRequest("k");

        upgradeRequest = new SkillUpRequestModel();
        upgradeRequest.MonsterBoxId = boxModel.BoxId;
        upgradeRequest.SkillIndex = indexSkill;
        skillUp.PutModel(upgradeRequest);

        skillUp.OnSuccess += res =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel) res);
            SuccesUpgradeSkill();
            upgradeRequest = null;
        };

        skillUp.OnFailure += msg =>
        {
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content);
            UiManager.instance.HideLoadingNetwork();
            upgradeRequest = null;
        };

        NetworkManager.instance.AssignImportantRequest(skillUp);
        NetworkManager.Instance.SendRequest(skillUp);
    }

    private void SuccesUpgradeSkill()
    {
        isUpgrading = true;

        // Set before the refresh so that SetPerFrame reselects the upgraded skill.
        lastIndex = indexSkill;
        SkillUp.instance.SuccesUpgradeSkill(monsterSkills[indexSkill]);

        UiManager.instance.HideLoadingNetwork();

        UpdateTutorial();
        characterUi.Refresh();
        // Clears the cached material entries once the upgrade has gone through.
        ResetTimer();

        var uidSkillUpgrade = new UIDSkillUpgrade();
        uidSkillUpgrade.skillLevel = monsterSkills[indexSkill].SkillLevel;
        uidSkillUpgrade.skillName = monsterSkills[indexSkill].Model.SkillName;
        Analytic.Instance.Send(AnalyticType.skill_upgrade, uidSkillUpgrade);
    }

    private void UpdateTutorial()
    {
        // Only reports to the tutorial when one exists and the tutorial mode is on.
        if (Tutorial.instance != null && UiManager.instance.isTutorialOn)
        {
            Tutorial.instance.SetUpgradeSuccessful(true);
        }
    }

    public void LockSkillStats()
    {
        // Locks every slot in both rows, not only the ones past the skill count.
        foreach (var stat in skillStats)
        {
            stat.LockSkill();
        }
    }

    #endregion

    private void ResetTimer()
    {
        // Clears only the first timerUpgrade entries, then sets the count back to 0.
        for (int i = 0; i < timerUpgrade; i++)
        {
            inventoryItemArray[i] = null;
            materialQuantity[i] = 0;
        }

        timerUpgrade = 0;
    }

    private Sprite GenerateMaterial(string iconName)
    {
        // iconName must be an item id known to listItem, and the sprite is looked up by that
        // item's ResourceName.
        var itemModel = listItem.Get(iconName);
        return SpriteManager.GetSprite(itemModel.ResourceName);
    }

    private void ToShop()
    {
        // Hides the popup first, then opens the shop with this screen's name and sets the shop
        // type to regular.
        skillUpScreen.SetActive(false);
        UiManager.instance.OpenShopDirectly("CharacterManager");
        ShopManager.ShopType = ShopIndex.REGULAR;
    }

    /// <summary>
    /// Static accessors read the fields of the last instance that ran Awake.
    /// </summary>
    public static GameObject PopupUpgradeSkill => instance.skillUpScreen;

    /// <summary>
    /// Write-only; sets the slot that SetPerFrame selects on the next load.
    /// </summary>
    public static int LastIndex
    {
        set { instance.lastIndex = value; }
    }

    public static string Slash
    {
        get { return instance.slash; }
    }

    //Warna
    public static string RedColorCode
    {
        get { return instance.codeRed; }
    }

    public static string GreenColorCode
    {
        get { return instance.codeGreen; }
    }

    public static string CloseColorCode
    {
        get { return instance.closeColor; }
    }
}
