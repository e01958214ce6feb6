/*
 * Runs the hero screen, with one slot per monster in the session's box and three tabs chosen
 * through buttons (0 formation, 1 tournament, 2 trade). LoadSelf builds the slots through
 * CheckFormation, which spawns, destroys or only re-enables slots so their count matches the box.
 * ShowUp switches tabs and re-syncs. Leaving by home or Close first requires a valid party via
 * CheckMonsters, then saves it with SaveToServer and routes to the main menu, PVP or world map.
 * Static members read and write the single instance set in Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HeroMenu : IUIObject {

    public static HeroMenu instance;

    public bool fromBattlePreparation;
    public bool isBack;

    [SerializeField] private GameObject prefabMonster;
    [SerializeField] private ButtonText[] buttons;
    [SerializeField] private Transform posFormation;


    private LeantweenEditor helper;
    /// <summary>
    /// -1 means no slots have been built, so the first CheckFormation always sees a different count
    /// and spawns.
    /// </summary>
    private int currentCount = -1;
    /// <summary>
    /// lastIndex is the tab reopened on the next enable; indexBefore is the selected tab whose
    /// button is disabled, and is -1 before any tab is chosen.
    /// </summary>
    private int lastIndex, indexBefore = -1;
    private int[] newIds;
    /// <summary>
    /// SetIdFormation replaces this with a reference to UiManager.BoxIdMonster, so both names share
    /// one array.
    /// </summary>
    private int[] idsMonster = new int[3];
    private bool isInitialized, isOnTrade, isOnFormation;
    private Material greyMat;

    private string characterStatUiKey = "CharacterManager";
    private string pvpUiKey = "PVP";
    private string mainMenuUiKey = "Main Menu UI";
    private string worldmapUiKey = "Worldmap";

    /// <summary>
    /// Method names passed as strings to Invoke and StopCoroutine.
    /// </summary>
    private string setHomeMethode = "SetHome";
    private string enableMonsterMethode = "EnableMonster";

    private UiManager ui;
    private Coroutine routine;

    private List<MonsterHeroMenu> monstersHeroMenu = new List<MonsterHeroMenu>();
    private List<int> newTournamentIds = new List<int>();

    //if verif id monster is done
    private bool isReady;

    [SerializeField] private RectTransform[] rectPos;

    public override System.Collections.IEnumerator LoadSelf() {
        yield return StartCoroutine(SetAll());
    }

    /// <summary>
    /// Builds the slots, then marks the formation tab as selected by disabling its button; isReady
    /// lets Close act on back presses.
    /// </summary>
    private IEnumerator SetAll() {
        yield return StartCoroutine(CheckFormation());
        isInitialized = true;
        isOnFormation = true;

        buttons[0].MyInteractable = false;
        indexBefore = 0;
        isReady = true;
        yield return new WaitForEndOfFrame();
    }

    private void Awake() {
        instance = this;
        helper = GetComponent<LeantweenEditor>();
        ui = UiManager.instance;
        greyMat = MainMenu.GreyShader;
    }

    /// <summary>
    /// When isXRes is set, the slot grid is shrunk to 100x100 cells and the rectPos transforms are
    /// repositioned.
    /// </summary>
    void Start(){
        if(UiManager.isXRes){
            GameObject g = posFormation.gameObject;
            GridLayoutGroup l = g.GetComponent<GridLayoutGroup>();
            Vector2 v = new Vector2(100f, 100f);
            l.cellSize = v;
            StartCoroutine(UiManager.SetPosRect(rectPos, 50f, 0.4f));
        }
    }

    /// <summary>
    /// Undoes OnEnable. The home action is reset only if it is still ToHome, so a handler set by
    /// another screen is kept, and Close is unsubscribed so back handlers don't stack across
    /// enables.
    /// </summary>
    private void OnDisable() {
        isBack = false;
        TradeMonster.PopupConfirmation.SetActive(false);
        isOnTrade = false;
        foreach(var item in monstersHeroMenu) {
            item.gameObject.SetActive(false);
        }

        if(UiManager.GetCurrentHomeAction == ToHome) {
            UiManager.ResetHomeAction();
        }

        UiManager.instance.backClick -= Close;

        isReady = false;
    }

    /// <summary>
    /// The first enable only registers handlers; later enables reopen lastIndex after 0.15 s, once
    /// LoadSelf has set isInitialized.
    /// </summary>
    void OnEnable() {
        if(isInitialized) {
            StartCoroutine(CallLastMenu(0.15f));   
            if(UiManager.isXRes){
                StartCoroutine(UiManager.SetPosRect(rectPos, 50f, 0.4f));
            }
        }

        UiManager.SetHomeAction(ToHome);
        helper.Play("In");

        SetIdFormation();
        MonsterSpawner.instance.DisableAllPositions(3);

        UiManager.instance.backClick += Close;
    }

    System.Collections.IEnumerator CallLastMenu(float delay) {
        yield return new WaitForSeconds(delay);
        if(isInitialized) {
            ShowUp(lastIndex);
        }
    }

    private void SetIdFormation() {
        idsMonster = UiManager.BoxIdMonster;
    }

    public void Set() {
        lastIndex = 1;
        ui.ShowUI(characterStatUiKey);
    }

    /// <summary>
    /// A failed check shows the formation error and registers ToHome again after 0.1 s through
    /// SetHome.
    /// </summary>
    private void ToHome() {

        if(!IsInitialized) {
            return;
        }

        if(CheckMonsters()) {
            lastIndex = 0;
            SaveToServer(ToHomeWhenSucces);
        }
        else {
            Formation.ErrorFormation();
            Invoke(setHomeMethode, 0.1f);
        }
    }

    private void SetHome() {
        UiManager.SetHomeAction(ToHome);
    }

    /// <summary>
    /// Static form of the check for use outside the menu; on success it saves the party without a
    /// callback and resets lastIndex to the formation tab.
    /// </summary>
    public static bool IsFormationValid() {
        if(instance.CheckMonsters()) {
            instance.lastIndex = 0;
            instance.SaveToServer(null);
            return true;
        }
        else {
            Formation.ErrorFormation();
            return false;
        }
    }

    /// <summary>
    /// Clears the PVP and battle-preparation flags; animation '0' is played when leaving from the
    /// trade tab, 'Out' otherwise.
    /// </summary>
    private void ToHomeWhenSucces() {
        fromBattlePreparation = false;
        UiManager.IsFromPvp = false;
        string a = isOnTrade ? "0" : "Out";
        helper.Play(a);
        ui.ShowUI(mainMenuUiKey);
        buttons[indexBefore].MyInteractable = true;
        lastIndex = 0;
        UiManager.ResetHomeAction();

        MainMenu.instance.AccessAdventure(true);
    }

    //Popup on back hide -- parse from disable method
    public void Close() {

        //stop method if not initialized
        if(!IsInitialized) {
            return;
        }

        //stop method if it's not ready yet
        if(!isReady) {
            return;
        }

        // A valid party is refreshed with GetMonsters and saved, and OnSuccessUpdateParty then
        // closes the menu; an invalid one only shows the error, and the menu stays open.
        if(CheckMonsters()) {
            UiManager.instance.GetMonsters();
            lastIndex = 0;
            SaveToServer(OnSuccessUpdateParty);
        }
        else {
            Formation.ErrorFormation();
        }
    }

    /// <summary>
    /// A box with fewer than three monsters always passes; otherwise Formation.BoxIdModels must
    /// hold at least three entries. E.g. two owned passes, while five owned with two placed fails.
    /// </summary>
    public bool CheckMonsters() {
        int cm = SessionManager.CurrentSession.GetMonsterBox().GetCount();

        //temp , to prevent unexpected behaviour (better to find the source of the problem
        if(cm < 3) {
            return true;
        }

        if(Formation.BoxIdModels.Count >= 3) {
            return true;
        }
        return false;
        
    }

    /// <summary>
    /// Sends the user's monster indexes as request 'p'. The loading overlay is hidden either way,
    /// but action runs only on success.
    /// </summary>
    private void SaveToServer(UnityAction action) {
        ui.ShowLoadingNetwork();

        NetworkRequest req = new NetworkRequest("p");
        DefaultRequest mod = new DefaultRequest();
        mod.Param = SessionManager.CurrentSession.GetUserModel().MonstersIndex();

        req.PutModel(mod);
        req.OnSuccess += (object res) => {
            ui.HideLoadingNetwork();
            if(action != null) {
                action();
            }
        };

        req.OnFailure += (string msg) => {
            ui.HideLoadingNetwork();
        };

        NetworkManager.instance.AssignImportantRequest(req);
        NetworkManager.Instance.SendRequest(req);
    }

    /// <summary>
    /// Routes after a successful save: the PVP screen when coming from PVP, the main menu when not
    /// from battle preparation, and otherwise the world map after 0.3 s with the party handed to
    /// the battle.
    /// </summary>
    private void OnSuccessUpdateParty() {
        AudioManager.instance.PlayUISFX(UISFX.BACK);
        SessionManager.SaveSession();
        UiManager.ResetHomeAction();
        string a = isOnTrade ? "0" : "Out";
        helper.Play(a);
        buttons[indexBefore].MyInteractable = true;
        lastIndex = 0;

        if(UiManager.IsFromPvp) {
            ui.ShowUI(pvpUiKey);
            BattleMaster.GetMaster().AddCharacter();
            Analytic.Instance.Send(AnalyticType.pvp_formation, null);
        }
        else if(!fromBattlePreparation) {
            ValidateAdventure();
            ui.ShowUI(mainMenuUiKey, 0);
        }
        else {
            SendAnalyticFormationBeforeBattle();

            fromBattlePreparation = false;
            ui.ShowUI(worldmapUiKey, 0.3f);
            BattleMaster.GetMaster().AddCharacter();
            BattlePreparation.SetMonster();
        }
    }

    /// <summary>
    /// Tab switching needs a valid party. The coroutine only starts while the object is active in
    /// the hierarchy, since Unity cannot run coroutines on an inactive object.
    /// </summary>
    public void ShowUp(int no) {
        if(!isInitialized) {
            return;
        }
        if(CheckMonsters()) {
            StopCoroutine(enableMonsterMethode);
            if(gameObject.activeInHierarchy) {
                StartCoroutine(_ShowUp(no));
            }
        }
        else {
            Formation.ErrorFormation();
        }
    }

    public void PlayUISfx(int index) {
        AudioManager.instance.PlayUISFX(index);
    }

    /// <summary>
    /// Copies up to three formation monster names into monster1 to monster3; extra entries are
    /// ignored and missing ones stay unset.
    /// </summary>
    private void SendAnalyticFormationBeforeBattle() {
        UIDBattlePrepFormation dic = new UIDBattlePrepFormation();

        MonsterModel[] ms = SessionManager.CurrentSession.GetMonsterModelFormation();

        int x = ms.Length;
        for(int i = 0; i < x; i++) {
            switch(i) {
                case 0:
                    dic.monster1 = ms[i].MonsterName;
                    break;
                case 1:
                    dic.monster2 = ms[i].MonsterName;
                    break;
                case 2:
                    dic.monster3 = ms[i].MonsterName;
                    break;
                default:
                    break;
            }
        }
        Analytic.Instance.Send(AnalyticType.player_formation, dic);
    }

    /// <summary>
    /// When leaving the formation tab, the placed box ids are compared with UiManager.BoxIdMonster
    /// and, if any differ, the party is re-fetched and saved before the new tab opens.
    /// </summary>
    private IEnumerator _ShowUp(int no) {
        if(isOnTrade) {
            helper.Play("1");
        }

        isOnFormation = no == 0;

        bool isChanged = false;

        if(indexBefore >= 0) {

            if(indexBefore == 0) {

                int f = 0;
                int c = Formation.BoxIdModels.Count;
                // Reads UiManager.BoxIdMonster at every index of Formation.BoxIdModels, so that
                // array must be at least as long.
                for(int i = 0; i < c; i++) {
                    if(Formation.BoxIdModels[i] != UiManager.BoxIdMonster[i]) {
                        f++;
                    }

                    if(f > 0) {
                        isChanged = true;
                    }
                }

                if(isChanged) {
                    UiManager.instance.GetMonsters();
                    UiManager.SetLoadingOn();
                    yield return new WaitForFixedUpdate();

                    NetworkRequest req = new NetworkRequest("p");
                    DefaultRequest mod = new DefaultRequest();
                    mod.Param = SessionManager.CurrentSession.GetUserModel().MonstersIndex();

                    req.PutModel(mod);
                    req.OnSuccess += (object res) => {
                        UiManager.instance.HideLoadingNetwork();
                    };

                    req.OnFailure += (string msg) => {
                        UiManager.instance.HideLoadingNetwork();
                    };

                    NetworkManager.instance.AssignImportantRequest(req);
                    NetworkManager.Instance.SendRequest(req);

                }

            }

            // The previous tab's button is enabled again before the new one is disabled.
            buttons[indexBefore].MyInteractable = true;
        }

        // Trade (2) plays its own animation and loads the trade formation; tournament (1) checks
        // and sets up the tournament slots.
        isOnTrade = no == 2;

        if(isOnTrade) {
            helper.Play(no.ToString());
            TradeMonster.SetMonsterFormation();
        }
        else if(no == 1) {
            Formation.instance.CheckMonsterTournament();
            Formation.instance.SetupMonsterTournament();
        }

        indexBefore = no;

        buttons[no].MyInteractable = false;
        yield return new WaitForFixedUpdate();

        // Every slot switches its display to the chosen tab before the slots are re-synced with
        // the box.
        foreach(var item in monstersHeroMenu) {
            item.SwitchState(no);
        }

        if(gameObject.activeInHierarchy) {
            yield return StartCoroutine(CheckFormation());
        }
    }

    /// <summary>
    /// Re-reads the formation ids before hiding the loading overlay.
    /// </summary>
    private void HideLoading() {
        SetIdFormation();
        UiManager.instance.HideLoadingNetwork();
    }

    /// <summary>
    /// Deactivates go after delay seconds.
    /// </summary>
    private IEnumerator DisabeObject(GameObject go, float delay) {
        yield return new WaitForSeconds(delay);
        go.SetActive(false);
    }

    private void ValidateAdventure() {
        MainMenu.instance.AccessAdventure(true);
    }

    /// <summary>
    /// Compares the box size with currentCount. Equal re-enables the existing slots, smaller
    /// destroys the slots listed in TradeMonster.MonsterSoldOut, and larger spawns slots for the
    /// new box entries. E.g. with currentCount -1 and four monsters, slots 0 to 3 are spawned.
    /// </summary>
    IEnumerator CheckFormation() {
        MonsterBox mbox = SessionManager.CurrentSession.GetMonsterBox();

        int total = mbox.List.Count;
        int length = monstersHeroMenu.Count;

        if(total == currentCount) {
            StartCoroutine(EnableMonster());
            yield break;
        }

        // This branch neither re-enables slots nor sets isReady; it waits one fixed update per
        // sold entry.
        if(total < currentCount) {
            int x = TradeMonster.MonsterSoldOut.Count;
            for(int i = 0; i < x; i++) {
                if(monstersHeroMenu.Contains(TradeMonster.MonsterSoldOut[i])) {
                    int index = monstersHeroMenu.IndexOf(TradeMonster.MonsterSoldOut[i]);
                    Destroy(monstersHeroMenu[index].gameObject);
                    monstersHeroMenu.Remove(monstersHeroMenu[index]);
                }
                yield return new WaitForFixedUpdate();
            }

            currentCount = total;
            yield break;
        }

        currentCount = total;

        if(gameObject.activeInHierarchy) {
            yield return StartCoroutine(SpawnMonsterFormation(length, mbox));
        }
    }

    /// <summary>
    /// Slot i is bound to box entry i, so slots appended from length onward follow the box order;
    /// one slot is added per fixed update.
    /// </summary>
    private IEnumerator SpawnMonsterFormation(int length, MonsterBox mbox) {

        for(int i = length; i < currentCount; i++) {
            monstersHeroMenu.Add(Instantiate(prefabMonster, posFormation.position, posFormation.rotation, posFormation).GetComponent<MonsterHeroMenu>());
            monstersHeroMenu[i].boxModel = mbox.Get(i);
            monstersHeroMenu[i].gameObject.SetActive(true);
            StartCoroutine(monstersHeroMenu[i].RefreshAsCoroutine());
            yield return new WaitForFixedUpdate();
        }

        // The first slot is highlighted when at least one slot exists.
        if(monstersHeroMenu.Count > 0) {
            highlightedObject.Add(monstersHeroMenu[0].gameObject);
        }

        if(gameObject.activeInHierarchy) {
            yield return StartCoroutine(EnableMonster());
        }
    }

    /// <summary>
    /// Activates each child of posFormation, one per fixed update, and only then sets isReady, so
    /// Close stays ignored until all slots are shown.
    /// </summary>
    private IEnumerator EnableMonster() {
        int length = posFormation.childCount;
        for(int i = 0; i < length; i++) {
            posFormation.GetChild(i).gameObject.SetActive(true);
            yield return new WaitForFixedUpdate();
        }

        isReady = true;
    }

    /// <summary>
    /// Scales each non-null object to zero before hiding it.
    /// </summary>
    private void DisableMonster(GameObject[] objects) {
        foreach(var item in objects) {
            if(item != null) {
                item.transform.localScale = Vector3.zero;
                item.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Lets other code rerun the slot sync.
    /// </summary>
    public IEnumerator ResetAllMonster(){
        yield return StartCoroutine(CheckFormation());
    }

    public int[] NewId {
        get {
            return newIds;
        }
    }

    /// <summary>
    /// ids must hold at least three entries, written to Monster1 to Monster3. In a tournament,
    /// entries from index 3 onward are copied to the start of UiManager.BoxIdMonsterTournament and
    /// sent as an UpdateParty request 'T'; e.g. six ids copy three. The main party is then saved
    /// and Formation refreshed.
    /// </summary>
    public void SetNewIdFormation(int[] ids, bool isInTournament) {
        newIds = ids;
        UserModel userModel = SessionManager.CurrentSession.GetUserModel();
        userModel.Monster1 = ids[0];
        userModel.Monster2 = ids[1];
        userModel.Monster3 = ids[2];

        if(isInTournament) {
            int length = ids.Length;
            newTournamentIds.Clear();

            for(int i = 3; i < length; i++) {

                if(i < ids.Length) {
                    newTournamentIds.Add(ids[i]);
                }
            }

            System.Array.Copy(newTournamentIds.ToArray(), UiManager.BoxIdMonsterTournament, newTournamentIds.Count);

            NetworkRequest req = new NetworkRequest("T");
            TourneyActionModel mod = new TourneyActionModel();
            mod.Formation = UiManager.BoxIdMonsterTournament;
            mod.Action = TourneyAction.UpdateParty;
            req.PutModel(mod);
            req.OnSuccess += (object r) => {
                //Empty for not being used at this time
            };

            req.OnFailure += (string msg) => {
                //Empty for not being used at this time
            };

            NetworkManager.instance.AssignImportantRequest(req);
            NetworkManager.Instance.SendRequest(req);
        }

        ui.GetMonsters();

        SaveToServer(null);

        Formation.Refresh();
    }

    /// <summary>
    /// Resets the sentinels to -1 and isInitialized to false so the next LoadSelf rebuilds every
    /// slot. Also clears the formation data, and the tournament and collection data when those
    /// exist.
    /// </summary>
    public void ClearData() {
        currentCount = -1;
        indexBefore = -1;
        isInitialized = false;
        foreach(MonsterHeroMenu mm in monstersHeroMenu) {
            Destroy(mm.gameObject);
        }
        isReady = false;
        monstersHeroMenu.Clear();
        Formation.instance.ClearData();
        if(HeroMenuTournament.instance != null) {
            HeroMenuTournament.instance.ClearData();
        }
        if(HeroCollection.instance != null) {
            HeroCollection.instance.ClearData();
        }
    }

    /// <summary>
    /// These static accessors go through instance, which Awake sets, so the menu must have woken
    /// before they are used.
    /// </summary>
    public static bool IsOnFormation {
        get {
            return instance.isOnFormation;
        }
    }

    public static bool IsInitialized {
        get {
            return instance.isInitialized;
        }
    }

    public static int LastIndex {
        set {
            instance.lastIndex = value;
        }
    }

    public static Material GreyMaterial {
        get {
            return instance.greyMat;
        }
    }

    public static List<MonsterHeroMenu> SlotsMonster {
        get {
            return instance.monstersHeroMenu;
        }
    }
}
