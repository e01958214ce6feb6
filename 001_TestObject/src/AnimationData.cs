/*
 * Plays one Spine character's animations and turns its timeline events into gameplay callbacks,
 * particle effects and sounds. The constructor reads an AnimationModel for animation, event and
 * bone names and hooks AnimationEventHandler to the skeleton's AnimationState. Action methods such
 * as DoAttack or SetHurt record the current Action and replace track 0. When that animation fires
 * events, the handler routes them by event name and current action to a public event and to a
 * private E twin, which the Assign* methods fill with particle and sound handlers. The class also
 * keeps sorting order, colour overrides, buff and status particles, and a one-time switch to
 * second-phase animations.
 */
using Spine.Unity;
using Spine;
using System.Collections;
using UnityEngine;

public class AnimationData
{
    /// <summary>
    /// The public delegate types back the events that outside code subscribes to. The private
    /// EffectEvent types back the E events, which only this class's Assign* and GetEvent* methods
    /// fill and UnsubscribeEffect clears.
    /// </summary>
    public delegate void AnimationEvent();
    private delegate void EffectEvent();
    public delegate void AnimationEventSpecial(string eventName);
    private delegate void EffectEventSpecial(string eventName);

    /// <summary>
    /// The current action decides which callback a shared start, end or hurt-blink Spine event
    /// becomes. DoSkill sets Ultimate and DoElementalSkill sets Skill, so read the handler's cases
    /// with that pairing in mind.
    /// </summary>
    public enum Action : int {
        Idle = 0,
        Attack = 1,
        Ultimate = 2,
        Buff = 3,
        Hurt = 4,
        HurtCrit = 5,
        Die = 6,
        Leap = 7,
        Skill = 8,
        Switch = 9,
        Attack_hit = 10
    }

    /// <summary>
    /// Set from outside through ChangeLifeState. DoIdle plays the normal idle loop for Normal, the
    /// dying loop for Dying and nothing for Dead.
    /// </summary>
    public enum LifeState : int {
        Normal = 0,
        Dying = 1,
        Dead = 2
    }

    public MonsterElement element;
    public string name;
    public bool hasDifferentPhases;
    /// <summary>
    /// Hit counts come from the model. totalAttackHit and totalSkillHit are overwritten with their
    /// Alt values when the phase switch finishes. elementalSkillHit is refreshed from the chosen
    /// effect each time CallSkillEvent runs.
    /// </summary>
    public int totalAttackHit;
    public int totalSkillHit;
    public int elementalSkillHit;
    private int totalAttackHitAlt;
    private int totalSkillHitAlt;

    /// <summary>
    /// Animation names played on track 0. SwitchAnimation copies each Alt name over its base name,
    /// so after a switch the base fields hold the second phase and the first-phase names are gone.
    /// </summary>
    [SpineAnimation]
    private string idle;
    [SpineAnimation]
    private string[] idleVariants;
    [SpineAnimation]
    private string dying;
    [SpineAnimation]
    private string[] dyingVariants;
    [SpineAnimation]
    private string attack;
    [SpineAnimation]
    private string skill;
    [SpineAnimation]
    private string die;
    [SpineAnimation]
    private string buff;
    [SpineAnimation]
    private string hurt;
    [SpineAnimation]
    private string hurtCrit;
    [SpineAnimation]
    private string leap;
    [SpineAnimation]
    private string transition;
    [SpineAnimation]
    private string idleAlt;
    [SpineAnimation]
    private string[] idleVariantsAlt;
    [SpineAnimation]
    private string dyingAlt;
    [SpineAnimation]
    private string[] dyingVariantsAlt;
    [SpineAnimation]
    private string attackAlt;
    [SpineAnimation]
    private string skillAlt;
    [SpineAnimation]
    private string dieAlt;
    [SpineAnimation]
    private string buffAlt;
    [SpineAnimation]
    private string hurtAlt;
    [SpineAnimation]
    private string hurtCritAlt;
    [SpineAnimation]
    private string leapAlt;
    /// <summary>
    /// Event names from the model's EventList that AnimationEventHandler compares against each
    /// incoming Spine event, in a fixed order. A name matching none of them is passed to OnSpecial
    /// unchanged.
    /// </summary>
    [SpineEvent]
    private string start;
    [SpineEvent]
    private string end;
    [SpineEvent]
    private string attackHit;
    [SpineEvent]
    private string skillHit;
    [SpineEvent]
    private string buffOn;
    [SpineEvent]
    private string hurtBlink;
    [SpineEvent]
    private string leapStart;
    [SpineEvent]
    private string leapEnd;
    [SpineEvent]
    private string[] specialEvent;

    /// <summary>
    /// These arrays are filled from outside before the Assign* methods are used. particlesVfx is
    /// indexed directly by those methods. hurtVfx must hold at least four entries for
    /// AssignParticleHurtEvent. buffVfx holds the buff slots, and status slots start at index 6.
    /// </summary>
    public VisualEffect[] visualEffects;
    public SoundEffect[] soundEffects;
    public Vector2[] statusVfxOffset;
    public SpineLoader[] hurtVfx;
    public SpineLoader[] particlesVfx;
    public SpineLoader[] skillVfx;
    public SpineLoader[] buffVfx;
    public SpineLoader[] hurtEffectVfx;
    public AudioClip[] audioClips;
    /// <summary>
    /// SetOpposite waits on isVfxLoaded before mirroring particles, so whatever loads the effects
    /// must set it to true or that coroutine keeps waiting.
    /// </summary>
    public bool isVfxLoaded = false;
    public bool isSfxLoaded = false;
    public bool isDimmed;

    private Spine.AnimationState animState;
    private MeshRenderer mesh;
    private LifeState lifeState;
    /// <summary>
    /// BringToFront adds this amount to sorting orders and BringToBack subtracts it, so each
    /// front/back pair returns every order to where it started.
    /// </summary>
    private static int meshOrderAddition = 2;
    private static int meshOrderVFXDefault = 9;
    private static int meshOrderVFXHurt = 8;
    private Action action;
    private BuffType buffType;
    private BuffType prevBuffType;
    private StatusEffect statusType;
    private Skill skillType;
    private int skillRank;
    /// <summary>
    /// Seconds between refills of the idle and dying queues. Both are fixed at 1 by the
    /// constructor.
    /// </summary>
    private float idleDuration;
    private float dyingDuration;
    private SpineLoader spineLoader;
    private SkeletonAnimation skeletonAnimation;
    private SkeletonAnimation skillSkelAnim;
    private Vector2 skillTarget;
    private Vector2 selfPos;
    /// <summary>
    /// Round-robin index shared by PlayParticleHurt, which wraps at 4, and the array form of
    /// PlayParticle, which wraps at 5. Both advance the same value, so one can start the other
    /// mid-cycle.
    /// </summary>
    private int counter;
    /// <summary>
    /// While true, attack and skill hit events add to attackCounter, and the attack or ultimate end
    /// event resets it to zero.
    /// </summary>
    private bool isCountAttack;
    private int attackCounter;
    /// <summary>
    /// Index of the status effect whose particle is showing, or -1 for none. PlayStatusEffect does
    /// not restart a particle whose index matches this one.
    /// </summary>
    private int prevIndex;
    /// <summary>
    /// Hit bone used for the next hurt particle. It starts at bone 0 and is re-rolled at random
    /// after each use.
    /// </summary>
    private int hitIndex;
    private int hitBonesLength;
    /// <summary>
    /// Kept so that AssignParticleHurtEvent can remove the handler it added last time before adding
    /// a new one.
    /// </summary>
    private EffectEvent hurtingEvent;
    /// <summary>
    /// Indices into particlesVfx whose renderers follow the body's sorting order and which are
    /// shown during idle and hidden at the end of death. Null means there are none.
    /// </summary>
    private int[] layeredVfxIndex;
    /// <summary>
    /// Copied from the selected skill effect in CallSkillEvent. isFade makes the body play fadeOut
    /// at the end of its elemental skill animation and fadeIn when the effect ends.
    /// </summary>
    private bool isFade;
    private bool isDim;
    /// <summary>
    /// A single property block carries both colour overrides, so ChangeBaseColor and
    /// ChangeBlackColor keep each other's value until ClearColor wipes both.
    /// </summary>
    private MaterialPropertyBlock mpb = new MaterialPropertyBlock();
    public Bone buffBone;
    public Bone[] hitBones;
    /// <summary>
    /// Looked up by fixed names in the skeleton data. Either is null when the skeleton has no such
    /// animation, and the fade step that uses it is then skipped.
    /// </summary>
    private Spine.Animation fadeIn;
    private Spine.Animation fadeOut;
    private Coroutine colorTransitionCoroutine;

    private const string colorProperty = "_Color";
    /// <summary>
    /// The static IDs are reassigned by every constructor. Shader.PropertyToID gives the same ID
    /// for the same name, so each instance writes the same value.
    /// </summary>
    private static int colorPropertyID;
    private const string blackProperty = "_Black";
    private static int blackPropertyID;
    public Turn playerType;

    /// <summary>
    /// Raised when an action completes. For Attack, Ultimate, Hurt, HurtCrit, Leap and Switch it
    /// fires on the body's end event, and only if the action is still unchanged. Buff raises it on
    /// its end event unconditionally. The elemental skill raises it when its effect skeleton fires
    /// "end". Die never raises it.
    /// </summary>
    public event AnimationEvent OnEnd;
    public event AnimationEventSpecial OnSpecial;
    private event EffectEventSpecial OnSpecialE;

    public event AnimationEvent OnBuffStart;
    private event EffectEvent OnBuffStartE;

    public event AnimationEvent OnBuffedUp;
    private event EffectEvent OnBuffedUpE;

    public event AnimationEvent OnBuffedUp2;
    private event EffectEvent OnBuffedUp2E;

    public event AnimationEvent OnBuffEnd;
    private event EffectEvent OnBuffEndE;

    public event AnimationEvent OnAtkUp;
    private event EffectEvent OnAtkUpE;

    public event AnimationEvent OnDefUp;
    private event EffectEvent OnDefUpE;

    public event AnimationEvent OnShield;
    private event EffectEvent OnShieldE;

    public event AnimationEvent OnImmune;
    private event EffectEvent OnImmuneE;

    public event AnimationEvent OnReflect;
    private event EffectEvent OnReflectE;

    public event AnimationEvent OnHeal;
    private event EffectEvent OnHealE;

    public event AnimationEvent OnDeadStart;
    private event EffectEvent OnDeadStartE;

    public event AnimationEvent OnDeadEnd;
    private event EffectEvent OnDeadEndE;

    public event AnimationEvent OnAttackStart;
    private event EffectEvent OnAttackStartE;

    public event AnimationEvent OnAttackHit;
    private event EffectEvent OnAttackHitE;

    public event AnimationEvent OnAttackEnd;
    private event EffectEvent OnAttackEndE;

    public event AnimationEvent OnSkillStart;
    private event EffectEvent OnSkillStartE;

    public event AnimationEvent OnSkillHit;
    private event EffectEvent OnSkillHitE;

    public event AnimationEvent OnSkillEnd;
    private event EffectEvent OnSkillEndE;

    public event AnimationEvent OnElementalSkill;
    private event EffectEvent OnElementalSkillE;

    public event AnimationEvent OnHurtStart;
    private event EffectEvent OnHurtStartE;

    public event AnimationEvent OnHurt;
    private event EffectEvent OnHurtE;

    public event AnimationEvent OnHurtEnd;
    private event EffectEvent OnHurtEndE;

    public event AnimationEvent OnHurtCritStart;
    private event EffectEvent OnHurtCritStartE;

    public event AnimationEvent OnHurtCrit;
    private event EffectEvent OnHurtCritE;

    public event AnimationEvent OnHurtCritEnd;
    private event EffectEvent OnHurtCritEndE;

    public event AnimationEvent OnLeapStart;
    private event EffectEvent OnLeapStartE;

    public event AnimationEvent OnTakeOff;
    private event EffectEvent OnTakeOffE;

    public event AnimationEvent OnLanding;
    private event EffectEvent OnLandingE;

    public event AnimationEvent OnLeapEnd;
    private event EffectEvent OnLeapEndE;

    public event AnimationEvent OnSwitchStart;
    private event EffectEvent OnSwitchStartE;

    public event AnimationEvent OnSwitchEnd;
    private event EffectEvent OnSwitchEndE;

    /// <summary>
    /// OnVFXHit is raised together with OnSkillHit when the skill effect skeleton fires "hit".
    /// </summary>
    private event AnimationEvent OnVFXStart;
    private event AnimationEvent OnVFXHit;
    private event AnimationEvent OnVFXEnd;

    public SkeletonAnimation SkeletonAnimation
    {
        get { return skeletonAnimation; }
    }

    public SpineLoader Loader
    {
        get { return spineLoader;  }
    }

    public MeshRenderer Mesh
    {
        get { return mesh;  }
    }

    public bool isActionSkill
    {
        get { return action == Action.Skill; }
    }

    /// <summary>
    /// Counts effect objects. An entry marked isMultiple counts as five, the same count the
    /// Assign*Multi* methods read from consecutive particlesVfx slots, and any other entry counts
    /// as one. Example: three entries with one multiple give 5 + 1 + 1 = 7.
    /// </summary>
    public int TotalVFX
    {
        get {
            int res = 0;

            foreach(VisualEffect dummy in visualEffects)
            {
                if (dummy.isMultiple)
                {
                    res += 5;
                }
                else
                {
                    res++;
                }
            }

            return res;
        }
    }

    public bool IsDying
    {
        get { return lifeState == LifeState.Dying; }
    }

    public bool HasStatus
    {
        get { return statusType != StatusEffect.None; }
    }

    public bool IsDead
    {
        get { return lifeState == LifeState.Dead;  }
    }

    /// <summary>
    /// The loader's skeleton and renderer must be ready. The constructor hooks the event handler at
    /// once and resolves the buff bone and each hit bone by name; FindBone yields null for names
    /// the skeleton lacks. It then loads the names through InitiateAnimation and resets the state
    /// to Normal and Idle, with no buff and no status.
    /// </summary>
    public AnimationData(SpineLoader loader, AnimationModel animModel, Turn type)
    {
        spineLoader = loader;
        skeletonAnimation = loader.skeletonAnimation;
        animState = skeletonAnimation.AnimationState;
        animState.Event += AnimationEventHandler;
        mesh = loader.meshRenderer;
        buffBone = skeletonAnimation.skeleton.FindBone(animModel.buffBone);

        // hitBones keeps the model's order, and its length bounds the random pick in
        // PlayParticleHurt.
        hitBonesLength = animModel.hitBones.Length;
        hitBones = new Bone[hitBonesLength];
        for (int i = 0; i < hitBonesLength; i++)
        {
            hitBones[i] = skeletonAnimation.skeleton.FindBone(animModel.hitBones[i]);
        }

        this.element = animModel.elementId;
        this.name = animModel.monsterName;
        this.hasDifferentPhases = animModel.hasPhases;
        this.totalAttackHit = animModel.numAttackHit;
        this.totalSkillHit = animModel.numSkillHit;
        this.totalAttackHitAlt = animModel.numAttackHitAlt;
        this.totalSkillHitAlt = animModel.numSkillHitAlt;

        InitiateAnimation(animModel);

        idleDuration = 1f;
        dyingDuration = 1f;
        this.playerType = type;

        lifeState = LifeState.Normal;
        action = Action.Idle;
        prevBuffType = BuffType.None;
        buffType = BuffType.None;
        statusType = StatusEffect.None;
        // Default skill, used until DoElementalSkill picks one.
        skillType = Skill.Break;
        skillRank = 0;

        colorPropertyID = Shader.PropertyToID(colorProperty);
        blackPropertyID = Shader.PropertyToID(blackProperty);
        // -1 means no status particle is showing yet.
        prevIndex = -1;
    }

    /// <summary>
    /// Call this before the elemental skill or a hurt effect plays. skillTarget places the skill
    /// particles and selfPos places the hurt-effect particles.
    /// </summary>
    public void SetSkillTarget(Vector2 target, Vector2 self)
    {
        skillTarget = target;
        selfPos = self;
    }

    /// <summary>
    /// The caller's array is stored by reference, so later edits to it change which particles are
    /// layered. Keep it unchanged between BringToFront and BringToBack so the sorting shifts cancel
    /// out.
    /// </summary>
    public void SetVFXToBeLayered(int[] indexes)
    {
        layeredVfxIndex = indexes;
    }

    /// <summary>
    /// Writes into the shared property block and reapplies it to the renderer, keeping any base
    /// colour already set.
    /// </summary>
    public void ChangeBlackColor(Color color)
    {
        mpb.SetColor(blackPropertyID, color);
        mesh.SetPropertyBlock(mpb);
    }

    /// <summary>
    /// Same pattern as ChangeBlackColor, for the base colour property.
    /// </summary>
    public void ChangeBaseColor(Color color)
    {
        mpb.SetColor(colorPropertyID, color);
        mesh.SetPropertyBlock(mpb);
    }

    /// <summary>
    /// Drops both colour overrides so the material's own values show again. StopParticleStatus and
    /// StopParticleBuff call this.
    /// </summary>
    private void ClearColor()
    {
        mpb.Clear();
        mesh.SetPropertyBlock(mpb);
    }

    private void EnableNonEventVFX()
    {
        SetNonEventVFX(true);
    }

    private void DisableNonEventVFX()
    {
        SetNonEventVFX(false);
    }

    /// <summary>
    /// Toggles the GameObjects of the layered particles. The idle loop turns them on, and the end
    /// of the death animation turns them off.
    /// </summary>
    private void SetNonEventVFX(bool state)
    {
        if (layeredVfxIndex != null)
        {
            foreach (int index in layeredVfxIndex)
            {
                particlesVfx[index].gameObject.SetActive(state);
            }
        }
    }

    /// <summary>
    /// Raises the body, its layered particles and every buff particle by meshOrderAddition so the
    /// acting character draws over the others. The Attack and Ultimate end events call BringToBack.
    /// A call to one without the other leaves the orders shifted.
    /// </summary>
    private void BringToFront()
    {
        mesh.sortingOrder += meshOrderAddition;
        if (layeredVfxIndex != null)
        {
            foreach (int index in layeredVfxIndex)
            {
                MeshRenderer meshRenderer = particlesVfx[index].meshRenderer;

                meshRenderer.sortingOrder += meshOrderAddition;
            }
        }

        for (int i = 0, len = buffVfx.Length; i < len; i++)
        {
            MeshRenderer meshRenderer = buffVfx[i].meshRenderer;
            meshRenderer.sortingOrder += meshOrderAddition;
        }
    }

    private void BringToBack()
    {
        mesh.sortingOrder -= meshOrderAddition;
        if (layeredVfxIndex != null)
        {
            foreach (int index in layeredVfxIndex)
            {
                MeshRenderer meshRenderer = particlesVfx[index].meshRenderer;
                meshRenderer.sortingOrder -= meshOrderAddition;
            }
        }

        for (int i = 0, len = buffVfx.Length; i < len; i++)
        {
            MeshRenderer meshRenderer = buffVfx[i].meshRenderer;
            meshRenderer.sortingOrder -= meshOrderAddition;
        }
    }

    /// <summary>
    /// Listens on the elemental skill's effect skeleton, which CallSkillEvent attaches. The names
    /// "hit" and "end" here are fixed text, not taken from EventList. On "hit", only the public
    /// OnSkillHit fires, not its E twin.
    /// </summary>
    private void AnimationEventHandlerVFX(TrackEntry trackEntry, Spine.Event e)
    {
        if (e.Data.Name == "hit") {
            OnVFXHit?.Invoke();
            OnSkillHit?.Invoke();
        } else if (e.Data.Name == "end") {
            // This is the second half of the fade that began at the body's Skill end event.
            if (isFade && fadeIn != null) {
                animState.SetAnimation(0, fadeIn, false);
            }
            // Detaching on "end" means the next CallSkillEvent starts with exactly one
            // subscription. Without it, handlers would pile up on a reused effect skeleton.
            skillSkelAnim.AnimationState.Event -= AnimationEventHandlerVFX;
            OnBuffEnd?.Invoke();
            OnBuffEndE?.Invoke();
            OnEnd?.Invoke();
        }
    }

    /// <summary>
    /// Every event from the body's track arrives here. The name is compared in order with the
    /// configured start, end, attackHit, skillHit, buffOn, hurtBlink, leapStart and leapEnd names,
    /// so if two configured names are equal, the earlier branch wins. Start, end and hurt-blink are
    /// then routed by the current action. Each match raises the public event first and its E twin
    /// second.
    /// </summary>
    private void AnimationEventHandler(TrackEntry trackEntry, Spine.Event e)
    {
        if (e.Data.Name == start) {
            switch (action) {
                case Action.Attack:
                    OnAttackStart?.Invoke();
                    OnAttackStartE?.Invoke();
                    break;

                case Action.Ultimate:
                    OnSkillStart?.Invoke();
                    OnSkillStartE?.Invoke();
                    break;

                case Action.Buff:
                case Action.Skill:
                    OnBuffStart?.Invoke();
                    OnBuffStartE?.Invoke();
                    break;

                case Action.Hurt:
                    OnHurtStart?.Invoke();
                    OnHurtStartE?.Invoke();
                    break;

                case Action.HurtCrit:
                    OnHurtCritStart?.Invoke();
                    OnHurtCritStartE?.Invoke();
                    break;

                case Action.Die:
                    OnDeadStart?.Invoke();
                    OnDeadStartE?.Invoke();
                    break;

                case Action.Leap:
                    OnLeapStart?.Invoke();
                    OnLeapStartE?.Invoke();
                    break;

                case Action.Switch:
                    OnSwitchStart?.Invoke();
                    OnSwitchStartE?.Invoke();
                    break;
            }
        } else if (e.Data.Name == end) {
            // Each case re-checks action before raising OnEnd, after the end listeners have run.
            // If a listener starts another action from its end callback, OnEnd is not raised for
            // the old one.
            switch (action) {
                case Action.Attack:
                    OnAttackEnd?.Invoke();
                    OnAttackEndE?.Invoke();

                    // Undoes the raise that DoAttack applied.
                    BringToBack();

                    if (OnEnd != null && action == Action.Attack) {
                        OnEnd?.Invoke();
                    }

                    // The hit count lasts only until the attack's end event.
                    if (isCountAttack) {
                        attackCounter = 0;
                    }
                    break;

                case Action.Ultimate:
                    OnSkillEnd?.Invoke();
                    OnSkillEndE?.Invoke();

                    BringToBack();

                    if (OnEnd != null && action == Action.Ultimate) {
                        OnEnd?.Invoke();
                    }           
                    
                    if (isCountAttack) {
                        Debug.Log(attackCounter);
                        attackCounter = 0;
                    }
                    break;

                // The elemental skill does not finish on the body's end event. It only starts the
                // fade-out, and completion comes from the effect skeleton's "end" in
                // AnimationEventHandlerVFX.
                case Action.Skill:
                    if (isFade && fadeOut != null) {
                        animState.SetAnimation(0, fadeOut, false);
                    }
                    break;
                    
                // Buff raises OnEnd with no action re-check.
                case Action.Buff:
                    OnBuffEnd?.Invoke();
                    OnBuffEndE?.Invoke();
                    OnEnd?.Invoke();
                    break;

                case Action.Hurt:
                    OnHurtEnd?.Invoke();
                    OnHurtEndE?.Invoke();

                    if (OnEnd != null && action == Action.Hurt) {
                        OnEnd?.Invoke();
                    }          
                    break;

                case Action.HurtCrit:
                    OnHurtCritEnd?.Invoke();
                    OnHurtCritEndE?.Invoke();

                    if (OnEnd != null && action == Action.HurtCrit) {
                        OnEnd?.Invoke();
                    }          
                    break;

                // Death raises no OnEnd. It hides the layered particles instead.
                case Action.Die:
                    OnDeadEnd?.Invoke();
                    OnDeadEndE?.Invoke();
                    DisableNonEventVFX();
                    break;

                case Action.Leap:
                    OnLeapEnd?.Invoke();
                    OnLeapEndE?.Invoke();

                    if (OnEnd != null && action == Action.Leap) {
                        OnEnd?.Invoke();
                    }          
                    break;

                case Action.Switch:
                    OnSwitchEnd?.Invoke();
                    OnSwitchEndE?.Invoke();

                    // SwitchAnimation runs before OnEnd so listeners already see the second-phase
                    // names. For example, a DoIdle started from OnEnd plays the alternate idle.
                    if (OnEnd != null && action == Action.Switch)
                    {
                        SwitchAnimation();
                        OnEnd?.Invoke();
                    }
                    break;
            }
        } else if (e.Data.Name == attackHit) {
            // The counter grows only while isCountAttack is on.
            if (isCountAttack) {
                attackCounter++;
            }
            OnAttackHit?.Invoke();
            OnAttackHitE?.Invoke();
        } else if (e.Data.Name == skillHit) {
            if (isCountAttack) {
                attackCounter++;
            }

            OnSkillHit?.Invoke();
            OnSkillHitE?.Invoke();
        } else if (e.Data.Name == buffOn) {
            OnBuffedUp?.Invoke();
            OnBuffedUpE?.Invoke();

            if (action == Action.Skill) {
                OnElementalSkill?.Invoke();
                OnElementalSkillE?.Invoke();

                CallSkillEvent();

                return;
            }
 
            OnBuffedUp2?.Invoke();
            OnBuffedUp2E?.Invoke();
            CallBuffEvent();
        } else if (e.Data.Name == hurtBlink) {
            switch (action) {
                case Action.Hurt:
                    OnHurt?.Invoke();
                    OnHurtE?.Invoke();
                    break;

                case Action.HurtCrit:
                    OnHurtCrit?.Invoke();
                    OnHurtCritE?.Invoke();
                    break;
            }
        } else if (e.Data.Name == leapStart) {
            OnTakeOff?.Invoke();
            OnTakeOffE?.Invoke();
        } else if (e.Data.Name == leapEnd) {
            OnLanding?.Invoke();
            OnLandingE?.Invoke();
        } else {
            // Handlers added through GetSpecialEvent receive every unmatched name and filter it
            // themselves.
            OnSpecial?.Invoke(e.Data.Name);
            OnSpecialE?.Invoke(e.Data.Name);
        }
    }

    /// <summary>
    /// Every action method follows the same order: record the action so the handler routes events
    /// correctly, stop the previous clip on the given audio track, then replace track 0 with the
    /// action's animation. Attack and skill also bring the body to the front until their end event.
    /// </summary>
    public void DoAttack(int trackIndex)
    {
        action = Action.Attack;

        BringToFront();

        AudioManager.instance.StopPreviousClip(trackIndex);
        PlayAnimation(attack, true);
    }

    public void DoSkill(int trackIndex)
    {
        action = Action.Ultimate;

        BringToFront();

        AudioManager.instance.StopPreviousClip(trackIndex);
        PlayAnimation(skill, true);
    }

    /// <summary>
    /// Uses Skill.Break at rank 1.
    /// </summary>
    public void DoElementalSkill(int trackIndex)
    {
        DoElementalSkill(trackIndex, Skill.Break, 1);
    }

    /// <summary>
    /// Plays a hurt-effect skeleton by index. CallHurtEffect maps an out-of-range index to slot 0.
    /// </summary>
    public void PlayHurtEffect(int idx)
    {
        CallHurtEffect(idx);
    }

    public void PlayHurtEffect(HurtEffect type)
    {
        CallHurtEffect((int)type);
    }

    /// <summary>
    /// Plays the buff animation, not the skill one. The type and rank are held until the buffOn
    /// event, when CallSkillEvent picks skillVfx by the type and plays the animation named by the
    /// rank; rank 2 plays "2".
    /// </summary>
    public void DoElementalSkill(int trackIndex, Skill type, int rank)
    {
        action = Action.Skill;
        skillType = type;
        skillRank = rank;

        AudioManager.instance.StopPreviousClip(trackIndex);
        PlayAnimation(buff, true);
    }

    /// <summary>
    /// With no type given, the buff is a heal.
    /// </summary>
    public void DoBuff(int trackIndex)
    {
        DoBuff(trackIndex, BuffType.Heal);
    }

    /// <summary>
    /// A non-heal buff replaces the standing one, so that buff's particle is stopped first. A heal
    /// stops nothing and saves the standing buff in prevBuffType. Example: with AtkUp standing,
    /// DoBuff(Heal) sets prevBuffType to AtkUp, and at buffOn CallBuffEvent restores buffType to
    /// AtkUp. A heal on top of a heal keeps the earlier saved buff.
    /// </summary>
    public void DoBuff(int trackIndex, BuffType type)
    {
        action = Action.Buff;

        if (type != BuffType.Heal)
        {
            StopParticleBuff();
        }
        else
        {
            if (buffType != BuffType.Heal)
            {
                prevBuffType = buffType;
            }
        }

        buffType = type;
        
        AudioManager.instance.StopPreviousClip(trackIndex);
        PlayAnimation(buff, true);
    }

    public void DoLeap(int trackIndex)
    {
        action = Action.Leap;

        AudioManager.instance.StopPreviousClip(trackIndex);
        PlayAnimation(leap, true);
    }

    public void SetHurt(int trackIndex)
    {
        action = Action.Hurt;

        AudioManager.instance.StopPreviousClip(trackIndex);
        PlayAnimation(hurt, true);
    }

    public void SetHurtCrit(int trackIndex)
    {
        action = Action.HurtCrit;

        AudioManager.instance.StopPreviousClip(trackIndex);
        PlayAnimation(hurtCrit, true);
    }

    public void SetDead(int trackIndex)
    {
        action = Action.Die;

        AudioManager.instance.StopPreviousClip(trackIndex);
        PlayAnimation(die, true);
    }

    /// <summary>
    /// Runs only once. It clears hasDifferentPhases before playing the transition, so later calls
    /// do nothing unless that public flag is set true again. The swap to second-phase names waits
    /// for the transition's end event.
    /// </summary>
    public void DoSwitch(int trackIndex)
    {
        if (hasDifferentPhases) {
            hasDifferentPhases = false;

            action = Action.Switch;

            AudioManager.instance.StopPreviousClip(trackIndex);
            PlayAnimation(transition, true);
        }
    }

    /// <summary>
    /// Makes the next PlayStatusEffect restart its particle even when the status is the same.
    /// </summary>
    public void ResetStatusEffect()
    {
        prevIndex = -1;
    }

    /// <summary>
    /// Clears only the private E events, which hold everything the Assign* methods wired. Outside
    /// subscribers to the public events stay in place.
    /// </summary>
    public void UnsubscribeEffect()
    {
        OnBuffStartE = null;
        OnBuffedUpE = null;
        OnBuffedUp2E = null;
        OnBuffEndE = null;

        OnAtkUpE = null;
        OnDefUpE = null;
        OnShieldE = null;
        OnImmuneE = null;
        OnReflectE = null;
        OnHealE = null;

        OnDeadStartE = null;
        OnDeadEndE = null;

        OnAttackStartE = null;
        OnAttackHitE = null;
        OnAttackEndE = null;

        OnSkillStartE = null;
        OnSkillHitE = null;
        OnSkillEndE = null;
        OnElementalSkillE = null;

        OnHurtStartE = null;
        OnHurtE = null;
        OnHurtEndE = null;

        OnHurtCritStartE = null;
        OnHurtCritE = null;
        OnHurtCritEndE = null;

        OnLeapStartE = null;
        OnTakeOffE = null;
        OnLandingE = null;
        OnLeapEndE = null;

        OnSwitchStartE = null;
        OnSwitchEndE = null;

        OnSpecialE = null;
    }

    /// <summary>
    /// Clears the public events, but OnEnd is not cleared here and keeps its subscribers.
    /// </summary>
    public void UnsubscribeAll()
    {
        OnBuffStart = null;
        OnBuffedUp = null;
        OnBuffedUp2 = null;
        OnBuffEnd = null;

        OnAtkUp = null;
        OnDefUp = null;
        OnShield = null;
        OnImmune = null;
        OnReflect = null;
        OnHeal = null;

        OnDeadStart = null;
        OnDeadEnd = null;

        OnAttackStart = null;
        OnAttackHit = null;
        OnAttackEnd = null;

        OnSkillStart = null;
        OnSkillHit = null;
        OnSkillEnd = null;
        OnElementalSkill = null;

        OnHurtStart = null;
        OnHurt = null;
        OnHurtEnd = null;

        OnHurtCritStart = null;
        OnHurtCrit = null;
        OnHurtCritEnd = null;

        OnLeapStart = null;
        OnTakeOff = null;
        OnLanding = null;
        OnLeapEnd = null;

        OnSwitchStart = null;
        OnSwitchEnd = null;

        OnSpecial = null;
    }

    public void ChangeLifeState(LifeState state)
    {
        lifeState = state;
    }

    /// <summary>
    /// Stops the old status particle and colour before storing the new status. The new particle
    /// starts only when PlayStatusEffect runs, at the start of the dying loop.
    /// </summary>
    public void ChangeStatus(StatusEffect effect)
    {
        StopParticleStatus();

        statusType = effect;
    }

    /// <summary>
    /// Picks the effect, copies its hit count and fade flags, attaches AnimationEventHandlerVFX to
    /// its skeleton and plays it at skillTarget after the effect's own delay. The attachment is
    /// removed again on the effect's "end" event.
    /// </summary>
    private void CallSkillEvent()
    {
        // The enum value is the slot, so skillVfx must be ordered like Skill. Any value outside
        // the array falls back to slot 0.
        int index = (int)skillType;

        if (index < 0 || index >= skillVfx.Length)
        {
            index = 0;
        }

        SpineLoader sp = skillVfx[index];

        elementalSkillHit = sp.hit;

        isFade = sp.isMonsterFade;
        isDim = sp.isBackgroundFade;

        skillSkelAnim = sp.skeletonAnimation;
        skillSkelAnim.AnimationState.Event += AnimationEventHandlerVFX;

        PlayParticleSkill(skillSkelAnim, skillRank, sp.delay);
    }

    private void CallHurtEffect(HurtEffect type)
    {
        CallHurtEffect((int)type);
    }

    /// <summary>
    /// An index outside hurtEffectVfx falls back to slot 0. The skillSkelAnim field that
    /// CallSkillEvent uses is overwritten here as well.
    /// </summary>
    private void CallHurtEffect(int index)
    {
        if (index < 0 || index >= hurtEffectVfx.Length)
        {
            index = 0;
        }

        SpineLoader sp = hurtEffectVfx[index];
        skillSkelAnim = sp.skeletonAnimation;

        bool originalFlip = sp.flipX;

        PlayParticleHurtEffect(skillSkelAnim, originalFlip, sp.delay);
    }

    /// <summary>
    /// Routes the buffOn event by buff type. After a heal, buffType returns to the buff saved
    /// before it, so the next StopParticleBuff targets that buff.
    /// </summary>
    private void CallBuffEvent()
    {
        switch (buffType)
        {
            case BuffType.AtkUp:
                OnAtkUp?.Invoke();
                OnAtkUpE?.Invoke();
                break;

            case BuffType.DefUp:
                OnDefUp?.Invoke();
                OnDefUpE?.Invoke();
                break;

            case BuffType.Shield:
                OnShield?.Invoke();
                OnShieldE?.Invoke();
                break;

            case BuffType.Immune:
                OnImmune?.Invoke();
                OnImmuneE?.Invoke();
                break;

            case BuffType.Reflect:
                OnReflect?.Invoke();
                OnReflectE?.Invoke();
                break;

            case BuffType.Heal:
                OnHeal?.Invoke();
                OnHealE?.Invoke();

                buffType = prevBuffType;

                break;
        }
    }

    private void GetSpecialEvent(EffectEventSpecial animEvent)
    {
        OnSpecialE += animEvent;
    }

    /// <summary>
    /// Wraps a one-shot clip in a handler on the matching E event, played through PlayClipL with a
    /// source number fixed per event group: 1 attack, 2 skill and elemental skill, 3 buff, 4 hurt,
    /// 5 critical hurt, 6 leap, 7 death, 8 switch. An id not listed adds nothing.
    /// </summary>
    private void GetEventL(EventNumber id, AudioClip clip, float delay, float volume)
    {
        switch (id)
        {
            case EventNumber.OnBuffStart:
                OnBuffStartE += () => PlayClipL(clip, delay, 3, volume);
                break;

            case EventNumber.OnBuffedUp:
                OnBuffedUpE += () => PlayClipL(clip, delay, 3, volume);
                break;

            case EventNumber.OnBuffEnd:
                OnBuffEndE += () => PlayClipL(clip, delay, 3, volume);
                break;

            case EventNumber.OnDeadStart:
                OnDeadStartE += () => PlayClipL(clip, delay, 7, volume);
                break;

            case EventNumber.OnDeadEnd:
                OnDeadEndE += () => PlayClipL(clip, delay, 7, volume);
                break;

            case EventNumber.OnAttackStart:
                OnAttackStartE += () => PlayClipL(clip, delay, 1, volume);
                break;

            case EventNumber.OnAttackHit:
                OnAttackHitE += () => PlayClipL(clip, delay, 1, volume);
                break;

            case EventNumber.OnAttackEnd:
                OnAttackEndE += () => PlayClipL(clip, delay, 1, volume);
                break;

            case EventNumber.OnSkillStart:
                OnSkillStartE += () =>{ PlayClipL(clip, delay, 2, volume);};
                break;

            case EventNumber.OnSkillHit:
                OnSkillHitE += () =>{ PlayClipL(clip, delay, 2, volume);};
                break;

            case EventNumber.OnSkillEnd:
                OnSkillEndE += () => PlayClipL(clip, delay, 2, volume);
                break;

            case EventNumber.OnHurtStart:
                OnHurtStartE += () => PlayClipL(clip, delay, 4, volume);
                break;

            case EventNumber.OnHurt:
                OnHurtE += () => PlayClipL(clip, delay, 4, volume);
                break;

            case EventNumber.OnHurtEnd:
                OnHurtEndE += () => PlayClipL(clip, delay, 4, volume);
                break;

            case EventNumber.OnHurtCritStart:
                OnHurtCritStartE += () => PlayClipL(clip, delay, 5, volume);
                break;

            case EventNumber.OnHurtCrit:
                OnHurtCritE += () => PlayClipL(clip, delay, 5, volume);
                break;

            case EventNumber.OnHurtCritEnd:
                OnHurtCritEndE += () => PlayClipL(clip, delay, 5, volume);
                break;

            case EventNumber.OnLeapStart:
                OnLeapStartE += () => PlayClipL(clip, delay, 6, volume);
                break;

            case EventNumber.OnTakeOff:
                OnTakeOffE += () => PlayClipL(clip, delay, 6, volume);
                break;

            case EventNumber.OnLanding:
                OnLandingE += () => PlayClipL(clip, delay, 6, volume);
                break;

            case EventNumber.OnLeapEnd:
                OnLeapEndE += () => PlayClipL(clip, delay, 6, volume);
                break;

            case EventNumber.OnSwitchStart:
                OnSwitchStartE += () => PlayClipL(clip, delay, 8, volume);
                break;

            case EventNumber.OnSwitchEnd:
                OnSwitchEndE += () => PlayClipL(clip, delay, 8, volume);
                break;

            case EventNumber.OnElementalSkill:
                OnElementalSkillE += () => PlayClipL(clip, delay, 2, volume);
                break;

            case EventNumber.OnBuffedUp2:
                OnBuffedUp2E += () => PlayClipL(clip, delay, 3, volume);
                break;
        }
    }

    /// <summary>
    /// Same id-to-source mapping as GetEventL, but played through PlayClipR.
    /// </summary>
    private void GetEventR(EventNumber id, AudioClip clip, float delay, float volume)
    {
        switch (id)
        {
            case EventNumber.OnBuffStart:
                OnBuffStartE += () => PlayClipR(clip, delay, 3, volume);
                break;

            case EventNumber.OnBuffedUp:
                OnBuffedUpE += () => PlayClipR(clip, delay, 3, volume);
                break;

            case EventNumber.OnBuffEnd:
                OnBuffEndE += () => PlayClipR(clip, delay, 3, volume);
                break;

            case EventNumber.OnDeadStart:
                OnDeadStartE += () => PlayClipR(clip, delay, 7, volume);
                break;

            case EventNumber.OnDeadEnd:
                OnDeadEndE += () => PlayClipR(clip, delay, 7, volume);
                break;

            case EventNumber.OnAttackStart:
                OnAttackStartE += () => PlayClipR(clip, delay, 1, volume);
                break;

            case EventNumber.OnAttackHit:
                OnAttackHitE += () => PlayClipR(clip, delay, 1, volume);
                break;

            case EventNumber.OnAttackEnd:
                OnAttackEndE += () => PlayClipR(clip, delay, 1, volume);
                break;

            case EventNumber.OnSkillStart:
                OnSkillStartE += () => PlayClipR(clip, delay, 2, volume);
                break;

            case EventNumber.OnSkillHit:
                OnSkillHitE += () => PlayClipR(clip, delay, 2, volume);
                break;

            case EventNumber.OnSkillEnd:
                OnSkillEndE += () => PlayClipR(clip, delay, 2, volume);
                break;

            case EventNumber.OnHurtStart:
                OnHurtStartE += () => PlayClipR(clip, delay, 4, volume);
                break;

            case EventNumber.OnHurt:
                OnHurtE += () => PlayClipR(clip, delay, 4, volume);
                break;

            case EventNumber.OnHurtEnd:
                OnHurtEndE += () => PlayClipR(clip, delay, 4, volume);
                break;

            case EventNumber.OnHurtCritStart:
                OnHurtCritStartE += () => PlayClipR(clip, delay, 5, volume);
                break;

            case EventNumber.OnHurtCrit:
                OnHurtCritE += () => PlayClipR(clip, delay, 5, volume);
                break;

            case EventNumber.OnHurtCritEnd:
                OnHurtCritEndE += () => PlayClipR(clip, delay, 5, volume);
                break;

            case EventNumber.OnLeapStart:
                OnLeapStartE += () => PlayClipR(clip, delay, 6, volume);
                break;

            case EventNumber.OnTakeOff:
                OnTakeOffE += () => PlayClipR(clip, delay, 6, volume);
                break;

            case EventNumber.OnLanding:
                OnLandingE += () => PlayClipR(clip, delay, 6, volume);
                break;

            case EventNumber.OnLeapEnd:
                OnLeapEndE += () => PlayClipR(clip, delay, 6, volume);
                break;

            case EventNumber.OnSwitchStart:
                OnSwitchStartE += () => PlayClipR(clip, delay, 8, volume);
                break;

            case EventNumber.OnSwitchEnd:
                OnSwitchEndE += () => PlayClipR(clip, delay, 8, volume);
                break;

            case EventNumber.OnElementalSkill:
                OnElementalSkillE += () => PlayClipR(clip, delay, 2, volume);
                break;

            case EventNumber.OnBuffedUp2:
                OnBuffedUp2E += () => PlayClipR(clip, delay, 3, volume);
                break;
        }
    }

    /// <summary>
    /// Adds to the E event for one buff type. Values without a case add nothing.
    /// </summary>
    private void GetEvent(BuffType id, EffectEvent animEvent)
    {
        switch (id)
        {
            case BuffType.AtkUp:
                OnAtkUpE += animEvent;
                break;

            case BuffType.DefUp:
                OnDefUpE += animEvent;
                break;

            case BuffType.Shield:
                OnShieldE += animEvent;
                break;

            case BuffType.Immune:
                OnImmuneE += animEvent;
                break;

            case BuffType.Reflect:
                OnReflectE += animEvent;
                break;

            case BuffType.Heal:
                OnHealE += animEvent;
                break;
        }
    }

    /// <summary>
    /// Adds a prepared handler to the E event named by id. Unlisted ids are ignored.
    /// </summary>
    private void GetEvent(EventNumber id, EffectEvent animEvent)
    {
        switch (id)
        {
            case EventNumber.OnBuffStart:
                OnBuffStartE += animEvent;
                break;

            case EventNumber.OnBuffedUp:
                OnBuffedUpE += animEvent;
                break;

            case EventNumber.OnBuffEnd:
                OnBuffEndE += animEvent;
                break;

            case EventNumber.OnDeadStart:
                OnDeadStartE += animEvent;
                break;

            case EventNumber.OnDeadEnd:
                OnDeadEndE += animEvent;
                break;

            case EventNumber.OnAttackStart:
                OnAttackStartE += animEvent;
                break;

            case EventNumber.OnAttackHit:
                OnAttackHitE += animEvent;
                break;

            case EventNumber.OnAttackEnd:
                OnAttackEndE += animEvent;
                break;

            case EventNumber.OnSkillStart:
                OnSkillStartE += animEvent;
                break;

            case EventNumber.OnSkillHit:
                OnSkillHitE += animEvent;
                break;

            case EventNumber.OnSkillEnd:
                OnSkillEndE += animEvent;
                break;

            case EventNumber.OnHurtStart:
                OnHurtStartE += animEvent;
                break;

            case EventNumber.OnHurt:
                OnHurtE += animEvent;
                break;

            case EventNumber.OnHurtEnd:
                OnHurtEndE += animEvent;
                break;

            case EventNumber.OnHurtCritStart:
                OnHurtCritStartE += animEvent;
                break;

            case EventNumber.OnHurtCrit:
                OnHurtCritE += animEvent;
                break;

            case EventNumber.OnHurtCritEnd:
                OnHurtCritEndE += animEvent;
                break;

            case EventNumber.OnLeapStart:
                OnLeapStartE += animEvent;
                break;

            case EventNumber.OnTakeOff:
                OnTakeOffE += animEvent;
                break;

            case EventNumber.OnLanding:
                OnLandingE += animEvent;
                break;

            case EventNumber.OnLeapEnd:
                OnLeapEndE += animEvent;
                break;

            case EventNumber.OnSwitchStart:
                OnSwitchStartE += animEvent;
                break;

            case EventNumber.OnSwitchEnd:
                OnSwitchEndE += animEvent;
                break;

            case EventNumber.OnElementalSkill:
                OnElementalSkillE += animEvent;
                break;

            case EventNumber.OnBuffedUp2:
                OnBuffedUp2E += animEvent;
                break;
        }
    }

    /// <summary>
    /// Sets Idle and undims the background, then returns the loop coroutine for the caller to
    /// start. For Dead it returns null, so the caller must check the result before starting it. Any
    /// other action later ends the running loop at its next check.
    /// </summary>
    public IEnumerator DoIdle()
    {
        action = Action.Idle;

        AnimationController.instance.UndimBackground();

        if (lifeState == LifeState.Normal)
        {
            return PlayIdleVariant();
        }
        else if (lifeState == LifeState.Dying)
        {
            return PlayDyingVariant();
        }

        return null;
    }
   
    /// <summary>
    /// Replaces track 0 with idle, queues two more idles and shows the layered particles. Then,
    /// every idleDuration seconds, it queues three more clips. Random.Range excludes its upper
    /// bound, so with 2 variants it yields 0, 1 or 2: 0 queues plain idle, and 1 queues
    /// idleVariants[0] first. An empty variant array always gives plain idle.
    /// </summary>
    private IEnumerator PlayIdleVariant()
    {
        PlayAnimation(idle, true);
        PlayAnimation(idle, false);
        PlayAnimation(idle, false);
        EnableNonEventVFX();

        //play normal idle animation
        yield return new WaitForSeconds(idleDuration);
        
        // The loop stops once another action method replaces Idle. The queued clips stay until
        // that method's SetAnimation replaces them.
        while (action == Action.Idle)
        {
            //play normal idle or variant idle
            int factor = UnityEngine.Random.Range(0, idleVariants.Length + 1);

            if (factor == 0)
            {
                PlayAnimation(idle, false);
                PlayAnimation(idle, false);
                PlayAnimation(idle, false);
            }
            else
            { //play the variant of idle
                PlayAnimation(idleVariants[factor - 1], false);
                PlayAnimation(idle, false);
                PlayAnimation(idle, false);
            }

            yield return new WaitForSeconds(idleDuration);
        }
    }

    /// <summary>
    /// Same loop as PlayIdleVariant, using the dying clips. It also starts the status particle once
    /// at the beginning.
    /// </summary>
    private IEnumerator PlayDyingVariant()
    {
        PlayAnimation(dying, true);
        PlayAnimation(dying, false);
        PlayAnimation(dying, false);

        PlayStatusEffect();

        //play normal dying animation
        yield return new WaitForSeconds(dyingDuration);
        
        while (action == Action.Idle)
        {
            //play normal dying or variant dying
            int factor = UnityEngine.Random.Range(0, dyingVariants.Length + 1);

            if (factor == 0)
            {
                PlayAnimation(dying, false);
                PlayAnimation(dying, false);
                PlayAnimation(dying, false);
            }
            else
            { //play the variant of dying
                PlayAnimation(dyingVariants[factor - 1], false);
                PlayAnimation(dying, false);
                PlayAnimation(dying, false);
            }

            yield return new WaitForSeconds(dyingDuration);
        }
    }

    /// <summary>
    /// Copies the second-phase names and hit counts over the current ones. transition and the Alt
    /// fields are left as they are, and the first-phase names are not kept.
    /// </summary>
    private void SwitchAnimation()
    {
        totalAttackHit = totalAttackHitAlt;
        totalSkillHit = totalSkillHitAlt;
        idle = idleAlt;
        idleVariants = idleVariantsAlt;
        dying = dyingAlt;
        dyingVariants = dyingVariantsAlt;
        attack = attackAlt;
        skill = skillAlt;
        die = dieAlt;
        buff = buffAlt;
        hurt = hurtAlt;
        hurtCrit = hurtCritAlt;
        leap = leapAlt;
    }

    /// <summary>
    /// Fills the first-phase names from animationList and the second-phase ones from
    /// animationListAlt. The second phase is used only after SwitchAnimation runs.
    /// </summary>
    private void InitiateAnimation(AnimationModel animModel)
    {
        fadeIn = skeletonAnimation.skeleton.Data.FindAnimation("skill_fadein");
        fadeOut = skeletonAnimation.skeleton.Data.FindAnimation("skill_fadeout");

        //Animation List
        AnimationList animList = animModel.animationList;

        idle = animList.idle;
        idleVariants = animList.idleVariants;
        dying = animList.dying;
        dyingVariants = animList.dyingVariants;
        attack = animList.attack;
        skill = animList.skill;
        die = animList.die;
        buff = animList.buff;
        hurt = animList.hurt;
        hurtCrit = animList.hurtCrit;
        leap = animList.leap;

        animList = animModel.animationListAlt;

        transition = animModel.transAnimation;
        idleAlt = animList.idle;
        idleVariantsAlt = animList.idleVariants;
        dyingAlt = animList.dying;
        dyingVariantsAlt = animList.dyingVariants;
        attackAlt = animList.attack;
        skillAlt = animList.skill;
        dieAlt = animList.die;
        buffAlt = animList.buff;
        hurtAlt = animList.hurt;
        hurtCritAlt = animList.hurtCrit;
        leapAlt = animList.leap;

        //Event List
        EventList eventList = animModel.eventList;

        start = eventList.start;
        end = eventList.end;
        attackHit = eventList.attackHit;
        skillHit = eventList.skillHit;
        buffOn = eventList.buffOn;
        hurtBlink = eventList.hurtBlink;
        specialEvent = eventList.specialEvent;
        leapStart = eventList.leapStart;
        leapEnd = eventList.leapEnd;

        //VFX and SFX Lists
        visualEffects = animModel.vfx;
        soundEffects = animModel.sfx;
    }


    /// <summary>
    /// When interrupt is true, track 0 is replaced at once. When it is false, the clip is queued
    /// after the current one with the given delay. A null name is skipped, so an action without a
    /// configured animation still changes the action but plays nothing.
    /// </summary>
    private void PlayAnimation(string animation, bool interrupt, float delay = 0)
    {
        if (interrupt) {
            if(animation != null)
                animState.SetAnimation(0, animation, false);
        } else {
            if (animation != null)
                animState.AddAnimation(0, animation, false, delay);
        }
    }

    /// <summary>
    /// Rebuilds the hurt particle handler. The previous one is removed from both hurt start events,
    /// then one handler over the first four hurtVfx skeletons is added to each, so repeated calls
    /// leave a single handler.
    /// </summary>
    public void AssignParticleHurtEvent()
    {
        OnHurtStartE -= hurtingEvent;
        OnHurtCritStartE -= hurtingEvent;

        // Exactly four slots are read. The matching wrap at 4 is in PlayParticleHurt.
        SkeletonAnimation[] spineVfxs = new SkeletonAnimation[4];

        for (int j = 0; j < 4; j++)
        {
            SkeletonAnimation spineVfx = hurtVfx[j].skeletonAnimation;
            spineVfxs[j] = spineVfx;
        }

        hurtingEvent = () => PlayParticleHurt(spineVfxs);
        GetEvent(EventNumber.OnHurtStart, hurtingEvent);
        GetEvent(EventNumber.OnHurtCritStart, hurtingEvent);
    }

    /// <summary>
    /// The skeleton is captured when the handler is created, so later changes to particlesVfx do
    /// not reach it.
    /// </summary>
    public void AssignParticleEventSpecial(string eventName, int index, float delay = 0f)
    {
        SkeletonAnimation spineVfx = particlesVfx[index].skeletonAnimation;

        GetSpecialEvent((string s) => {
            if (s == eventName)
                PlayParticle(spineVfx, delay);
        });
    }

    /// <summary>
    /// A buff effect with a single animation plays once in place. One with more animations plays
    /// its start-and-loop sequence and follows buffBone at the given offset.
    /// </summary>
    public void AssignParticleEvent(BuffType buffType, int index, Vector2 offset)
    {
        SkeletonAnimation spineVfx = buffVfx[index].skeletonAnimation;

        Spine.Animation[] anims = spineVfx.SkeletonDataAsset.GetSkeletonData(true).Animations.Items;

        if (anims.Length == 1)
        {
            GetEvent(buffType, () => PlayParticle(spineVfx));
        } else
        {
            GetEvent(buffType, () => PlayParticleBuff(spineVfx, offset));
        }
    }

    public void AssignParticleEvent(EventNumber id, int index, float delay = 0f)
    {
        SkeletonAnimation spineVfx = particlesVfx[index].skeletonAnimation;
        GetEvent(id, () => PlayParticle(spineVfx, delay));
    }

    /// <summary>
    /// Captures five consecutive particlesVfx skeletons from index onward; index 3 takes slots 3 to
    /// 7. Each firing plays the next one in turn through the shared counter.
    /// </summary>
    public void AssignMultiParticleEventSpecial(string eventName, int index, float delay = 0f)
    {
        SkeletonAnimation[] spineVfxs = new SkeletonAnimation[5];

        for (int j = 0; j < 5; j++)
        {
            SkeletonAnimation spineVfx = particlesVfx[index].skeletonAnimation;
            spineVfxs[j] = spineVfx;
            index++;
        }
        
        GetSpecialEvent((string s) => {
            if (s == eventName)
                PlayParticle(spineVfxs, delay);
        });
    }

    /// <summary>
    /// Same five-slot capture as the special form, attached to a numbered event instead.
    /// </summary>
    public void AssignMultiParticleEvent(EventNumber id, int index, float delay = 0f)
    {
        SkeletonAnimation[] spineVfxs = new SkeletonAnimation[5];

        for (int j = 0; j < 5; j++)
        {
            SkeletonAnimation spineVfx = particlesVfx[index].skeletonAnimation;
            spineVfxs[j] = spineVfx;
            index++;
        }

        GetEvent(id, () => PlayParticle(spineVfxs, delay));
    }

    /// <summary>
    /// One-shot clips go through PlayClipL for track 0 and PlayClipR for any other track, always on
    /// source 8. Other clips play through PlayClip on trackIndex, and volume is not passed on that
    /// path.
    /// </summary>
    public void AssignSoundEventSpecial(string eventName, AudioClip clip, bool isOneShot, float delay, float volume, int trackIndex)
    {
        if (isOneShot)
        {
            if (trackIndex == 0)
                GetSpecialEvent((string s) => {
                    if (s == eventName)
                        PlayClipL(clip, delay, 8, volume);
                });
            else
                GetSpecialEvent((string s) => {
                    if (s == eventName)
                        PlayClipR(clip, delay, 8, volume);
                });

        } else
        {
            GetSpecialEvent((string s) => {
                if (s == eventName)
                    PlayClip(clip, delay, trackIndex);
            });
        }
    }

    /// <summary>
    /// Same split as the special form. One-shots use the per-event source numbers of GetEventL or
    /// GetEventR, and other clips play on trackIndex.
    /// </summary>
    public void AssignSoundEvent(EventNumber id, AudioClip clip, bool isOneShot, float delay, float volume, int trackIndex)
    {
        if (isOneShot)
        {
            if (trackIndex == 0)
                GetEventL(id, clip, delay, volume);
            else
                GetEventR(id, clip, delay, volume);

        } else
        {
            GetEvent(id, () => PlayClip(clip, delay, trackIndex));
        }
    }

    /// <summary>
    /// Plays the next of the four hurt skeletons at the current hit bone, then picks a random bone
    /// for the next hit. Because PlayParticle's array form can leave counter at 4, the wrap check
    /// runs before use and restarts it at 0.
    /// </summary>
    private void PlayParticleHurt(SkeletonAnimation[] particle)
    {
        if (counter >= 4)
        {
            counter = 0;
        }

        Vector2 pos = new Vector2(hitBones[hitIndex].WorldX, hitBones[hitIndex].WorldY);

        // Bone world coordinates are in skeleton space, so the loader's local position is added to
        // place the particle on the body.
        particle[counter].transform.localPosition = pos + (Vector2)spineLoader.transform.localPosition;
        particle[counter].AnimationState.SetAnimation(0, "0", false);
        hitIndex = UnityEngine.Random.Range(0, hitBonesLength);
        counter++;
    }

    /// <summary>
    /// Places the effect at selfPos plus the parent's local offset, mirrored on x when the body is
    /// not flipped. Example: selfPos (2, 0) with offset (1, 0.5) gives (3, 0.5) when flipped and
    /// (1, 0.5) when not. The effect's flip is the loader's flipX for a flipped body and its
    /// inverse otherwise.
    /// </summary>
    private void PlayParticleHurtEffect(SkeletonAnimation particle, bool originalFlip, float delay = 0f)
    {
        Transform trans = particle.transform.parent;
        bool flip = skeletonAnimation.skeleton.FlipX;

        if (flip)
        {
            particle.transform.position = new Vector2(
                selfPos.x + trans.localPosition.x,
                selfPos.y + trans.localPosition.y);

            particle.skeleton.FlipX = originalFlip;
        }
        else
        {
            particle.transform.position = new Vector2(
                       selfPos.x - trans.localPosition.x,
                       selfPos.y + trans.localPosition.y);

            particle.skeleton.FlipX = !originalFlip;
        }

        // Emptying the track first restarts the effect even if it is still playing. The delay
        // applies only to the queued "0".
        particle.AnimationState.SetEmptyAnimation(0, 0);
        particle.AnimationState.AddAnimation(0, "0", false, delay);
    }

    /// <summary>
    /// Same placement rule as PlayParticleHurtEffect, but around skillTarget. The effect takes the
    /// body's flip directly and plays the animation named by the rank number.
    /// </summary>
    private void PlayParticleSkill(SkeletonAnimation particle, int rank, float delay = 0f)
    {
        Transform trans = particle.transform.parent;
        bool flip = skeletonAnimation.skeleton.FlipX;

        if (flip)
        {
            particle.transform.position = new Vector2(
                skillTarget.x + trans.localPosition.x,
                skillTarget.y + trans.localPosition.y);
        }
        else
        {
            particle.transform.position = new Vector2(
                       skillTarget.x - trans.localPosition.x,
                       skillTarget.y + trans.localPosition.y);
        }

        particle.skeleton.FlipX = flip;

        particle.AnimationState.SetEmptyAnimation(0, 0);
        particle.AnimationState.AddAnimation(0, rank.ToString(), false, delay);
    }

    /// <summary>
    /// Clearing track 0 first restarts the effect from its beginning. The delay applies only to the
    /// queued "0".
    /// </summary>
    public void PlayParticle(SkeletonAnimation particle, float delay = 0f)
    {
        particle.AnimationState.SetEmptyAnimation(0, 0);
        particle.AnimationState.AddAnimation(0, "0", false, delay);
    }

    /// <summary>
    /// Plays the element at counter, then advances it, wrapping after 5. The array therefore needs
    /// five entries, and a counter left at 4 by PlayParticleHurt is still in range.
    /// </summary>
    public void PlayParticle(SkeletonAnimation[] particle, float delay = 0f)
    {
        particle[counter].AnimationState.SetEmptyAnimation(0, 0);
        particle[counter].AnimationState.AddAnimation(0, "0", false, delay);

        counter++;

        if (counter >= 5)
        {
            counter = 0;
        }
    }

    /// <summary>
    /// Plays the intro "0", loops "1" and asks AnimationController to keep the effect on buffBone.
    /// StopParticleBuff later plays "2".
    /// </summary>
    public void PlayParticleBuff(SkeletonAnimation particle, Vector2 offset)
    {
        particle.AnimationState.SetAnimation(0, "0", false);
        particle.AnimationState.AddAnimation(0, "1", true, 0);
        AnimationController.instance.FollowBone(particle, buffBone, offset, skeletonAnimation, playerType);
    }

    public void PlayParticleStatus(SpineLoader particle, Vector2 offset)
    {
        SkeletonAnimation par = particle.skeletonAnimation;
        // Reset to normal speed because StopParticleStatus runs the outro at seven times speed.
        par.timeScale = 1;
        par.AnimationState.SetAnimation(0, "0", false);
        par.AnimationState.AddAnimation(0, "1", true, 0);
        AnimationController.instance.FollowBone(par, buffBone, offset, skeletonAnimation, playerType);
    }

    /// <summary>
    /// Does nothing without a status. Otherwise the slot is the status value minus 1 plus 6,
    /// clamped into buffVfx; status 2 uses slot 7. The outro "2" plays at speed 7, and the status,
    /// prevIndex and colour are cleared.
    /// </summary>
    public void StopParticleStatus()
    {
        if(statusType == StatusEffect.None)
        {
            return;
        }

        AnimationController.instance.StopColorCoroutine(playerType);

        int index = (int)statusType - 1 + 6;
        index = Mathf.Clamp(index, 0, buffVfx.Length - 1);

        SkeletonAnimation particle = buffVfx[index].skeletonAnimation;
        particle.timeScale = 7;
        particle.AnimationState.SetAnimation(0, "2", false);

        prevIndex = -1;
        statusType = StatusEffect.None;
        ClearColor();
    }

    /// <summary>
    /// For a heal it stops the particle of the buff saved in prevBuffType, because a heal has no
    /// particle slot of its own. The slot is the enum value minus 1, clamped, so a value of 3 uses
    /// slot 2. buffType ends as None either way, but colour is cleared only when a buff was
    /// standing.
    /// </summary>
    public void StopParticleBuff()
    {
        AnimationController.instance.StopColorCoroutine(playerType);

        if (buffType != BuffType.None)
        {
            int index;
            if (buffType == BuffType.Heal)
            {
                index = (int)prevBuffType - 1;
            }
            else
            {
                index = (int)buffType - 1;
            }
            index = Mathf.Clamp(index, 0, buffVfx.Length - 1);
            SkeletonAnimation particle = buffVfx[index].skeletonAnimation;
            particle.AnimationState.SetAnimation(0, "2", false);
            ClearColor();
        }

        buffType = BuffType.None;
    }

    /// <summary>
    /// Status value n uses buffVfx[n + 5] and statusVfxOffset[n - 1]; value 1 uses slot 6 and
    /// offset 0. The particle starts only when its index differs from the last one played, so
    /// entering the dying loop again does not restart it.
    /// </summary>
    public void PlayStatusEffect()
    {
        if (statusType != StatusEffect.None)
        {
            int index = (int)statusType - 1;
            if (index != prevIndex)
            {
                PlayParticleStatus(buffVfx[index + 6], statusVfxOffset[index]);
            }

            prevIndex = index;
        }
    }

    public void PlayClipL(AudioClip clip, float delay, int source, float volume)
    {
        AudioManager.instance.PlaySFXL(clip, delay, source, volume);
    }

    public void PlayClipR(AudioClip clip, float delay, int source, float volume)
    {
        AudioManager.instance.PlaySFXR(clip, delay, source, volume);
    }

    public void PlayClip(AudioClip clip, float delay, int trackIndex)
    {
        AudioManager.instance.PlaySFXDelayed(clip, delay, trackIndex);
    }

    /// <summary>
    /// Flips the body at once, then waits one fixed-update step at a time until isVfxLoaded is
    /// true. It then mirrors each particle by flipping it and negating its local x and its z
    /// rotation: local (1.5, 2) at 30° becomes (-1.5, 2) at -30°. Calling it twice restores the
    /// original layout. Completion is signalled through TurnManager.setOppositeMessage.
    /// </summary>
    public IEnumerator SetOpposite()
    {

        skeletonAnimation.skeleton.FlipX = !(skeletonAnimation.skeleton.FlipX);

        while (!isVfxLoaded)
        {
            yield return new WaitForFixedUpdate();
        }

        foreach (SpineLoader spineLoader in particlesVfx)
        {
            SkeletonAnimation currentAnim = spineLoader.skeletonAnimation;
            currentAnim.skeleton.FlipX = !(currentAnim.skeleton.FlipX);
            currentAnim.transform.localPosition = new Vector2(currentAnim.transform.localPosition.x * -1f, currentAnim.transform.localPosition.y);
            currentAnim.transform.eulerAngles = new Vector3(currentAnim.transform.eulerAngles.x, currentAnim.transform.eulerAngles.y, currentAnim.transform.eulerAngles.z * -1f);
        }
        TurnManager.setOppositeMessage = true;
    }
}
