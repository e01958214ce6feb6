using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tooltip over a monster portrait with its name, element and main stats. Tapping the same portrait
/// again closes it.
/// </summary>
public class TooltipMonster : MonoBehaviour
{
    private static TooltipMonster instance;

    public static bool isActive;

    [SerializeField] private Image elementIcon;
    [SerializeField] private TextMeshProUGUI textName;
    [SerializeField] private TextMeshProUGUI textHealth;
    [SerializeField] private TextMeshProUGUI textAttack;

    private PrefabMaterial current;

    private void Awake()
    {
        instance = this;
        // Starts hidden; Awake has still run, so instance is set before the first SetMonsterInfo.
        gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        isActive = true;
    }

    private void OnDisable()
    {
        current = null;
        isActive = false;
    }

    public static void SetMonsterInfo(PrefabMaterial slot)
    {
        if (instance.current == slot)
        {
            _Reset();
            return;
        }

        MonsterModel model = slot.Model;
        instance.gameObject.SetActive(true);
        instance.current = slot;
        instance.transform.position = slot.transform.position;

        instance.textName.text = model.MonsterName;
        instance.elementIcon.sprite = SpriteManager.TakeElement(model.ElementIcon.Split(' ')[0]);
        instance.textHealth.text = model.HP.ToString();
        instance.textAttack.text = model.Attack.ToString();
    }

    public static void _Reset()
    {
        instance.gameObject.SetActive(false);
    }
}
