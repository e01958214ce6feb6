/*
 * Drives one monster button whose behaviour depends on a mode index set by SwitchState. The index
 * picks, by name through Invoke, which Setup method runs on enable and which Set method runs on
 * click. Mode 0 ties the button to Formation membership, and mode 1 hands the monster to
 * CharacterManager unless its box id is in the tournament list. Mode 2 toggles the monster in and
 * out of the TradeMonster selection. On enable, the box model is re-read from the current session,
 * and a refresh flagged in UiManager.IndexOfMonsterHasUp is run once and then cleared.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MonsterHeroMenu : MonoBehaviour
{
    private HeroMenu heroMenu;
    [SerializeField] private GameObject particleSelected;
    [SerializeField] private GameObject selectedFrame;
    [SerializeField] private Transform container;
    public Button thisButton;
    private UiManager ui;

    public BoxModel boxModel;
    public MonsterModel monsterModel;

    public bool isTrading = false;
    public bool isReady = false;
    private TradeMonster manager;
    private PrefabMaterial pm;
    private bool isSelected = false;
    private bool isOn = false;
    private bool isOnTournament = false;

    private int index;

    private void Awake()
    {
        pm = GetComponent<PrefabMaterial>();
        ui = UiManager.instance;
        heroMenu = HeroMenu.instance;
        manager = TradeMonster.instance;
        thisButton = GetComponentInChildren<Button>();
    }

    private void Start()
    {
        // Deferred so the Setup method invoked from OnEnable can set isSelected before
        // SetupFormation reads it.
        Invoke("SetupFormation", .05f);
    }

    private void SetupFormation()
    {
        if (isSelected)
        {
            Formation.instance.Change(this);
        }
    }

    private void Setup0()
    {
        Clear();
        Check();
        thisButton.interactable = true;
        isOnTournament = false;
    }

    private void Setup1()
    {
        Clear();
        ParticleEffect(false);
        thisButton.interactable = true;
        isOnTournament = false;
        // Greys the monster out and flags it when its box id is in the tournament list; Set1 then
        // shows a warning instead of selecting it.
        if(UtilStatic.Contains(UiManager.BoxIdMonsterTournament,boxModel.BoxId))
        {
            pm.monsterImage.material = HeroMenu.GreyMaterial;
            pm.monsterImage.color = Color.grey;
            isOnTournament = true;
        }
    }

    private void Setup2()
    {
        // Greys out monsters whose box id is already in the TradeMonster id list. OnEnable resets
        // the colour before this runs.
        if (TradeMonster.GetIds.Contains(boxModel.BoxId))
        {
            pm.monsterImage.material = HeroMenu.GreyMaterial;
            pm.monsterImage.color = Color.grey;
        }
        isOnTournament = false;
    }

    private void OnDisable()
    {
        LeanTween.cancel(this.gameObject);
        // The container stays at zero scale until something scales it back up.
        container.localScale = Vector3.zero;
    }

    private void OnEnable()
    {
        // Colour and material are reset before the mode's Setup runs, so grey from an earlier
        // Setup1 or Setup2 doesn't carry over. For example, index 2 invokes "Setup2".
        pm.monsterImage.color = Color.white;
        pm.monsterImage.material = null;
        Invoke("Setup" + index, 0f);
        if(boxModel != null)
        {
            // Replaces the held model with the session's current copy for the same box id.
            boxModel = SessionManager.CurrentSession.GetMonsterBox().Get(boxModel.BoxId);
        }

        // Dereferences boxModel, so it is only checked when a box model has been assigned.
        if (boxModel != null && UiManager.IndexOfMonsterHasUp.Contains(boxModel.BoxId))
        {
            StartCoroutine(RefreshAsCoroutine());
            UiManager.IndexOfMonsterHasUp.Remove(boxModel.BoxId);
        }
    }

    public void Check()
    {
        // The box id's position in Formation.BoxIdModels becomes the sibling index, so formation
        // members sort to the front in formation order. For example, position 1 makes this the
        // second child.
        isOn = Formation.BoxIdModels.Contains(boxModel.BoxId);
        if (isOn)
        {
            transform.SetSiblingIndex(Formation.BoxIdModels.IndexOf(boxModel.BoxId));
            EnableChecklist();
        }
        else
        {
            DisableChecklist();
        }
    }

    public void SwitchState(int _index)
    {
        index = _index;
        // ResetAll deactivates the object, so the new index takes effect in the Setup method run
        // by the next OnEnable.
        ResetAll();
    }

    public void Set()
    {
        // Calls Set0, Set1 or Set2 by name; an index outside 0 to 2 names no method on this class.
        Invoke("Set" + index, 0f);
    }

    public void Set0()
    {
        Formation.instance.Change(this);    
    }

    public void Set1()
    {
        if (isOnTournament)
        {
            Formation.instance.SetupWarning("txt_MONSTER_ON_TOURNAMENT");
            return;
        }
        HeroMenu.instance.Set();
        CharacterManager.Instance.SetCharacter(this);
    }

    public void Set2()
    {
        // Acts as a toggle: the first click shows the frame and adds the monster to the trade
        // selection, and the second click clears the frame and removes it.
        if (!isTrading)
        {
            selectedFrame.SetActive(true);
            isTrading = true;
            manager.AddMonster(this);
        }
        else
        {
            Clear();
            manager.RemoveMonster(this);
        }
    }

    public void Refresh()
    {
        // When pm is not yet cached, Awake is run here to fetch the component references first.
        if (!pm)
        {
            Awake();
        }
        SetStatus();
        CharacterManager.Instance.SetCharacter(this);
    }

    void SetStatus()
    {
        var boxList = SessionManager.CurrentSession.GetMonsterBox();
        // Re-reads the model by box id. If monsterModel is null, the visual update is skipped, but
        // Formation still gets the refreshed box and monster ids.
        boxModel = boxList.Get(boxModel.BoxId);
        monsterModel = boxModel.Model;
        if (monsterModel != null)
        {
            pm.SetStatusMonster(monsterModel);
        }
        Formation.RefreshBoxModel(boxModel.BoxId, boxModel.MonsterId);
    }

    public IEnumerator RefreshAsCoroutine()
    {
        if (!pm)
        {
            Awake();
        }
        yield return StartCoroutine(SetStatusAsCoroutine());
    }

    IEnumerator SetStatusAsCoroutine()
    {
        var boxList = SessionManager.CurrentSession.GetMonsterBox();
        boxModel = boxList.Get(boxModel.BoxId);
        monsterModel = boxModel.Model;
        if (monsterModel != null)
        {
            yield return StartCoroutine(pm.SetStatusAsCoroutine(monsterModel));
        }
    }

    public void PlayUISFX()
    {
        if (selectedFrame.activeSelf)
        {
            AudioManager.instance.PlayUISFX(UISFX.SELECT);
        }
        else
        {
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        }
    }

    public void EnableChecklist()
    {
        isSelected = true;
        ParticleEffect(true);
        selectedFrame.SetActive(true);

    }
    /// <summary>
    /// ParticleEffect(false) also hides the selected frame.
    /// </summary>
    public void DisableChecklist()
    {
        isSelected = false;
        ParticleEffect(false);

    }
    private void ParticleEffect(bool action)
    {
        selectedFrame.SetActive(action);
        particleSelected.SetActive(action);
    }

    public void Clear()
    {
        selectedFrame.SetActive(false);
        isTrading = false;
    }

    private void ResetAll()
    {
        Clear();
        ParticleEffect(false);
        gameObject.SetActive(false);
    }
}
