/*
 * Drives one Spine skeleton through a small state machine. Public commands such as DoAttack,
 * SetHurt or SetDead stop the idle coroutine, set actionState and start a one-shot animation on
 * track 0. Spine then calls EventHandler for each named event in that animation. The handler
 * raises the matching C# event, plays audio and particles, and on the end event either chains the
 * next animation or returns to idle. actionState decides which callback a shared event name means,
 * lifeState picks the idle loop, and attackType remembers whether a leap forward leads into attack
 * or skill. Start must run before any command, because commands stop the coroutine it starts.
 */
using System.Collections;
using UnityEngine;
using Spine.Unity;
using Spine;
using UnityEngine.UI;

public class AnimationManager : MonoBehaviour
{
    /// <summary>
    /// The animation currently playing on track 0. Spine event names such as start, end, hurtBlink
    /// and the leap events are shared across animations, so this value decides which callbacks they
    /// trigger.
    /// </summary>
    public enum ActionState
    {
        Idle, MoveForward, MoveBackward, Attack, Skill, Buff, Hurt, HurtCrit, Died
    }
    /// <summary>
    /// Normal runs the plain idle loop, Dying runs the hurt idle loop, and Dead makes BackToIdle do
    /// nothing.
    /// </summary>
    public enum LifeState
    {
        Normal, Dying, Dead
    }
    /// <summary>
    /// Set by the attack and skill commands and read when a leap-forward animation ends. Nothing in
    /// this class resets it to None once set.
    /// </summary>
    public enum AttackType
    {
        None, Attack, Skill
    }
    /// <summary>
    /// These events are raised synchronously inside the Spine event callback. A handler may call a
    /// command such as DoAttack, which is why the Buff and Hurt end cases re-check actionState
    /// afterwards.
    /// </summary>
    public delegate void AnimationEvent();
    public event AnimationEvent OnBuffStart;
    public event AnimationEvent OnBuffedUp;
    public event AnimationEvent OnBuffEnd;
    public event AnimationEvent OnDeadStart;
    public event AnimationEvent OnDeadEnd;
    public event AnimationEvent OnAttackStart;
    public event AnimationEvent OnAttackHit;
    public event AnimationEvent OnAttackEnd;
    public event AnimationEvent OnSkillStart;
    public event AnimationEvent OnSkillHit;
    public event AnimationEvent OnSkillEnd;
    public event AnimationEvent OnHurtStart;
    public event AnimationEvent OnHurt;
    public event AnimationEvent OnHurtEnd;
    public event AnimationEvent OnHurtCritStart;
    public event AnimationEvent OnHurtCrit;
    public event AnimationEvent OnHurtCritEnd;
    public event AnimationEvent OnLeapForwardAnimationStart;
    public event AnimationEvent OnLeapForwardStart;
    public event AnimationEvent OnLeapForwardEnd;
    public event AnimationEvent OnLeapForwardAnimationEnd;
    public event AnimationEvent OnLeapBackwardAnimationStart;
    public event AnimationEvent OnLeapBackwardStart;
    public event AnimationEvent OnLeapBackwardEnd;
    public event AnimationEvent OnLeapBackwardAnimationEnd;

    /// <summary>
    /// Must be assigned in the inspector; Start reads its AnimationState and skeleton data.
    /// </summary>
    public SkeletonAnimation skelAnim;
    /// <summary>
    /// Overwritten in Start with the MeshRenderer on this same GameObject.
    /// </summary>
    public MeshRenderer mesh;
    public bool isDebug = false;
    
    [Header("Basic Animation Info")]
    public int numberOfHit;
    /// <summary>
    /// Random.Range(0, total + 1) picks an integer from 0 to total inclusive. With total = 2, each
    /// of idle, idleVariant1 and idleVariant2 has a one-in-three chance. A value above 3 can
    /// produce a pick that matches no case, so nothing is queued that cycle.
    /// </summary>
    public int totalIdleVariants;
    public int totalIdleHurtVariants;
    /// <summary>
    /// Seconds between the attack's start event and its audio clip; delaySkill does the same for
    /// the skill.
    /// </summary>
    public float delayAttack;
    public float delaySkill;

    [Header("Is Leap Before Attack/Skill atau Ada leap belakang")]
    public bool isLeapAttack;
    public bool isLeapSkill;
    /// <summary>
    /// Chooses leapBack for the return leap; when false, the forward leap animation is reused.
    /// </summary>
    public bool isLeapBack;

    [Header("UI")]
    public Text text;

    [Header("Particles")]
    public ParticleSystem damagedParticle;
    public ParticleSystem buffParticle;
    public ParticleSystem attackParticle;
    public ParticleSystem skillParticle;
    public ParticleSystem specialParticle;

    [Header("Audio")]
    public AudioSource audioSource;
    public AudioClip aIdle;
    public AudioClip aAttack;
    public AudioClip aSkill;
    public AudioClip aHurt;
    public AudioClip aHurtCrit;
    public AudioClip aLeap;
    public AudioClip aDie;

    [Header("Animation")]
    [SpineAnimation] public string attack;
    [SpineAnimation] public string skill;
    [SpineAnimation] public string die;
    [SpineAnimation] public string idle;
    [SpineAnimation] public string idleHurt;
    [SpineAnimation] public string hurt;
    [SpineAnimation] public string hurtCrit;
    [SpineAnimation] public string buff;
    [SpineAnimation] public string leap;
    [SpineAnimation] public string leapBack;
    [SpineAnimation] public string idleVariant1;
    [SpineAnimation] public string idleVariant2;
    [SpineAnimation] public string idleVariant3;
    [SpineAnimation] public string idleHurtVariant1;
    [SpineAnimation] public string idleHurtVariant2;
    [SpineAnimation] public string idleHurtVariant3;

    [Header("Event")]
    [SpineEvent] public string start;
    [SpineEvent] public string end;
    [SpineEvent] public string attackHit;
    [SpineEvent] public string skillHit;
    [SpineEvent] public string buffOn;
    [SpineEvent] public string hurtBlink;
    [SpineEvent] public string leapStart;
    [SpineEvent] public string leapEnd;
    [SpineEvent] public string specialEvent;

    private Spine.AnimationState animState;
    private Coroutine idleCoroutine;
    private ActionState actionState;
    private LifeState lifeState;
    private AttackType attackType;
    /// <summary>
    /// Half the idle animation's length, computed in Start. Both idle loops wait this long between
    /// picks; a 2-second idle gives 1-second waits.
    /// </summary>
    private float duration;

    private void Start()
    {
        animState = skelAnim.AnimationState;
        // Subscribed once here, so every Spine event on this skeleton is routed through
        // EventHandler.
        animState.Event += EventHandler;
        actionState = ActionState.Idle;
        lifeState = LifeState.Normal;
        attackType = AttackType.None;
        mesh = GetComponent<MeshRenderer>();
        duration = skelAnim.SkeletonDataAsset.GetSkeletonData(true).FindAnimation(idle).Duration / 2;
        // StartCoroutine runs the body up to its first yield immediately, so the idle animation is
        // set during Start. idleCoroutine must be non-null before any command calls StopCoroutine
        // on it.
        idleCoroutine = StartCoroutine(IdleVariants());
    }

    private void PlayParticle(ParticleSystem particle)
    {
        if(particle != null)
        {
            particle.Play(true);
        }
    }

    private void PlayClip(AudioClip clip)
    {
        if(clip != null)
        {
            // PlayOneShot layers the clip over whatever the source is already playing.
            audioSource.PlayOneShot(clip);
        }
    }

    private void PlayClipDelayed(AudioClip clip, float delay)
    {
        if(clip != null)
        {
            // Unlike PlayClip, this replaces audioSource.clip and restarts the source after delay
            // seconds. A second delayed clip therefore overrides one still pending.
            audioSource.clip = clip;
            audioSource.PlayDelayed(delay);
        }
    }

    /// <summary>
    /// Branches are tested in a fixed order: start, end, attackHit, skillHit, buffOn, hurtBlink,
    /// leapStart, leapEnd, specialEvent. Only the first match runs. A state with no case in a
    /// switch ignores that event.
    /// </summary>
    private void EventHandler(TrackEntry trackEntry, Spine.Event e)
    {
        #region Track Start
        if (e.Data.Name == start)
        {
            switch (actionState)
            {
                case ActionState.Buff:
                    if (OnBuffStart != null)
                    {
                        OnBuffStart();
                    }
                    EventLog("OnBuffStart");
                    break;
                case ActionState.Died:
                    if (OnDeadStart != null)
                    {
                        OnDeadStart();
                    }
                    // The death sound is tied to the die animation's start event, not to SetDead.
                    PlayClip(aDie);
                    EventLog("OnDeadStart");
                    break;
                case ActionState.Hurt:
                    if (OnHurtStart != null)
                    {
                        OnHurtStart();
                    }
                    EventLog("OnHurtStart");
                    break;
                case ActionState.HurtCrit:
                    if (OnHurtCritStart != null)
                    {
                        OnHurtCritStart();
                    }
                    EventLog("OnHurtCritStart");
                    break;
                case ActionState.MoveForward:
                    if (OnLeapForwardAnimationStart != null)
                    {
                        OnLeapForwardAnimationStart();
                    }
                    EventLog("OnLeapForwardAnimationStart");
                    break;
                case ActionState.MoveBackward:
                    if (OnLeapBackwardAnimationStart != null)
                    {
                        OnLeapBackwardAnimationStart();
                    }
                    EventLog("OnLeapBackwardAnimationStart");
                    break;
                case ActionState.Attack:
                    if (OnAttackStart != null)
                    {
                        OnAttackStart();
                    }
                    // The attack sound is scheduled delayAttack seconds after this event, while
                    // the particle starts now.
                    PlayClipDelayed(aAttack, delayAttack);
                    PlayParticle(attackParticle);
                    EventLog("OnAttackStart");
                    break;
                case ActionState.Skill:
                    if (OnSkillStart != null)
                    {
                        OnSkillStart();
                    }
                    PlayClipDelayed(aSkill, delaySkill);
                    PlayParticle(skillParticle);
                    EventLog("OnSkillStart");
                    break;
            }

        }
        #endregion
        #region Track Complete
        else if (e.Data.Name == end)
        {
            switch (actionState)
            {
                case ActionState.Buff:
                    // The state is set to Idle before OnBuffEnd runs. If a handler starts another
                    // command, actionState changes and the check below skips BackToIdle, so idle
                    // does not replace the new animation. The Hurt and HurtCrit cases follow the
                    // same pattern.
                    actionState = ActionState.Idle;
                    if (OnBuffEnd != null)
                    {
                        OnBuffEnd();
                    }
                    EventLog("OnBuffEnd");
                    if (actionState == ActionState.Idle)
                    {
                        BackToIdle();
                    }
                    break;
                case ActionState.Died:
                    // Death has no follow-up: the state stays Died and no idle is started.
                    if (OnDeadEnd != null)
                    {
                        OnDeadEnd();
                    }
                    EventLog("OnDeadEnd");
                    break;
                case ActionState.Hurt:
                    actionState = ActionState.Idle;
                    if (OnHurtEnd != null)
                    {
                        OnHurtEnd();
                    }
                    EventLog("OnHurtEnd");
                    if (actionState == ActionState.Idle)
                    {
                        BackToIdle();
                    }
                    break;
                case ActionState.HurtCrit:
                    actionState = ActionState.Idle;
                    if (OnHurtCritEnd != null)
                    {
                        OnHurtCritEnd();
                    }
                    EventLog("OnHurtCritEnd");
                    if (actionState == ActionState.Idle)
                    {
                        BackToIdle();
                    }
                    break;
                case ActionState.MoveForward:
                    if (OnLeapForwardAnimationEnd != null)
                    {
                        OnLeapForwardAnimationEnd();
                    }
                    // Because attackType is never reset, DoLeapForward after an earlier DoSkill
                    // also leads into the skill. If attackType is still None, the state stays
                    // MoveForward and nothing new plays.
                    if(attackType == AttackType.Attack)
                    {
                        actionState = ActionState.Attack;
                        animState.SetAnimation(0, attack, false);
                    }
                    else if(attackType == AttackType.Skill)
                    {
                        actionState = ActionState.Skill;
                        animState.SetAnimation(0, skill, false);
                    }
                    EventLog("OnLeapForwardAnimationEnd");
                    break;
                case ActionState.MoveBackward:
                    if (OnLeapBackwardAnimationEnd != null)
                    {
                        OnLeapBackwardAnimationEnd();
                    }
                    EventLog("OnLeapBackwardAnimationEnd");
                    // A return leap always ends in idle. There is no handler re-check here, unlike
                    // the Buff and Hurt cases.
                    actionState = ActionState.Idle;
                    BackToIdle();
                    break;
                case ActionState.Attack:
                    if (OnAttackEnd != null)
                    {
                        OnAttackEnd();
                    }
                    // This tests isLeapAttack even when the attack came from DoAttackForced, so a
                    // forced attack still leaps back when that flag is set.
                    if(isLeapAttack)
                    {
                        actionState = ActionState.MoveBackward;
                        if(isLeapBack)
                        {
                            animState.SetAnimation(0, leapBack, false);
                        }
                        else
                        {
                            animState.SetAnimation(0, leap, false);
                        }
                        
                    }
                    else
                    {
                        actionState = ActionState.Idle;
                        BackToIdle();
                    }
                    EventLog("OnAttackEnd");
                    break;
                case ActionState.Skill:
                    if (OnSkillEnd != null)
                    {
                        OnSkillEnd();
                    }
                    if (isLeapSkill)
                    {
                        actionState = ActionState.MoveBackward;
                        if (isLeapBack)
                        {
                            animState.SetAnimation(0, leapBack, false);
                        }
                        else
                        {
                            animState.SetAnimation(0, leap, false);
                        }
                    }
                    else
                    {
                        actionState = ActionState.Idle;
                        BackToIdle();
                    }
                    EventLog("OnSkillEnd");
                    break;
            }

        }
        #endregion
        #region Attack Hit Event
        else if (e.Data.Name == attackHit)
        {
            if (OnAttackHit != null)
            {
                OnAttackHit();
            }
            EventLog("OnAttackHit");
        }
        #endregion
        #region Skill Hit Event
        else if (e.Data.Name == skillHit)
        {
            if (OnSkillHit != null)
            {
                OnSkillHit();
            }
            EventLog("OnSkillHit");
        }
        #endregion
        #region Buff Event
        else if (e.Data.Name == buffOn)
        {
            if (OnBuffedUp != null)
            {
                OnBuffedUp();
            }
            // The buff moment reuses the aIdle clip.
            PlayClip(aIdle);
            PlayParticle(buffParticle);
            EventLog("OnBuffedUp");
        }
        #endregion
        #region Hurt Blink Event
        else if (e.Data.Name == hurtBlink)
        {
            // Callbacks and sounds fire only in the Hurt and HurtCrit states, but the damaged
            // particle plays whatever the state.
            switch (actionState)
            {
                case ActionState.Hurt:
                    if (OnHurt != null)
                    {
                        OnHurt();
                    }
                    PlayClip(aHurt);
                    EventLog("OnHurt");
                    break;
                case ActionState.HurtCrit:
                    if (OnHurtCrit != null)
                    {
                        OnHurtCrit();
                    }
                    PlayClip(aHurtCrit);
                    EventLog("OnHurtCrit");
                    break;
            }
            PlayParticle(damagedParticle);
        }
        #endregion
        #region Leap Event
        else if (e.Data.Name == leapStart)
        {
            switch(actionState)
            {
                case ActionState.MoveForward:
                    if(OnLeapForwardStart != null)
                    {
                        OnLeapForwardStart();
                    }
                    PlayClip(aLeap);
                    EventLog("OnLeapForwardStart");
                    break;
                case ActionState.MoveBackward:
                    if (OnLeapBackwardStart != null)
                    {
                        OnLeapBackwardStart();
                    }
                    PlayClip(aLeap);
                    EventLog("OnLeapBackwardStart");
                    break;
            }
        }
        else if (e.Data.Name == leapEnd)
        {
            switch (actionState)
            {
                case ActionState.MoveForward:
                    if (OnLeapForwardEnd != null)
                    {
                        OnLeapForwardEnd();
                    }
                    EventLog("OnLeapForwardEnd");
                    break;
                case ActionState.MoveBackward:
                    if (OnLeapBackwardEnd != null)
                    {
                        OnLeapBackwardEnd();
                    }
                    EventLog("OnLeapBackwardEnd");
                    break;
            }
        }
        #endregion
        #region Special Event
        else if (e.Data.Name == specialEvent)
        {
            EventLog("OnSpecialEvent");
            PlayParticle(specialParticle);
        }
        #endregion
    }
    /// <summary>
    /// Restores sorting order 1 and starts the idle loop that matches lifeState. It does not stop a
    /// running coroutine; it is reached from end events after a command has already stopped the
    /// previous one.
    /// </summary>
    private void BackToIdle()
    {
        if(lifeState != LifeState.Dead)
        {
            ChangeOrderingLayer(1);
            if(lifeState == LifeState.Dying)
            {
                idleCoroutine = StartCoroutine(IdleHurtVariants());
            }
            else
            {
                idleCoroutine = StartCoroutine(IdleVariants());
            }
        }
    }

    /// <summary>
    /// The parameter shadows the text field, hence this.text for the UI label.
    /// </summary>
    private void EventLog(string text)
    {
        if (isDebug && this.text != null)
        {
            this.text.text = "Event: " + text;
        }
    }
    /// <summary>
    /// Takes effect only from Normal. If an action is playing, the hurt idle starts later, when
    /// that action's end event calls BackToIdle, which reads lifeState.
    /// </summary>
    public void SetDying()
    {
        if(lifeState == LifeState.Normal)
        {
            StopCoroutine(idleCoroutine);
            lifeState = LifeState.Dying;
            if (actionState == ActionState.Idle)
            {
                idleCoroutine = StartCoroutine(IdleHurtVariants());
            }
        }
    }
    /// <summary>
    /// Takes effect only from Dying. It starts the normal idle loop at once without checking
    /// actionState, unlike SetDying.
    /// </summary>
    public void SetHealthy()
    {
        if(lifeState == LifeState.Dying)
        {
            StopCoroutine(idleCoroutine);
            lifeState = LifeState.Normal;
            idleCoroutine = StartCoroutine(IdleVariants());
        }
    }
    public void DoAttack()
    {
        StopCoroutine(idleCoroutine);
        attackType = AttackType.Attack;
        // Sorting order 2 draws the acting character above ones at order 1 until BackToIdle sets
        // it back.
        ChangeOrderingLayer(2);
        if (isLeapAttack)
        {
            actionState = ActionState.MoveForward;
            animState.SetAnimation(0, leap, false);
        }
        else
        {
            actionState = ActionState.Attack;
            animState.SetAnimation(0, attack, false);
        }
    }
    /// <summary>
    /// Skips the forward leap regardless of isLeapAttack; DoSkillForced does the same for skills.
    /// </summary>
    public void DoAttackForced()
    {
        StopCoroutine(idleCoroutine);
        attackType = AttackType.Attack;
        actionState = ActionState.Attack;
        ChangeOrderingLayer(2);
        animState.SetAnimation(0, attack, false);
    }
    public void DoSkillForced()
    {
        StopCoroutine(idleCoroutine);
        attackType = AttackType.Skill;
        actionState = ActionState.Skill;
        ChangeOrderingLayer(2);
        animState.SetAnimation(0, skill, false);
    }
    /// <summary>
    /// Leaves sorting order and attackType untouched; the end event returns the character to idle.
    /// </summary>
    public void DoLeapBack()
    {
        StopCoroutine(idleCoroutine);
        actionState = ActionState.MoveBackward;
        if (isLeapBack)
        {
            animState.SetAnimation(0, leapBack, false);
        }
        else
        {
            animState.SetAnimation(0, leap, false);
        }
        
    }
    /// <summary>
    /// Always uses the forward leap animation; what follows depends on attackType when the leap
    /// ends.
    /// </summary>
    public void DoLeapForward()
    {
        StopCoroutine(idleCoroutine);
        actionState = ActionState.MoveForward;
        animState.SetAnimation(0, leap, false);

    }
    public void DoSkill()
    {
        StopCoroutine(idleCoroutine);
        attackType = AttackType.Skill;
        ChangeOrderingLayer(2);
        if (isLeapSkill)
        {
            actionState = ActionState.MoveForward;
            animState.SetAnimation(0, leap, false);
        }
        else
        {
            actionState = ActionState.Skill;
            animState.SetAnimation(0, skill, false);
        }
    }
    /// <summary>
    /// Unlike the attack commands, this keeps the current sorting order.
    /// </summary>
    public void DoBuff()
    {
        StopCoroutine(idleCoroutine);
        actionState = ActionState.Buff;
        animState.SetAnimation(0, buff, false);
    }
    public void SetHurt()
    {
        StopCoroutine(idleCoroutine);
        actionState = ActionState.Hurt;
        animState.SetAnimation(0, hurt, false);
    }
    public void SetHurtCrit()
    {
        StopCoroutine(idleCoroutine);
        actionState = ActionState.HurtCrit;
        animState.SetAnimation(0, hurtCrit, false);
    }
    /// <summary>
    /// Marking Dead makes every later BackToIdle a no-op, so no idle loop restarts after death.
    /// </summary>
    public void SetDead()
    {
        StopCoroutine(idleCoroutine);
        lifeState = LifeState.Dead;
        actionState = ActionState.Died;
        animState.SetAnimation(0, die, false);
    }
    /// <summary>
    /// Inside the declaring class an event can be assigned null, which drops every subscriber at
    /// once.
    /// </summary>
    public void UnsubscribeAll()
    {
        OnBuffStart = null;
        OnBuffedUp = null;
        OnBuffEnd = null;
        OnDeadStart = null;
        OnDeadEnd = null;
        OnAttackStart = null;
        OnAttackHit = null;
        OnAttackEnd = null;
        OnSkillStart = null;
        OnSkillHit = null;
        OnSkillEnd = null;
        OnHurtStart = null;
        OnHurt = null;
        OnHurtEnd = null;
        OnHurtCritStart = null;
        OnHurtCrit = null;
        OnHurtCritEnd = null;
        OnLeapForwardAnimationStart = null;
        OnLeapForwardStart = null;
        OnLeapForwardEnd = null;
        OnLeapForwardAnimationEnd = null;
        OnLeapBackwardAnimationStart = null;
        OnLeapBackwardStart = null;
        OnLeapBackwardEnd = null;
        OnLeapBackwardAnimationEnd = null;
    }
    /// <summary>
    /// Lowers volume linearly by startVolume * deltaTime / FadeTime each frame, so it reaches zero
    /// in about FadeTime seconds. With volume 1, FadeTime 2 and 60 fps, each frame removes about
    /// 0.0083. It then stops the source and restores the original volume.
    /// </summary>
    private IEnumerator FadeOut(float FadeTime)
    {
        float startVolume = audioSource.volume;

        while (audioSource.volume > 0)
        {
            audioSource.volume -= startVolume * Time.deltaTime / FadeTime;

            yield return null;
        }

        audioSource.Stop();
        audioSource.volume = startVolume;
    }

    /// <summary>
    /// Interrupts track 0 with idle, then every duration seconds appends a random pick with
    /// AddAnimation (delay 0), so each pick follows the entry ahead of it. The loop exits at the
    /// next check once lifeState leaves Normal.
    /// </summary>
    private IEnumerator IdleVariants()
    {
        animState.SetAnimation(0, idle, false);
        yield return new WaitForSeconds(duration);
        while(lifeState == LifeState.Normal)
        {
            int factor = Random.Range(0, totalIdleVariants+1);
            switch (factor)
            {
                case 0:
                    animState.AddAnimation(0, idle, false, 0);
                    break;
                case 1:
                    animState.AddAnimation(0, idleVariant1, false, 0);
                    break;
                case 2:
                    animState.AddAnimation(0, idleVariant2, false, 0);
                    break;
                case 3:
                    animState.AddAnimation(0, idleVariant3, false, 0);
                    break;
            }
            yield return new WaitForSeconds(duration);
        }
    }
    /// <summary>
    /// Changes the renderer's sortingOrder within its current sorting layer, not the layer itself.
    /// </summary>
    private void ChangeOrderingLayer(int order)
    {
        mesh.sortingOrder = order;
    }

    /// <summary>
    /// Mirrors IdleVariants with the hurt idle set and loops only while lifeState is Dying.
    /// </summary>
    private IEnumerator IdleHurtVariants()
    {
        animState.SetAnimation(0, idleHurt, false);
        yield return new WaitForSeconds(duration);
        while (lifeState == LifeState.Dying)
        {
            int factor = Random.Range(0, totalIdleHurtVariants + 1);
            switch (factor)
            {
                case 0:
                    animState.AddAnimation(0, idleHurt, false, 0);
                    break;
                case 1:
                    animState.AddAnimation(0, idleHurtVariant1, false, 0);
                    break;
                case 2:
                    animState.AddAnimation(0, idleHurtVariant2, false, 0);
                    break;
                case 3:
                    animState.AddAnimation(0, idleHurtVariant3, false, 0);
                    break;
            }
            yield return new WaitForSeconds(duration);
        }
    }
}
