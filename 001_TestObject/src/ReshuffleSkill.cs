using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Panel that shows a monster's skills after a reshuffle, one slot at a time. While it is open,
/// isActive keeps the monster screen's back button from closing anything else.
/// </summary>
public class ReshuffleSkill : MonoBehaviour
{
    public static bool isActive;

    private static ReshuffleSkill instance;

    [SerializeField] private SkillStat[] skillSlots;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The panel must already be shown, since it reveals the skills in a coroutine.
    /// </summary>
    public static void SetupReshuffleSkill(List<MonsterSkill> skills)
    {
        isActive = true;
        instance.StopAllCoroutines();
        instance.StartCoroutine(instance.ShowSkills(skills));
    }

    private IEnumerator ShowSkills(List<MonsterSkill> skills)
    {
        foreach (SkillStat slot in skillSlots)
        {
            slot.gameObject.SetActive(false);
        }

        for (int i = 0; i < skills.Count && i < skillSlots.Length; i++)
        {
            skillSlots[i].gameObject.SetActive(true);
            skillSlots[i].SetStatus(skills[i]);
            yield return new WaitForSeconds(0.2f);
        }
    }

    /// <summary>
    /// Button handler of the panel.
    /// </summary>
    public void Close()
    {
        isActive = false;
        gameObject.SetActive(false);
    }
}
