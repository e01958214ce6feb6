/*
 * Serializable holders for a monster's animation setup. AnimationModel is built from an
 * AnimationModelData and in turn builds AnimationList, EventList, VisualEffect and SoundEffect
 * objects from their data forms, which AnimationData then reads. Each class keeps its values in
 * one-letter serialized fields and exposes them only through named properties.
 */
using System;
using UnityEngine;

/// <summary>
/// Plain form of a sound entry with public fields, copied field by field from a SoundEffect. The
/// SoundEffect(SoundEffectData) constructor copies it back.
/// </summary>
[Serializable]
public class SoundEffectData
{
    public SoundEffectData(SoundEffect effect)
    {
        clipName = effect.clipName;
        eventId = effect.eventId;
        eventName = effect.eventName;
        isOneShot = effect.isOneShot;
        delay = effect.delay;
        volume = effect.volume;
    }

    [SerializeField]
    public string clipName;
    [SerializeField]
    public EventNumber eventId;
    [SerializeField]
    public string eventName;
    [SerializeField]
    public bool isOneShot;
    [SerializeField]
    public float delay;
    [SerializeField]
    public float volume;
}

/// <summary>
/// One phase's animation names. The idle and dying names and their variant arrays can be set; the
/// rest are read-only after construction.
/// </summary>
[Serializable]
public class AnimationList
{
    /// <summary>
    /// The variant arrays are assigned, not copied, so they are shared with the data object.
    /// </summary>
    public AnimationList(AnimationListData data)
    {
        q = data.idle;
        w = data.idleVariants;
        e = data.dying;
        r = data.dyingVariants;
        a = data.attack;
        s = data.skill;
        d = data.die;
        z = data.buff;
        x = data.hurt;
        c = data.hurtCrit;
        l = data.leap;
    }

    [SerializeField]
    private string q;
    [SerializeField]
    private string[] w;
    [SerializeField]
    private string e;
    [SerializeField]
    private string[] r;
    [SerializeField]
    private string a;
    [SerializeField]
    private string s;
    [SerializeField]
    private string d;
    [SerializeField]
    private string z;
    [SerializeField]
    private string x;
    [SerializeField]
    private string c;
    [SerializeField]
    private string l;

    public string idle
    {
        get { return q; }
        set { q = value; }
    }

    public string[] idleVariants
    {
        get { return w; }
        set { w = value; }
    }

    public string dying
    {
        get { return e; }
        set { e = value; }
    }

    public string[] dyingVariants
    {
        get { return r; }
        set { r = value; }
    }

    public string attack
    {
        get { return a; }
    }
    public string skill
    {
        get { return s; }
    }
    public string die
    {
        get { return d; }
    }
    public string buff
    {
        get { return z; }
    }
    public string hurt
    {
        get { return x; }
    }
    public string hurtCrit
    {
        get { return c; }
    }
    public string leap
    {
        get { return l; }
    }
}

/// <summary>
/// Spine event names that AnimationData compares with incoming events. They are read-only once
/// copied from an EventListData.
/// </summary>
[Serializable]
public class EventList
{
    public EventList(EventListData data)
    {
        q = data.start;
        w = data.end;
        e = data.attackHit;
        r = data.skillHit;
        a = data.buffOn;
        s = data.hurtBlink;
        t = data.leapStart;
        l = data.leapEnd;
        d = data.specialEvent;
    }

    [SerializeField]
    private string q;
    [SerializeField]
    private string w;
    [SerializeField]
    private string e;
    [SerializeField]
    private string r;
    [SerializeField]
    private string a;
    [SerializeField]
    private string s;
    [SerializeField]
    private string t;
    [SerializeField]
    private string l;
    [SerializeField]
    private string[] d;

    public string start
    {
        get { return q; }
    }
    public string end
    {
        get { return w; }
    }
    public string attackHit
    {
        get { return e; }
    }
    public string skillHit
    {
        get { return r; }
    }
    public string buffOn
    {
        get { return a; }
    }
    public string hurtBlink
    {
        get { return s; }
    }
    public string leapStart
    {
        get { return t; }
    }
    public string leapEnd
    {
        get { return l; }
    }
    public string[] specialEvent
    {
        get { return d; }
    }
}

/// <summary>
/// One sound entry: clip name, event id or special event name, whether it is a one-shot, delay and
/// volume.
/// </summary>
[Serializable]
public class SoundEffect
{
    public SoundEffect(SoundEffectData data)
    {
        q = data.clipName;
        w = data.eventId;
        e = data.eventName;
        b = data.isOneShot;
        r = data.delay;
        v = data.volume;
    }

    /// <summary>
    /// The timed form marks the clip as not one-shot and keeps the delay. The event name stays null
    /// and the volume stays 0.
    /// </summary>
    public SoundEffect(string name, EventNumber num , float time)
    {
        q = name;
        w = num;
        b = false;
        r = time;
    }

    /// <summary>
    /// The one-shot form leaves the delay and volume at 0 and the event name null.
    /// </summary>
    public SoundEffect(string name, EventNumber num)
    {
        q = name;
        w = num;
        b = true;
    }

    [SerializeField]
    private string q;
    [SerializeField]
    private EventNumber w;
    [SerializeField]
    private string e;
    [SerializeField]
    private bool b;
    [SerializeField]
    private float r;
    [SerializeField]
    private float v;

    public string clipName
    {
        get { return q; }
    }
    public EventNumber eventId
    {
        get { return w; }
    }
    public string eventName
    {
        get { return e; }
    }
    public bool isOneShot
    {
        get { return b; }
    }
    public float delay
    {
        get { return r; }
    }
    public float volume
    {
        get { return v; }
    }
}

[Serializable]
public class AnimationModel
{
    /// <summary>
    /// Converts the data in one pass. Both animation lists and the event list are wrapped in new
    /// objects, the effect arrays are rebuilt entry by entry, and the hit-bone name array is shared
    /// with the data.
    /// </summary>
    public AnimationModel(AnimationModelData data)
    {
        q = data.monsterName;
        h = data.hasPhases;
        w = data.numAttackHit;
        e = data.numSkillHit;
        x = data.numAttackHitAlt;
        f = data.numSkillHitAlt;
        d = data.interactableClip;
        b = data.buffBone;
        c = data.hitBones;
        l = data.elementId;
        r = new AnimationList(data.animationList);
        i = data.transAnimation;
        s = new AnimationList(data.animationListAlt);
        t = new EventList(data.eventList);
        y = SetVisualEffect(data.vfx);
        u = SetSoundEffect(data.sfx);
    }

    /// <summary>
    /// Converts entries in order. An empty input gives an empty array, and a null input throws when
    /// its Length is read.
    /// </summary>
    private VisualEffect[] SetVisualEffect(VisualEffectData[] datas)
    {
        VisualEffect[] effect;
        int ILength = datas.Length;
        effect = new VisualEffect[ILength];

        for (int index = 0; index < ILength; index++)
        {
            effect[index] = new VisualEffect(datas[index]);
        }

        return effect;
    }

    private SoundEffect[] SetSoundEffect(SoundEffectData[] datas)
    {
        SoundEffect[] effect;
        int ILength = datas.Length;
        effect = new SoundEffect[ILength];

        for (int index = 0; index < ILength; index++)
        {
            effect[index] = new SoundEffect(datas[index]);
        }

        return effect;
    }

    [SerializeField]
    private string q;
    [SerializeField]
    private bool h;
    [SerializeField]
    private int w;
    [SerializeField]
    private int e;
    [SerializeField]
    private int x;
    [SerializeField]
    private int f;
    [SerializeField]
    private string d;
    [SerializeField]
    private string b;
    [SerializeField]
    private string[] c;
    [SerializeField]
    private MonsterElement l;
    [SerializeField]
    private AnimationList r;
    [SerializeField]
    private string i;
    [SerializeField]
    private AnimationList s;
    [SerializeField]
    private EventList t;
    [SerializeField]
    private VisualEffect[] y;
    [SerializeField]
    private SoundEffect[] u;

    public string monsterName
    {
        get { return q; }
    }
    public bool hasPhases
    {
        get { return h; }
    }
    public int numAttackHit
    {
        get { return w; }
    }
    public int numSkillHit
    {
        get { return e; }
    }
    public int numAttackHitAlt
    {
        get { return x; }
    }
    public int numSkillHitAlt
    {
        get { return f; }
    }
    public string interactableClip
    {
        get { return d; }
    }
    public string buffBone
    {
        get { return b; }
    }
    public string[] hitBones
    {
        get { return c; }
    }
    public MonsterElement elementId
    {
        get { return l; }
    }
    public AnimationList animationList
    {
        get { return r; }
        set { r = value; }
    }
    public string transAnimation
    {
        get { return i; }
    }
    public AnimationList animationListAlt
    {
        get { return s; }
        set { s = value; }
    }
    public EventList eventList
    {
        get { return t; }
        set { t = value; }
    }
    public VisualEffect[] vfx
    {
        get { return y; }
        set { y = value; }
    }
    public SoundEffect[] sfx
    {
        get { return u; }
        set { u = value; }
    }
}
