/*
 * One row in PVP's opponent list. SetStat copies a MatchModel into avatar, rank title, name,
 * points and monster slots, and Challenge starts a battle against that opponent through
 * BattleMaster. canClick blocks repeated challenges until SetStat runs again or the player turns
 * out to have no tickets. PVP pools and reuses these rows, so SetStat rewrites every visual field.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PVPEnemy : MonoBehaviour {
    [SerializeField]
    private Image avatarImage;
    [SerializeField]
    private Image titleImage;
    [SerializeField]
    private TextMeshProUGUI nameText;
    [SerializeField]
    private TextMeshProUGUI titleText;
    [SerializeField]
    private TextMeshProUGUI pvpPointText;
    [SerializeField]
    private PrefabMaterial[] monstersSlot;
    [SerializeField]
    private MatchModel model;
    [SerializeField]
    private ButtonText2 challengeBut;
    /// <summary>
    /// Position in PVP's list, passed on to GetEnemyIdentified.
    /// </summary>
    private int index;
    private bool canClick;

    public PrefabMaterial[] MonsterSlot {
        get {
            return monstersSlot; 
        }
    }

    [SerializeField]
    private RectTransform frameFormation, monsterContainer;
    private void Start () {
        canClick = true;
        challengeBut.onClick.AddListener(this.Challenge);

        if (UiManager.isXRes) {
            Vector2 position = new Vector2 (-108.4f, 16.5f);
            Vector3 localScale = new Vector3 (0.75f, 0.75f, 0.75f);
            frameFormation.localPosition = position;
            frameFormation.localScale = localScale;
            position = new Vector2 (-102.3f, -21f);
            monsterContainer.localPosition = position;
            monsterContainer.localScale = localScale;
        }
    }
    public void PlayUISfx (int index) {
        AudioManager.instance.PlayUISFX (index);
    }

    /// <summary>
    /// Also re-arms canClick and the button, so a reused row can challenge again.
    /// </summary>
    public void SetStat (MatchModel _model, int _index) {
        model = _model;
        index = _index;
        avatarImage.sprite = SpriteManager.GetSprite ("avatar_" + model.Avatar);
        Sprite t = null;
        titleText.text = RatingPoint.GetTitle (model.PVPPoint, out t);
        titleImage.sprite = t;
        nameText.text = model.UserName;
        pvpPointText.text = model.PVPPoint.ToString ();

        // Assumes there are no more monsters than slots. Slots past the count are hidden here,
        // so a reused row does not keep an earlier team.
        for (int i = 0, max = model.Monsters.Count; i < max; i++) {
            monstersSlot[i].gameObject.SetActive (true);
            monstersSlot[i].SetStatusMonster(model.Monsters[i]);
        }
        for (int i = model.Monsters.Count; i < monstersSlot.Length; i++) {
            monstersSlot[i].gameObject.SetActive (false);
        }
        canClick = true;
        challengeBut.MyInteractable = true;
    }

    /// <summary>
    /// With no tickets it opens the entry dialog and re-allows clicks. Otherwise only teams of more
    /// than one monster start a battle: isPvp is set, the loading screen shows and BattleMaster's
    /// coroutine runs on this row. In both of those cases canClick stays false until the next
    /// SetStat.
    /// </summary>
    public void Challenge () {
        if (!canClick) {
            return;
        }
        canClick = false;
        AudioManager.instance.PlayUISFX (UISFX.GO_BATTLE);
        if (PVP.GetPvpChances <= 0) {
            PVP.instance.OpenPvpEntry ();
            canClick = true;
            return;
        }
        if (model.Monsters.Count > 1) {
			BattleMaster.GetMaster ().isPvp = true;
			UiManager.instance.GetUIObject ("Loading").SetActive (true);
            StartCoroutine(BattleMaster.GetMaster ().GetEnemyIdentified (model, true, index));
        }
        // Leaves the button interactable only when a battle was started.
        challengeBut.MyInteractable = model.Monsters.Count > 1;
    }
}
