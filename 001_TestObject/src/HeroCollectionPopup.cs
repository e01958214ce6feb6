/*
 * Lets the player choose how many of one inventory item to feed to a monster, and previews the
 * progress that would result before the use request is sent. Show loads the monster and item, sets
 * the progress one item gives and draws the starting fill. Next, Prev, Max and the hold coroutines
 * then change currentCount, and each change goes through Compute, SetProgress and SetProg to
 * redraw the bars and labels. Use sends the chosen quantity and, on success, hands the before and
 * after fill values to the progressing panel and hides the popup.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HeroCollectionPopup : MonoBehaviour {
    public static HeroCollectionPopup instance;

    [SerializeField] private TMPro.TextMeshProUGUI textMonsterName, textItemName, textProgress, textProgressLog;
    [SerializeField] private TMPro.TextMeshProUGUI textQuantity;
    [SerializeField] private PrefabMaterial monsterSlot;
    [SerializeField] private Image itemPict;
    [SerializeField] private Image fill1, fill2, barProg, barProg2;
    [SerializeField] private Button back;
    [SerializeField] private ButtonText2 useButton;

    /// <summary>
    /// Set from Show's isManager; when true, Use skips refreshing HeroCollection and Back also runs
    /// HeroCollection.Disable.
    /// </summary>
    private bool fromManager;
    private InventoryItemModel itemModel;
    private BoxModel boxModel;
    private LeantweenEditor anim;

    /// <summary>
    /// currentCount is the number of items chosen, maxCount the quantity held and defaultCount the
    /// progress one item adds.
    /// </summary>
    [SerializeField]private int currentCount, maxCount, defaultCount;
    /// <summary>
    /// tempCount counts net Next/Prev steps since the popup was enabled; currentProgress is the
    /// previewed total, starting from defaultProgress.
    /// </summary>
    [SerializeField] private int currentProgress, tempCount, maxProgress, defaultProgress;
    [SerializeField] private int indexItem, indMonster, maxCountForProgress, startProgress; //indMonster = Monster index
    private int multi = 1;

    private Coroutine clickNCoroutine, clickPCoroutine;

    [SerializeField] private bool isCalculating;

    private string itemId, slash;

    private void Awake() {
        instance = this;
        anim = GetComponent<LeantweenEditor>();
        back.onClick.AddListener(Back);
        // The format string fetched here is reused by SetProg to write the 'current / max' label.
        slash = GameData.Instance.UIContent.Get("txt_SLASH").Content;
    }

    private void OnEnable() {
        // Reset on each enable so the hold-to-decrease routine only walks back steps taken since
        // this opening.
        tempCount = 0;
    }

    /// <summary>
    /// Meant for a press-and-hold input and paired with KillNextCoroutine on release, since the
    /// loop otherwise keeps calling Next every 0.1 s until progress reaches maxProgress.
    /// </summary>
    public void NextClickOnHold() {
        clickNCoroutine = StartCoroutine(NextClickCoroutine());
    }

    public void PrevClickOnHold() {
        clickPCoroutine = StartCoroutine(PrevClickCoroutine());
    }

    IEnumerator NextClickCoroutine() {
        //wait for 0.5s before executing
        yield return new WaitForSeconds(0.5f);

        //stop if current progress is maxed out
        if(currentProgress >= maxProgress) {
            yield break;
        }

        //start clicking routine - hold next after 0.5 seconds
        while(true) {
            //stop if current progress is maxed out
            if(currentProgress >= maxProgress) {
                yield break;
            }
            Next();
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Same timing as the next routine, but it stops once tempCount reaches zero rather than on a
    /// progress limit.
    /// </summary>
    IEnumerator PrevClickCoroutine() {
        //wait for 0.5 s before executing
        yield return new WaitForSeconds(0.5f);

        if(tempCount <= 0) {
            yield break;
        }

        //start clicking routine - hold prev after 0.5 seconds
        while(true) {
            //stop if temp is 0
            if(tempCount <= 0) {
                yield break;
            }
            Prev();
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// The null check covers a release before any hold has started.
    /// </summary>
    public void KillNextCoroutine() {
        if(clickNCoroutine != null) {
            StopCoroutine(clickNCoroutine);
        }
    }

    public void KillPCoroutine() {
        if(clickPCoroutine != null) {
            StopCoroutine(clickPCoroutine);
        }
    }

    public void Show(BoxModel _boxModel, InventoryItemModel _itemModel, string id, int indexMonster, bool isManager = false) {
        boxModel = _boxModel;
        itemModel = _itemModel;
        itemId = id;
        indMonster = indexMonster;

        MonsterModel m = boxModel.Model;
        ItemModel item = itemModel.GetItemModel();

        textItemName.text = item.ItemName;
        itemPict.sprite = SpriteManager.GetPngSprite(item.ResourceName);
        textMonsterName.text = m.MonsterName;
        monsterSlot.SetStatusMonster(m);

        maxProgress = m.ProgressBar;
        Debug.Log(maxProgress);

        //counter
        maxCount = itemModel.Quantity;

        defaultProgress = boxModel.Experience;
        startProgress = boxModel.Experience;
        // An experience of zero is raised to 1 for the fill and progress math, while startProgress
        // keeps the raw value.
        if(defaultProgress == 0) {
            defaultProgress = 1;
        }

        // The item id picks how much progress one item gives; an id outside these three leaves
        // defaultCount at its previous value.
        if(item.ItemId == "IT0001") {
            defaultCount = 10;
        }
        else if(item.ItemId == "IT0002") {
            defaultCount = 30;
        }
        else if(item.ItemId == "IT0003") {
            defaultCount = 50;
        }

        currentCount = 0;

        SetupText();

        // fill1 keeps the starting ratio and fill2 is later moved by SetProgress, so the two bars
        // show before and after; e.g. experience 100 of 500 gives 0.2 on both.
        float f = (float) defaultProgress / (float) maxProgress;
        fill1.fillAmount = f;
        fill2.fillAmount = f;

        SetProg();

        // Items that fit before the cap, by integer division: with maxProgress 500,
        // defaultProgress 100 and defaultCount 30, (500 - 100) / 30 = 13.
        int a = maxProgress - defaultProgress; //max - default 
        maxCountForProgress = a / defaultCount; //calculation purpose

        currentProgress = defaultProgress + (currentCount * defaultCount);

        fromManager = isManager;

        Compute();
    }

    /// <summary>
    /// Stops at the held quantity, and only adds an item while the preview is still below
    /// maxProgress, so the last accepted item may push it past the cap; e.g. at 490 of 500 with 30
    /// per item, one more click gives 520.
    /// </summary>
    public void Next() {
        if(currentCount >= maxCount) {
            return;
        }

        if(currentProgress < maxProgress) {
            currentCount++;
            tempCount++;
            Compute();
        }

        SetupText();
    }

    /// <summary>
    /// Only checks that at least one item is chosen, not progress.
    /// </summary>
    public void Prev() {
        if(currentCount <= 0) {
            return;
        }

        currentCount--;
        tempCount--;

        Compute();
        SetupText();
    }

    /// <summary>
    /// Progress is linear in the count: defaultProgress + currentCount * defaultCount.
    /// </summary>
    private void Compute() {
        currentProgress = defaultProgress + (currentCount * defaultCount);
        SetProgress();
    }

    /// <summary>
    /// The '+N' gain label is written only while isCalculating is set; otherwise the text is left
    /// as it was.
    /// </summary>
    private void SetupText() {
        if(isCalculating) {
            string d = GameData.Instance.UIContent.Get("txt_DMG_R").Content;
            textProgress.text = Util.GetFormattedString(d, "+" + (currentCount * defaultCount).ToString());
        }
    }

    private void SetProgress() {
        // Use is enabled only while at least one item is chosen.
        useButton.MyInteractable = currentCount > 0;

        float f = (float) currentProgress / (float) maxProgress;
        fill2.fillAmount = f;
        SetProg();

        textQuantity.text = currentCount.ToString();
    }

    /// <summary>
    /// Splits the bar into five 20% bands: f gives the band fill2 is in, fi becomes the position
    /// within that band and max the progress value at the band's upper edge. Example: maxProgress
    /// 500 and fill 0.5 give f 2.5, fi about 0.1, fb about 0.5 and max about 300.
    /// </summary>
    private void SetProg() {
        float fi = fill2.fillAmount;
        float f = fi / 0.2f;
        float max = maxProgress / 5;

        if(f >= 1 && f < 2) {
            fi -= 0.2f;
            max = maxProgress / 2.5f;
        }
        else if(f >= 2 && f < 3) {
            fi -= 0.4f;
            max = maxProgress / 1.6667f;
        }
        else if(f >= 3 && f < 4) {
            fi -= 0.6f;
            max = maxProgress / 1.25f;
        }
        else if(f >= 4 && f <= 5) {
            fi -= 0.8f;
            max = maxProgress;
        }
        else if(f < 1 && f >= 0) {
            max = (float) maxProgress / 5;
        }

        float fb = fi / 0.2f;

        // Progress not on a multiple of 10 is shown one lower, e.g. 255 shows as 254.
        int cp = 0;
        if(currentProgress % 10 != 0) {
            cp = currentProgress - 1;
        }
        else {
            cp = currentProgress;
        }

        // Once the shown value reaches the band's upper edge, the label shows MAX instead of 'cp /
        // max'.
        if(cp >= max) {
            cp = (int) max;

            string d = GameData.Instance.UIContent.Get("txt_DMG_R").Content;
            textProgressLog.text = Util.GetFormattedString(d, "MAX");
            barProg.fillAmount = fb;
        }
        else {
            textProgressLog.text = Util.GetFormattedString(slash, cp, max.ToString("0"));
            barProg.fillAmount = fb;
        }
    }

    /// <summary>
    /// Picks the largest count that stays below the cap, limited by the quantity held, then adds
    /// one item if progress is still short of maxProgress and more items are held. Example: cap
    /// 500, start 100, 30 per item and 20 held give 13 items (490), then 14 (520).
    /// </summary>
    public void Max() {

        //max from progress
        if(maxCountForProgress < maxCount) {
            currentCount = maxCountForProgress;
        }
        else {
            currentCount = maxCount;
        }

        //calculate for exloss prvention
        currentProgress = defaultProgress + (currentCount * defaultCount);
        if(currentProgress < maxProgress) {
            if(maxCount > maxCountForProgress) {
                currentCount += 1;
                currentProgress = defaultProgress + (currentCount * defaultCount);
            }
        }

        SetProgress();
        SetupText();
    }

    /// <summary>
    /// Sends the box id, item id and chosen count. The popup only closes on success; a failure
    /// shows the server message with an OK button.
    /// </summary>
    public void Use() {
        UiManager.instance.ShowLoadingNetwork();
        int idMonster = boxModel.BoxId;
        UseItemRequestModel mod = new UseItemRequestModel {
            BoxIndex = idMonster,
            ItemId = itemId,
            QuantityToUse = currentCount
        };
        NetworkRequest req = new NetworkRequest("0");
        req.PutModel(mod);
        req.OnSuccess += (object s) => {
            // The box id is added to IndexOfMonsterHasUp at most once.
            if(!UiManager.IndexOfMonsterHasUp.Contains(idMonster)) {
                UiManager.IndexOfMonsterHasUp.Add(idMonster);
            }
            SessionManager.CurrentSession.DoTransaction((TransactionModel) s);
            UiManager.instance.HideLoadingNetwork();
            if(!fromManager){
                HeroCollection.instance.UpdateMonster(boxModel.BoxId, indMonster);
            }
            HeroCollection.ProgressingPanel.SetActive(true);
            UpdateTutorial();
            // fill1 and fill2 hold the before and after ratios set by Show and SetProgress.
            Progressing.instance.SetProgressing(boxModel, fill1.fillAmount, fill2.fillAmount);
            gameObject.SetActive(false);
        };
        req.OnFailure += (string msg) => {
            UiManager.instance.HideLoadingNetwork();
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content, null);
        };

        NetworkManager.instance.AssignImportantRequest(req);
        NetworkManager.Instance.SendRequest(req);
    }
    /// <summary>
    /// Reports success to the tutorial only when one exists and tutorial mode is on.
    /// </summary>
    private void UpdateTutorial() {
        if(Tutorial.instance != null && UiManager.instance.isTutorialOn) {
            Tutorial.instance.SetUpgradeMonsterSuccessful(true);
        }
    }

    /// <summary>
    /// Ignored while the tutorial is on; otherwise plays animation 1 and, when opened from the
    /// manager, also runs HeroCollection.Disable.
    /// </summary>
    private void Back() {
        if(!UiManager.instance.isTutorialOn) {
            if(fromManager) {
                StartCoroutine(HeroCollection.instance.Disable());
            }

            anim.Play(1);
        }
    }
}
