/*
 * Converts a monster's AnimationModel into serializable data objects. The AnimationModelData
 * constructor copies the model's plain fields. It also builds AnimationListData for both the main
 * and alternate lists, EventListData for the events, and the effect arrays through SetVisualEffect
 * and SetSoundEffect. The model must supply animationList, animationListAlt, eventList, vfx and
 * sfx; a null in any of these throws during construction. String arrays such as hitBones are
 * assigned by reference, so the data object and the model share them.
 */
using System;
using UnityEngine;

// Monster Data
[Serializable]
public class AnimationModelData
{
    [SerializeField] public string monsterName;
    [SerializeField] public bool hasPhases;

    [SerializeField] public int numAttackHit;
    [SerializeField] public int numSkillHit;
    [SerializeField] public int numAttackHitAlt;
    [SerializeField] public int numSkillHitAlt;

    [SerializeField] public string interactableClip;
    [SerializeField] public string buffBone;
    [SerializeField] public string[] hitBones;
    [SerializeField] public MonsterElement elementId;

    [SerializeField] public AnimationListData animationList;

    [SerializeField] public string transAnimation;
    [SerializeField] public AnimationListData animationListAlt;

    [SerializeField] public EventListData eventList;

    [SerializeField] public VisualEffectData[] vfx;
    [SerializeField] public SoundEffectData[] sfx;


    /// <summary>
    /// Copies scalar and string fields straight across and builds new wrapper objects for the two
    /// animation lists, the event list and the effect arrays. The source model itself is not
    /// changed.
    /// </summary>
    public AnimationModelData(AnimationModel model)
    {
        this.monsterName = model.monsterName;
        this.hasPhases = model.hasPhases;

        this.numAttackHit = model.numAttackHit;
        this.numSkillHit = model.numSkillHit;
        this.numAttackHitAlt = model.numAttackHitAlt;
        this.numSkillHitAlt = model.numSkillHitAlt;

        this.interactableClip = model.interactableClip;
        this.buffBone = model.buffBone;
        this.hitBones = model.hitBones;
        this.elementId = model.elementId;
        this.animationList = new AnimationListData(model.animationList);

        this.transAnimation = model.transAnimation;
        this.animationListAlt = new AnimationListData(model.animationListAlt);

        this.eventList = new EventListData(model.eventList);
        this.vfx = SetVisualEffect(model.vfx);
        this.sfx = SetSoundEffect(model.sfx);
    }

    /// <summary>
    /// Builds a VisualEffectData for each entry at the same index, so three effects give a
    /// three-element array and an empty array gives an empty one. A null array throws on Length.
    /// </summary>
    VisualEffectData[] SetVisualEffect(VisualEffect[] effects)
    {
        int n = effects.Length;
        var data = new VisualEffectData[n];
        for (int i = 0; i < n; i++)
        {
            data[i] = new VisualEffectData(effects[i]);
        }
        return data;
    }

    /// <summary>
    /// Uses the same index-for-index conversion as SetVisualEffect, here for sound effects.
    /// </summary>
    SoundEffectData[] SetSoundEffect(SoundEffect[] effects)
    {
        int n = effects.Length;
        var data = new SoundEffectData[n];
        for (int i = 0; i < n; i++)
        {
            data[i] = new SoundEffectData(effects[i]);
        }
        return data;
    }

}

/// <summary>
/// Holds the clip names for one animation set, copied field by field. idleVariants and
/// dyingVariants share the source arrays.
/// </summary>
[Serializable]
public class AnimationListData
{
    [SerializeField] public string idle;
    [SerializeField] public string[] idleVariants;
    [SerializeField] public string dying;
    [SerializeField] public string[] dyingVariants;
    [SerializeField] public string attack;
    [SerializeField] public string skill;
    [SerializeField] public string die;
    [SerializeField] public string buff;
    [SerializeField] public string hurt;
    [SerializeField] public string hurtCrit;
    [SerializeField] public string leap;

    public AnimationListData(AnimationList list)
    {
        this.idle = list.idle;
        this.idleVariants = list.idleVariants;
        this.dying = list.dying;
        this.dyingVariants = list.dyingVariants;
        this.attack = list.attack;
        this.skill = list.skill;
        this.die = list.die;
        this.buff = list.buff;
        this.hurt = list.hurt;
        this.hurtCrit = list.hurtCrit;
        this.leap = list.leap;
    }
}

/// <summary>
/// Holds event names copied from an EventList. specialEvent shares the source array rather than
/// copying its items.
/// </summary>
[Serializable]
public class EventListData
{
    [SerializeField] public string start;
    [SerializeField] public string end;
    [SerializeField] public string attackHit;
    [SerializeField] public string skillHit;
    [SerializeField] public string buffOn;
    [SerializeField] public string hurtBlink;
    [SerializeField] public string leapStart;
    [SerializeField] public string leapEnd;
    [SerializeField] public string[] specialEvent;

    public EventListData(EventList list)
    {
        this.start = list.start;
        this.end = list.end;
        this.attackHit = list.attackHit;
        this.skillHit = list.skillHit;
        this.buffOn = list.buffOn;
        this.hurtBlink = list.hurtBlink;
        this.leapStart = list.leapStart;
        this.leapEnd = list.leapEnd;
        this.specialEvent = list.specialEvent;
    }
}
