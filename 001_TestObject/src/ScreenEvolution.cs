using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Result panel of the evolution scene: the evolved monster's skills, with the skill info panel
/// showing the one picked last. SkillInfo.Close comes back here to show indexBefore again.
/// </summary>
public class ScreenEvolution : MonoBehaviour
{
    public static ScreenEvolution instance;

    public int indexBefore;

    [SerializeField] private SkillStat[] skillSlots;
    [SerializeField] private SkillInfo skillInfo;

    private List<MonsterSkill> skills;

    private void Awake()
    {
        instance = this;
        for (int i = 0; i < skillSlots.Length; i++)
        {
            int index = i;
            skillSlots[i].buttonSkill.onClick.AddListener(() => SetSkillInfo(index));
        }
    }

    public void Show(BoxModel box)
    {
        gameObject.SetActive(true);
        skills = box.MonsterSkills;

        for (int i = 0; i < skillSlots.Length; i++)
        {
            bool hasSkill = i < skills.Count;
            skillSlots[i].gameObject.SetActive(hasSkill);
            if (hasSkill)
            {
                skillSlots[i].SetStatus(skills[i]);
            }
        }

        if (skills.Count > 0)
        {
            SetSkillInfo(0);
        }
    }

    public void SetSkillInfo(int index)
    {
        indexBefore = index;
        skillInfo.Set(skills[index], index);
    }
}
