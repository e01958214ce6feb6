/*
 * Drives a shared confirmation popup for skill upgrade, skill slot lock, skill reshuffle and
 * monster evolution. Each AskTo method resizes the popup, shows one of four frame containers
 * chosen by the index constants and fills it; the lock, reshuffle and evolve requests also set a
 * mode flag. Confirm then reads those flags in order to pick a CharacterManagerSkill or
 * CharacterManagerEvolve action. Material tiles are instantiated into spawnedObjects and destroyed
 * before each new request or on Cancel, and canClick limits Confirm to one call per enabling.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class SkillUp : MonoBehaviour
{
    public static SkillUp instance;
    [SerializeField] GameObject[] allFrameContainer;
    [SerializeField] GameObject popUp, frameSkillSuccesUpgrade;
    /// <summary>
    /// Starts with one slot for the lock request; AskToUpgrade replaces it with an array sized to
    /// the material list.
    /// </summary>
    [HideInInspector] public GameObject[] spawnedObjects = new GameObject[1];
    RectTransform popUpRT;
    
    [Header("Evolve")]
    [SerializeField] TextMeshProUGUI textGold;
    
    [Header("Skill")]
    [SerializeField] Image skillImage;

    [Header("Reshuffle Skill")]
    [SerializeField] Image itemImage;
    [SerializeField] TextMeshProUGUI textReshuffleDescription;
    [SerializeField] TextMeshProUGUI textDiamondToReshuffleSkill;

    [SerializeField] TextMeshProUGUI textNameSkill, textLevelSkill, textGoldSkill;
    [SerializeField] UIContentElement textCancel;
    [SerializeField] Transform container, containerLock;
    [SerializeField] PrefabMaterial[] pm;
    [SerializeField] GameObject prefabMaterial;
    List<SkillUpMaterial> skillMaterials;
    List<InventoryItemModel> evolveMaterial;
    CharacterManager manager;
    CharacterManagerSkill managerSkill;
    public bool isEvolve, isLock, isReshuffle;
    int reshufflePrice;
    /// <summary>
    /// Static mirror of whether this popup is enabled, set in OnEnable and cleared in OnDisable.
    /// </summary>
    public static bool isActive;
    /// <summary>
    /// Reset only in OnEnable, so after one Confirm the button does nothing until the object is
    /// disabled and enabled again.
    /// </summary>
    bool canClick;

    /// <summary>
    /// Height1 is used for upgrade, lock and evolve, and the taller height2 for reshuffle.
    /// </summary>
    float popUpWidth = 424.1f;
    float popUpHeight1 = 345.1f;
    float popUpHeight2 = 419.6f;

    const int indexFrameSkill = 0;
    const int indexFrameMonster = 1;
    const int indexFrameLock = 2;
    const int indexFrameReshuffle = 3;

    string codeRed = "<color=#FF0000FF>";
    string codeGreen = "<color=#13FF00FF>";
    string closeColor = "</color>";

    void Awake() {
        instance = this;
        // Reads other singletons' instance fields, so they must already be assigned when this
        // Awake runs.
        managerSkill = CharacterManagerSkill.instance;
        manager = CharacterManager.Instance;
        popUpRT = popUp.GetComponent<RectTransform>();
    }

    private void OnEnable() {
        popUp.SetActive(true);
        canClick = true;
        isActive = true;
    }

    private void OnDisable() {
        isActive = false;
    }

    public void PlayUISfx(int index) {
        AudioManager.instance.PlayUISFX(index);
    }

    public void Close() {
        manager.SetOutUpgradeSucces();
        // Invoke looks the method up by name, so renaming DisableObj2 would stop this delayed call
        // without a compile error.
        Invoke("DisableObj2", 0.2f);
    }

    public void Cancel() {
        DestroySpawnedObjects();
        manager.SetOutPopUp();
        // Same name-based delay as Close, here 0.3 seconds before the object is disabled.
        Invoke("DisableThis", 0.3f);
        FalseBool();
    }

    void FalseBool() {
        isReshuffle = false;
        isLock = false;
        isEvolve = false;
    }

    public void Confirm() {
        if (!canClick) return;
        canClick = false;

       // Flags are checked in this order, so reshuffle wins over lock and lock over evolve if
       // several are set. The plain upgrade branch runs only when none is set, and it does not
       // call Cancel, which leaves the popup open.
       if (isReshuffle) {
            managerSkill.CheckDiamondsToReshuffle(reshufflePrice);
            isReshuffle = false;
            Cancel();
        } else if (isLock) {
            managerSkill.AddIndexSkillLocked();
            isLock = false;
            Cancel();
        } else if (!isEvolve)
            managerSkill.UpgradeSkill(skillMaterials);
        else if (isEvolve) {
            // Disables the popup directly, without the Cancel delay and without destroying spawned
            // tiles.
            CharacterManagerEvolve.instance.Evolve();
            manager.SetOutPopUp();
            DisableThis();
            isEvolve = false;
        }
    }

    public void DisableThis() {
        gameObject.SetActive(false);
        frameSkillSuccesUpgrade.SetActive(false);
    }

    void DisableContainer() {
        foreach (GameObject _g in allFrameContainer) { _g.SetActive(false); }
    }

    void DisableObj2() {
        DisableThis();
    }

    public void AskToLock(SkillUpMaterial mat) {
        popUpRT.sizeDelta = new Vector2(popUpWidth, popUpHeight1);
        DisableSkillScreen();
        DisableContainer();
        textCancel.SetText("txt_CANCEL");
        allFrameContainer[indexFrameLock].SetActive(true);
        DestroySpawnedObjects();
        // The lock request shows exactly one material tile, scaled 1.5x and centred in
        // containerLock through middle anchors and a zero offset.
        spawnedObjects[0] = Instantiate(prefabMaterial, containerLock);
        spawnedObjects[0].transform.localScale = Vector3.one*1.5f;
        RectTransform rt = spawnedObjects[0].GetComponent<RectTransform>();
        rt.anchorMin = new Vector2(0.5f, 0.5f);
        rt.anchorMax = new Vector2(0.5f, 0.5f);
        rt.anchoredPosition = Vector2.zero;

        SetMaterialCount(mat, spawnedObjects[0]);
    }

    public void AskToUpgrade(List<SkillUpMaterial> _skillMaterials) {
        popUpRT.sizeDelta = new Vector2(popUpWidth, popUpHeight1);
        DisableSkillScreen();
        DisableContainer();
        allFrameContainer[indexFrameSkill].SetActive(true);
        skillMaterials = _skillMaterials;
        DestroySpawnedObjects();
        int skillMaterialsCount = skillMaterials.Count;

        // The last list entry is treated as the gold cost shown in textGoldSkill, so tiles are
        // made for every entry but that one; for example, 4 entries give 3 tiles and the last slot
        // of spawnedObjects stays empty. With a single entry, value is 1, so that entry is both
        // drawn as a tile and used as the gold text.
        int value = 0;
        if(skillMaterialsCount == 1)
        {
            value = 1;
        }
        else
        {
            value = skillMaterialsCount  - 1;
        }
            spawnedObjects = new GameObject[skillMaterialsCount];
        for (int i = 0; i < value; i++) {            
            spawnedObjects[i] = Instantiate(prefabMaterial, container);
            SetMaterialCount(skillMaterials[i], spawnedObjects[i]);
        }

        textGoldSkill.text = skillMaterials[skillMaterialsCount - 1].Quantity.ToString();
        CharacterManager.Instance.SetInPopUp();
    }

    public void AskToReshuffleSkill(List<MonsterSkill> skills, Sprite itemPict, int count, string description, bool isTicket) {
        popUpRT.sizeDelta = new Vector2(popUpWidth, popUpHeight2);
        isReshuffle = true;
        textCancel.SetText("txt_CANCEL");
        DisableContainer();
        itemImage.sprite = itemPict;
        textReshuffleDescription.text = description;
        allFrameContainer[indexFrameReshuffle].SetActive(true);

        // The price is 25 per unlocked skill, or 1 when paying with a ticket; for example, 4
        // skills with 1 locked cost 75.
        reshufflePrice = 0;
        if (!isTicket) {
            int size = skills.Count;
            for (int i = 0; i < size; i++) {
                if (!skills[i].IsLocked)
                    reshufflePrice += 25;
            }
        }
        else
            reshufflePrice = 1;

        // The owned count is shown red when below the price and green otherwise, so 50 against 75
        // is red.
        if (count < reshufflePrice)
            textDiamondToReshuffleSkill.text = Util.GetFormattedString(CharacterManagerSkill.Slash, 
                                                codeRed+count+closeColor, 
                                                reshufflePrice.ToString());
        else if (count >= reshufflePrice)
            textDiamondToReshuffleSkill.text = Util.GetFormattedString(CharacterManagerSkill.Slash, 
                                                codeGreen+count+closeColor, 
                                                reshufflePrice.ToString());
    }

    void DisableSkillScreen() {
        popUp.SetActive(true);
        frameSkillSuccesUpgrade.SetActive(false);
    }

    /// <summary>
    /// Leaves the array length and entries in place; the next AskTo call overwrites or replaces
    /// them.
    /// </summary>
    void DestroySpawnedObjects() {
        for (int i = 0; i < spawnedObjects.Length; i++) {
            Destroy(spawnedObjects[i]);
        }
    }

    void SetMaterialCount(SkillUpMaterial skillMaterial, GameObject prefObj) {
        string materialCountText = string.Empty;
        var inventory = SessionManager.CurrentSession.GetInventory();
        var item = inventory.Get(skillMaterial.ItemId);

        if (item != null && item.Quantity > 0) {
            // Caps the shown owned amount at the required one: owning 8 against a requirement of 5
            // shows 5 of 5 in green, and owning 3 shows 3 of 5 in red.
            int smallestQuantity = item.Quantity >= skillMaterial.Quantity ? skillMaterial.Quantity : item.Quantity;
            if (smallestQuantity < skillMaterial.Quantity)
                materialCountText = Util.GetFormattedString(CharacterManagerSkill.Slash, codeRed+smallestQuantity+closeColor, skillMaterial.Quantity.ToString());
            else if (smallestQuantity >= skillMaterial.Quantity)
                materialCountText = Util.GetFormattedString(CharacterManagerSkill.Slash, codeGreen+smallestQuantity+closeColor, skillMaterial.Quantity.ToString());
        }
        else 
            materialCountText = Util.GetFormattedString(CharacterManagerSkill.Slash, codeRed+"0"+closeColor, skillMaterial.Quantity.ToString());

        prefObj.GetComponent<ItemTab>().Set(skillMaterial.Model, materialCountText);
    }

    public void AskToEvolve(List<InventoryItemModel> _evolveMaterials, MonsterModel old, MonsterModel now) {
        popUpRT.sizeDelta = new Vector2(popUpWidth, popUpHeight1);
        DisableSkillScreen();
        isEvolve = true;
        textCancel.SetText("txt_CANCEL");
        DisableContainer();
        allFrameContainer[indexFrameMonster].SetActive(true);

        // pm slot 0 receives the old model and slot 1 the new one.
        pm[0].SetStatusMonster(old);
        pm[1].SetStatusMonster(now);
        evolveMaterial = _evolveMaterials;

        // Only the last evolve material entry is read here, as the gold cost.
        textGold.text = evolveMaterial[evolveMaterial.Count - 1].Quantity.ToString();
    }

    Sprite GenerateUIMonster(string iconName) {
        return SpriteManager.GetSprite(iconName);
    }

    public void SuccesUpgradeSkill(MonsterSkill skill) {
        SkillModel model = skill.Model;
        // Swaps the popup out and the success frame in through the manager before filling it.
        manager.SetOutPopUp();
        frameSkillSuccesUpgrade.SetActive(true);
        manager.SetInUpgradeSucces();
        skillImage.sprite = GeneratePrefabSkill(model.ResourceName);
        textNameSkill.text = model.SkillName;
        // Keeps the first space-separated word of the label already shown and appends SkillLevel
        // plus one; for example, a label reading Lv 3 with SkillLevel 3 becomes Lv 4.
        string[] skillNewLevel = textLevelSkill.text.Split(' ');
        textLevelSkill.text = skillNewLevel[0]+" "+(skill.SkillLevel+1).ToString();
    }

    Sprite GenerateMaterial(ItemModel model) {
        return SpriteManager.GetSprite(model.ResourceName);
    }

    Sprite GeneratePrefabSkill(string skillName) {
        return SpriteManager.GetSprite(skillName);
    }
}
