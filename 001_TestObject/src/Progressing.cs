using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel shown after items were used on a monster: the experience bar fills from the old to the
/// new amount, then the panel closes itself. While it runs, isActive makes the collection screen
/// ignore back.
/// </summary>
public class Progressing : MonoBehaviour
{
    public static Progressing instance;

    public static bool isActive;

    [SerializeField] private PrefabMaterial monsterSlot;
    [SerializeField] private TextMeshProUGUI textMonsterName;
    [SerializeField] private Image fill;
    [SerializeField] private float fillTime = 1f;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Hiding the panel early (the collection screen hides it when it opens) also ends the wait.
    /// </summary>
    private void OnDisable()
    {
        isActive = false;
    }

    /// <summary>
    /// from and to are fill amounts between 0 and 1.
    /// </summary>
    public void SetProgressing(BoxModel box, float from, float to)
    {
        isActive = true;
        MonsterModel model = box.Model;
        monsterSlot.SetStatusMonster(model);
        textMonsterName.text = model.MonsterName;
        fill.fillAmount = from;

        StopAllCoroutines();
        StartCoroutine(Fill(from, to));
    }

    private IEnumerator Fill(float from, float to)
    {
        float time = 0;
        while (time < fillTime)
        {
            time += Time.deltaTime;
            fill.fillAmount = Mathf.Lerp(from, to, time / fillTime);
            yield return null;
        }
        fill.fillAmount = to;

        // The full bar stays visible for a moment before the panel closes.
        yield return new WaitForSeconds(0.5f);
        isActive = false;
        gameObject.SetActive(false);
    }
}
