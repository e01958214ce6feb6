using System.Collections;
using TMPro;
using UnityEngine;

/// <summary>
/// Evolution scene shown after the server accepted an evolution: the old monster, then the new one,
/// then the result screen with the new monster's skills. Close returns to the monster screen.
/// </summary>
public class EvolutingMonster : MonoBehaviour
{
    private static EvolutingMonster instance;

    [SerializeField] private PrefabMaterial monsterBefore;
    [SerializeField] private PrefabMaterial monsterAfter;
    [SerializeField] private TextMeshProUGUI textName;
    [SerializeField] private ScreenEvolution screenEvolution;
    [SerializeField] private float evolveTime = 2f;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The scene must already be shown (UiManager.ShowUI("EvolutingMonster")), since it runs as a
    /// coroutine on it.
    /// </summary>
    public static void SetupMonsterToEvolve(MonsterModel before, MonsterModel after, BoxModel box)
    {
        instance.StopAllCoroutines();
        instance.StartCoroutine(instance.Evolve(before, after, box));
    }

    private IEnumerator Evolve(MonsterModel before, MonsterModel after, BoxModel box)
    {
        screenEvolution.gameObject.SetActive(false);
        monsterAfter.gameObject.SetActive(false);
        monsterBefore.gameObject.SetActive(true);
        monsterBefore.SetStatusMonster(before);
        textName.text = before.MonsterName;

        yield return new WaitForSeconds(evolveTime);

        monsterBefore.gameObject.SetActive(false);
        monsterAfter.gameObject.SetActive(true);
        monsterAfter.SetStatusMonster(after);
        textName.text = after.MonsterName;

        yield return new WaitForSeconds(1f);

        screenEvolution.Show(box);
    }

    public void Close()
    {
        AudioManager.instance.PlayUISFX(UISFX.BACK);
        UiManager.instance.ShowUI("CharacterManager");
    }
}
