/*
 * Drives the two Spine fighters of a battle scene, the player and the enemy, and the effects
 * around them. The initialization coroutines wait for each SpineLoader and wrap it in an
 * AnimationData built from a JSON file or from game data. They then attach hurt, skill, buff,
 * debuff and per-character particle effects and sound events, and set isAllLoaded when finished.
 * Loaded prefabs, instances and clips are cached in VisualEffectContainer and reused across loads,
 * while per-scene arrays index them by element, buff or status. After loading, each public action
 * halts that side's idle coroutine and starts the action on its AnimationData, and tint,
 * background and bone-following coroutines are stored in fields so that a new call halts the one
 * it replaces.
 */
using Spine;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimationController : MonoBehaviour
{
    /// <summary>
    /// Singleton reference set in Awake. A later controller destroys its own GameObject, so static
    /// callers reach the first one that woke.
    /// </summary>
    public static AnimationController instance = null;

    [HideInInspector] public SkeletonAnimation playerSkeleton;
    [HideInInspector] public SkeletonAnimation enemySkeleton;

    /// <summary>
    /// Cleared at the start of every character creation. Initialization, InitializationBossEvent
    /// and the element-taking Initialize overloads set it once their whole sequence has run.
    /// </summary>
    [HideInInspector] public bool isAllLoaded = false;

    /// <summary>
    /// These read through player and enemy, so they throw a NullReferenceException until the
    /// matching AnimationData has been created.
    /// </summary>
    public bool IsPlayerDying { get => player.IsDying; }
    public bool IsEnemyDying { get => enemy.IsDying; }

    /// <summary>
    /// Gate for all enemy setup and for SetHealthyEnemy and SetDyingEnemy. When false, the
    /// InitializeEnemyOnly overloads do nothing at all.
    /// </summary>
    public bool isEnemyOn;

    /// <summary>
    /// Chooses where CreatePlayer and CreateEnemy get the animation model. False reads a JSON file
    /// named after the loader object; true looks the model up in GameData by monster id.
    /// </summary>
    public bool isLive = false;

    public SpriteRenderer background;

    /// <summary>
    /// isSkillLoaded marks InitializeSkillVFX as done. isBuffDebuffLoaded is set after the first
    /// character's VFX, so later characters reuse the buff and debuff objects. isSkillSFXLoaded
    /// makes InstantiateVisualEffects skip attaching skill sound events again.
    /// </summary>
    private bool isSkillLoaded   = false;
    private bool isBuffDebuffLoaded = false;
    private bool isSkillSFXLoaded   = false;

    /// <summary>
    /// Amount added to the background fade progress each frame in ChangeBackground. For example,
    /// 0.1 gives about ten frames, and zero or a negative value never ends the fade.
    /// </summary>
    public float coloringSpeed;

    [HideInInspector] public AnimationData player;
    /// <summary>
    /// Offsets added to a buff particle's JSON position. X differs by side; Y is shared.
    /// </summary>
    [SerializeField] private float buffOffsetXPlayer = -1.968f;
    [SerializeField] private float buffOffsetXEnemy = 1.3979f;
    [SerializeField] private float buffOffsetY = -0.77f;
    [HideInInspector] public AnimationData enemy;

    /// <summary>
    /// Handed to SetSkillTarget as the pair (own, opposite) when a character is created, so
    /// SetTarget must be called before creation.
    /// </summary>
    [HideInInspector] public Vector2 playerTarget;
    [HideInInspector] public Vector2 enemyTarget;

    /// <summary>
    /// A multiple VFX entry takes MAX_PARTICLES slots in particlesVfx (four copies plus one). Hurt
    /// particles come in blocks of four per element. Buff and debuff arrays hold six each, indexed
    /// by enum value minus one. The seven skill VFX and two hurt-effect VFX are indexed by Skill
    /// and HurtEffect values.
    /// </summary>
    public const int MAX_PARTICLES = 5;
    public const int MAX_HURT_PARTICLES = 4;
    public const int MAX_BUFF_PARTICLES = 6;
    public const int MAX_SKILL_PARTICLES = 7;
    public const int MAX_HURT_EFFECT_PARTICLES = 2;

    /// <summary>
    /// Pool of hurt particle objects in blocks of MAX_HURT_PARTICLES. hurtVfxsIndex maps an element
    /// slot to its block start, or -1 while unloaded, and lastHurtIndex is the next free start.
    /// InitExternalVFX sizes them to 40 and 10, so the pool holds ten blocks of four.
    /// </summary>
    private GameObject[] hurtingVfxs;
    private int[] hurtVfxsIndex;
    private int lastHurtIndex = 0;

    private GameObject[] playerBuffs;
    private GameObject[] playerDebuffs;
    private GameObject[] enemyBuffs;
    private GameObject[] enemyDebuffs;
    private GameObject[] skills;

    /// <summary>
    /// Scene instances of the buff and debuff VFX, indexed by (int)type - 1. Each side gets its own
    /// object, and only the enemy buff copy is flipped when it is created.
    /// </summary>
    private GameObject[] playerBuffVfxs;
    private GameObject[] playerDebuffVfxs;
    private GameObject[] enemyBuffVfxs;
    private GameObject[] enemyDebuffVfxs;
    private GameObject[] skillVfxs;
    private GameObject[] hurtEffectVfxs;

    /// <summary>
    /// Resources-relative folders. Prefab and clip names from the animation data are appended
    /// directly.
    /// </summary>
    private const string pathVfx = "Prefabs/VFX/";
    private const string pathSfx = "Sound/SFX/";

    /// <summary>
    /// Parallel lists that share one index, holding particle effects with no event trigger. They
    /// are filled while one character's VFX load and drained by PlayAllNonEventVFX at the end, so
    /// two characters must not load VFX at the same time.
    /// </summary>
    private List<int>    nonEventVfxIndexes    = new List<int>();
    private List<string> nonEventVfxAnimations = new List<string>();
    private List<float>  nonEventVfxDelays     = new List<float>();

    /// <summary>
    /// coroutinePlayer and coroutineEnemy hold each side's idle loop so an action can stop it
    /// first. Each of the others has one purpose, and per side where there are two, so starting a
    /// new one can halt the one it replaces.
    /// </summary>
    private Coroutine coroutinePlayer;
    private Coroutine coroutineEnemy;
    private Coroutine followCoroutinePlayer;
    private Coroutine followCoroutineEnemy;
    private Coroutine auraCoroutinePlayer;
    private Coroutine auraCoroutineEnemy;
    private Coroutine bgCoroutine;
    private Coroutine colorCoroutinePlayer;
    private Coroutine colorCoroutineEnemy;

    /// <summary>
    /// Fixed status tints applied with ChangeBaseColor. debuffColor is the far end of the pulse
    /// used for attack down and defence down.
    /// </summary>
    private Color freezeColor = new Color32(156, 247, 255, 255);
    private Color stunColor = new Color32(214, 191, 96, 255);
    private Color sleepColor = new Color32(186, 120, 255, 255);
    private Color silentColor = new Color32(144, 144, 144, 255);
    private Color debuffColor = new Color32(144, 144, 144, 255);

    /// <summary>
    /// Black-colour tints for buffs, all with zero alpha, pulsed from buffColorInitial by
    /// BlackColorTransition. Reflect reuses the immune tint.
    /// </summary>
    private Color buffColorInitial = new Color32(0, 0, 0, 0);
    private Color buffColorAtk = new Color32(99, 53, 53, 0);
    private Color buffColorDef = new Color32(53, 58, 99, 0);
    private Color buffColorShield = new Color32(53, 98, 99, 0);
    private Color buffColorImmune = new Color32(99, 94, 53, 0);

    /// <summary>
    /// Parent for buff, debuff and hurt objects and for reused skill VFX. Set it through ParentPart
    /// before loading, because those paths dereference it.
    /// </summary>
    public GameObject goParent;

    /// <summary>
    /// Stores obj as goParent and returns the same object.
    /// </summary>
    public GameObject ParentPart(GameObject obj)
    {
        goParent = obj;
        return goParent;
    }

    /// <summary>
    /// The first controller to wake becomes instance. Any later one destroys its whole GameObject
    /// and returns.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }
    }

    /// <summary>
    /// The initialization coroutines write into the arrays allocated here, so they must start after
    /// this Start has run.
    /// </summary>
    private void Start()
    {
        InitExternalVFX();
    }

    /// <summary>
    /// Only stores the positions. CreatePlayer and CreateEnemy read them, so call this before
    /// creating characters.
    /// </summary>
    public void SetTarget(Vector2 player, Vector2 enemy)
    {
        this.playerTarget = player;
        this.enemyTarget  = enemy;
    }

    /// <summary>
    /// Creates both characters without effects, loads each side's VFX using the opposite side's
    /// element for its hurt effects, plays BGM track 2, and mirrors the enemy with SetOpposite. It
    /// calls the enemy overload without an id, so the enemy model comes from JSON named after the
    /// loader whatever isLive is.
    /// </summary>
    public IEnumerator InitializationBossEvent(SpineLoader player, SpineLoader enemy, string playerId)
    {
        isAllLoaded = false;
        yield return StartCoroutine(InitializePlayerOnly(player, playerId, false));
        yield return StartCoroutine(InitializeEnemyOnly(enemy, false));

        // player visual effect
        yield return StartCoroutine(InstantiateVisualEffects(this.player, this.enemy.element));
        yield return StartCoroutine(InstantiateVisualEffects(this.enemy, this.player.element));

        // background sound
        AudioManager.NormalizeBgm();
        AudioManager.PlayingBGM(2);

        // set enemy
        yield return StartCoroutine(this.enemy.SetOpposite());

        isAllLoaded = true;
    }

    /// <summary>
    /// Same order as the boss variant, with three differences. The enemy model follows isLive and
    /// enemyId, the BGM track comes from music, and music starts between the player's and the
    /// enemy's VFX loads.
    /// </summary>
    public IEnumerator Initialization(SpineLoader player, SpineLoader enemy, string playerId, string enemyId, int music = 1)
    {
        isAllLoaded = false;
        yield return StartCoroutine(InitializePlayerOnly(player, playerId, false));
        yield return StartCoroutine(InitializeEnemyOnly(enemy, enemyId, false));

        // player visual effect
        yield return StartCoroutine(InstantiateVisualEffects(this.player, this.enemy.element));

        // background sound
        AudioManager.NormalizeBgm();
        AudioManager.PlayingBGM(music);

        yield return StartCoroutine(InstantiateVisualEffects(this.enemy, this.player.element));

        // set enemy
        yield return StartCoroutine(this.enemy.SetOpposite());

        // set accessibility
        isAllLoaded = true;
    }

    /// <summary>
    /// Resets per-scene state: the loaded flags, fresh empty VFX arrays, and every hurt slot marked
    /// as unloaded. Objects cached in VisualEffectContainer are not touched here and are collected
    /// again on the next load.
    /// </summary>
    private void InitExternalVFX()
    {
        // set accessibility
        isBuffDebuffLoaded = false;
        isSkillLoaded = false;

        // reset required container
        playerBuffs      = new GameObject[MAX_BUFF_PARTICLES];
        playerDebuffs    = new GameObject[MAX_BUFF_PARTICLES];
        enemyBuffs       = new GameObject[MAX_BUFF_PARTICLES];
        enemyDebuffs     = new GameObject[MAX_BUFF_PARTICLES];
        skills           = new GameObject[MAX_SKILL_PARTICLES];

        playerBuffVfxs   = new GameObject[MAX_BUFF_PARTICLES];
        playerDebuffVfxs = new GameObject[MAX_BUFF_PARTICLES];
        enemyBuffVfxs    = new GameObject[MAX_BUFF_PARTICLES];
        enemyDebuffVfxs  = new GameObject[MAX_BUFF_PARTICLES];
        skillVfxs        = new GameObject[MAX_SKILL_PARTICLES];
        hurtEffectVfxs   = new GameObject[MAX_HURT_EFFECT_PARTICLES];
        hurtingVfxs      = new GameObject[40];
        hurtVfxsIndex    = new int[10];

        // mark indexes as unset
        lastHurtIndex = 0;
        for (int i = 0, length = hurtVfxsIndex.Length; i < length; i++)
        {
            hurtVfxsIndex[i] = -1;
        }
    }


    /// <summary>
    /// With effects, the player's hurt effects use its own element. In both cases sound events are
    /// wired on track 0.
    /// </summary>
    public IEnumerator InitializePlayerOnly(SpineLoader loader, string id, bool withEffect = true)
    {
        yield return StartCoroutine(CreatePlayer(loader, id));

        if (withEffect)
        {
            yield return StartCoroutine(InstantiateVisualEffects(player, player.element));
        }

        yield return StartCoroutine(InstantiateSoundEffects(player, 0));
    }

    /// <summary>
    /// With effects, the VFX use the given element, and the enemy's hurt effects are reloaded with
    /// the new player's element. isAllLoaded is set whether or not effects were loaded.
    /// </summary>
    public IEnumerator InitializePlayerOnly(SpineLoader loader, MonsterElement element, string id, bool withEffect = true)
    {
        yield return StartCoroutine(CreatePlayer(loader, id));

        if (withEffect)
        {
            yield return StartCoroutine(InstantiateVisualEffects(player, element));

            yield return StartCoroutine(SetBaseHurtEffects(enemy, this.player.element));
            yield return null;
        }

        yield return StartCoroutine(InstantiateSoundEffects(player, 0));
        isAllLoaded = true;
    }

    /// <summary>
    /// Mirrors the player overloads. Everything depends on isEnemyOn, and sounds are wired on track
    /// 1.
    /// </summary>
    public IEnumerator InitializeEnemyOnly(SpineLoader loader, bool withEffect = true)
    {
        if (isEnemyOn)
        {
            yield return StartCoroutine(CreateEnemy(loader));

            if (withEffect)
            {
                yield return StartCoroutine(InstantiateVisualEffects(enemy, enemy.element));
            }

            yield return StartCoroutine(InstantiateSoundEffects(enemy, 1));
        }
    }

    public IEnumerator InitializeEnemyOnly(SpineLoader loader, string id, bool withEffect = true)
    {
        if (isEnemyOn)
        {
            yield return StartCoroutine(CreateEnemy(loader, id));

            if (withEffect)
            {
                yield return StartCoroutine(InstantiateVisualEffects(enemy, enemy.element));
            }

            yield return StartCoroutine(InstantiateSoundEffects(enemy, 1));
        }
    }

    /// <summary>
    /// Counterpart of the element-taking player overload. It also reloads the player's hurt effects
    /// with the new enemy's element and mirrors the enemy with SetOpposite, and only then sets
    /// isAllLoaded.
    /// </summary>
    public IEnumerator InitializeEnemyOnly(SpineLoader loader, MonsterElement element, string id, bool withEffect = true)
    {
        if (isEnemyOn)
        {
            yield return StartCoroutine(CreateEnemy(loader, id));

            if (withEffect)
            {
                yield return StartCoroutine(InstantiateVisualEffects(enemy, element));
                yield return StartCoroutine(SetBaseHurtEffects(player, this.enemy.element));
            }

            yield return StartCoroutine(InstantiateSoundEffects(enemy, 1));
            yield return StartCoroutine(enemy.SetOpposite());

            isAllLoaded = true;
        }
    }

    /// <summary>
    /// Waits for the loader and builds the player's model from JSON named after the loader. It then
    /// starts idle and wires the end events: OnEnd returns to idle, and attack and skill ends fade
    /// audio channel 0.
    /// </summary>
    private IEnumerator CreatePlayer(SpineLoader loader)
    {
        isAllLoaded = false;
        yield return StartCoroutine(WaitForAnimationState(loader));
        playerSkeleton = loader.skeletonAnimation;
        yield return new WaitForFixedUpdate();

        player = new AnimationData(loader, LoadJsonAndroid(loader.name), Turn.PLAYER_TURN);
        yield return new WaitForFixedUpdate();
        // set default
        DoIdlePlayer();
        player.SetSkillTarget(playerTarget, enemyTarget);
        player.OnEnd       += DoIdlePlayer;
        player.OnAttackEnd += FadeClipPlayer;
        player.OnSkillEnd  += FadeClipPlayer;
        yield return new WaitForFixedUpdate();
    }

    /// <summary>
    /// player is a new AnimationData on every call, so the event subscriptions below are made on a
    /// fresh object and never stack.
    /// </summary>
    private IEnumerator CreatePlayer(SpineLoader loader, string id)
    {
        isAllLoaded = false;
        yield return StartCoroutine(WaitForAnimationState(loader));
        playerSkeleton = loader.skeletonAnimation;

        // Non-live mode reads the JSON named after loader.name with "(Clone)" stripped. Live mode
        // asks GameData for the model by monster id.
        if (!isLive)
        {
            player = new AnimationData(loader, LoadJsonAndroid(loader.name), Turn.PLAYER_TURN);
        }
        else
        {
            player = new AnimationData(loader, GameData.Instance.Monsters.Get(id).animationModel, Turn.PLAYER_TURN);
        }

        // set animation
        DoIdlePlayer();
        // Player skills aim from playerTarget to enemyTarget; the enemy gets the same pair
        // reversed.
        player.SetSkillTarget(playerTarget, enemyTarget);

        // subscribe event end
        player.OnEnd       += DoIdlePlayer;
        player.OnAttackEnd += FadeClipPlayer;
        player.OnSkillEnd  += FadeClipPlayer;
    }

    private IEnumerator CreateEnemy(SpineLoader loader)
    {
        isAllLoaded = false;
        yield return StartCoroutine(WaitForAnimationState(loader));
        enemySkeleton = loader.skeletonAnimation;
        yield return new WaitForFixedUpdate();

        enemy = new AnimationData(loader, LoadJsonAndroid(loader.name), Turn.ENEMY_TURN);
        yield return new WaitForFixedUpdate();
        // set default
        DoIdleEnemy();
        enemy.SetSkillTarget(enemyTarget, playerTarget);
        enemy.OnEnd       += DoIdleEnemy;
        enemy.OnAttackEnd += FadeClipEnemy;
        enemy.OnSkillEnd  += FadeClipEnemy;
        yield return new WaitForFixedUpdate();
    }

    /// <summary>
    /// Same as the player version, with FixedUpdate waits around building the model and channel 1
    /// for fades.
    /// </summary>
    private IEnumerator CreateEnemy(SpineLoader loader, string id)
    {
        isAllLoaded = false;
        yield return StartCoroutine(WaitForAnimationState(loader));
        enemySkeleton = loader.skeletonAnimation;
        yield return new WaitForFixedUpdate();

        if (!isLive)
        {
            enemy = new AnimationData(loader, LoadJsonAndroid(loader.name), Turn.ENEMY_TURN);
        }
        else
        {
            enemy = new AnimationData(loader, GameData.Instance.Monsters.Get(id).animationModel, Turn.ENEMY_TURN);
        }
        yield return new WaitForFixedUpdate();

        // set animation
        DoIdleEnemy();
        enemy.SetSkillTarget(enemyTarget, playerTarget);

        // subscribe event end
        enemy.OnEnd       += DoIdleEnemy;
        enemy.OnAttackEnd += FadeClipEnemy;
        enemy.OnSkillEnd  += FadeClipEnemy;
        yield return new WaitForFixedUpdate();
    }

    /// <summary>
    /// Polls once per fixed step until the loader reports load finished and then until its
    /// AnimationState exists. There is no timeout, so a loader that never finishes stalls the
    /// caller for good.
    /// </summary>
    private IEnumerator WaitForAnimationState(SpineLoader loader)
    {
        while (!loader.isLoadFinished)
        {
            yield return new WaitForFixedUpdate();
        }

        while (loader.skeletonAnimation.AnimationState == null)
        {
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Allocates the character's effect slots: hurtVfx 4, buffVfx 12 (six buffs, then six
    /// statuses), particlesVfx as TotalVFX minus those 12, skillVfx 7 and hurtEffectVfx 2. Hurt
    /// effects and shared skill VFX load first, then each visualEffects entry is created in order.
    /// </summary>
    private IEnumerator InstantiateVisualEffects(AnimationData character, MonsterElement element)
    {
        // set initial container
        character.hurtVfx = new SpineLoader[MAX_HURT_PARTICLES];

        // get hurt effect based on element
        yield return StartCoroutine(SetBaseHurtEffects(character, element));

        // initialize skill vfx
        if (!isSkillLoaded)
        {
            yield return StartCoroutine(InitializeSkillVFX());
        }

        // initialize visual effect properties
        character.buffVfx         = new SpineLoader[MAX_BUFF_PARTICLES * 2];
        // particlesVfx must hold every index handed out below. For example, TotalVFX 19 leaves 7
        // slots: enough for two singles and one multiple.
        character.particlesVfx    = new SpineLoader[character.TotalVFX - (MAX_BUFF_PARTICLES * 2)];
        character.skillVfx        = new SpineLoader[MAX_SKILL_PARTICLES];
        character.hurtEffectVfx   = new SpineLoader[MAX_HURT_EFFECT_PARTICLES];
        character.statusVfxOffset = new Vector2[MAX_BUFF_PARTICLES];

        // On the first pass, sound events are attached to the shared skill and hurt-effect
        // objects. Later passes only copy references, so the handlers are not subscribed twice.
        if (!isSkillSFXLoaded)
        {
            for (int i = 0, max = MAX_SKILL_PARTICLES; i < max; i++)
            {
                var skill = skillVfxs[i].GetComponent<SpineLoader>();
                yield return StartCoroutine(InstantiateSkillSoundEffect(skill));
                character.skillVfx[i] = skill;
            }

            for (int i = 0, max = MAX_HURT_EFFECT_PARTICLES; i < max; i++)
            {
                var hurtEffect = hurtEffectVfxs[i].GetComponent<SpineLoader>();
                yield return StartCoroutine(InstantiateSkillSoundEffect(hurtEffect));
                character.hurtEffectVfx[i] = hurtEffect;
            }
        }
        else
        {
            for (int i = 0; i < MAX_SKILL_PARTICLES; i++)
            {
                character.skillVfx[i] = skillVfxs[i].GetComponent<SpineLoader>();
            }

            for (int i = 0; i < MAX_HURT_EFFECT_PARTICLES; i++)
            {
                character.hurtEffectVfx[i] = hurtEffectVfxs[i].GetComponent<SpineLoader>();
            }
        }

        // get visual effect based on json data
        var counter = character.visualEffects.Length;
        var index = 0;
        for (int i = 0; i < counter; i++)
        {
            var vs = character.visualEffects[i];
            // if single
            if (!vs.isMultiple)
            {
                // buff
                if (vs.buffType != BuffType.None)
                {
                    yield return StartCoroutine(InstantiateVFXBuff(vs, character));
                }
                // debuff
                else if (vs.statusType != StatusEffect.None)
                {
                    yield return StartCoroutine(InstantiateVFXDebuff(vs, character));
                }
                // normal
                else
                {
                    // An entry with no event id is queued and played on a loop after loading,
                    // instead of waiting for an animation event.
                    if (vs.eventId == EventNumber.None)
                    {
                        yield return StartCoroutine(InstantiateVFXSingle(vs, character, index, true));
                    }
                    else
                    {
                        yield return StartCoroutine(InstantiateVFXSingle(vs, character, index));
                    }
                    index++;
                }
            }
            // if multiple
            else
            {
                yield return StartCoroutine(InstantiateVFXMultiple(vs, character, index));
                index += MAX_PARTICLES;
            }
        }

        // set accessibility
        isBuffDebuffLoaded = true;
        // Must run after the loop so that every queued non-event entry exists.
        PlayAllNonEventVFX(character);
        character.isVfxLoaded = true;
    }

    /// <summary>
    /// Buff value n uses slot n - 1; for example, a buff whose value is 3 uses buffVfx[2]. The
    /// caller filters out None before calling.
    /// </summary>
    private IEnumerator InstantiateVFXBuff(VisualEffect vs, AnimationData character)
    {
        if (!isBuffDebuffLoaded)
        {
            yield return StartCoroutine(InitializeBuff(vs.buffType, vs.prefabName));
        }

        // get index
        int index = (int)vs.buffType - 1;
        // get vfx
        if (character.playerType == Turn.PLAYER_TURN)
        {
            character.buffVfx[index] = playerBuffVfxs[index].GetComponent<SpineLoader>();
        }
        else
        {
            character.buffVfx[index] = enemyBuffVfxs[index].GetComponent<SpineLoader>();
        }

        // Moves the VFX's first child, not its root, to the JSON position plus the side offset.
        // For example, the player at (0, 1) becomes (-1.968, 0.23).
        Transform particle;
        particle = character.buffVfx[index].transform.GetChild(0);
        if (character.playerType == Turn.PLAYER_TURN)
        {
            particle.localPosition = vs.position + new Vector2(buffOffsetXPlayer, buffOffsetY);
        }
        else
        {
            particle.localPosition = vs.position + new Vector2(buffOffsetXEnemy, buffOffsetY);
        }
        particle.eulerAngles = vs.rotation;
        particle.localScale  = vs.scale;

        // subscribe to event
        character.AssignParticleEvent(vs.buffType, index, vs.boneOffset);
    }

    /// <summary>
    /// Statuses use the upper half of buffVfx: status value 2 lands in buffVfx[7]. The bone offset
    /// is stored per status, and no side offset is added.
    /// </summary>
    private IEnumerator InstantiateVFXDebuff(VisualEffect vs, AnimationData character)
    {
        if (!isBuffDebuffLoaded)
        {
            yield return StartCoroutine(InitializeDebuff(vs.statusType, vs.prefabName));
        }

        int index = (int)vs.statusType - 1;

        // set the offset
        character.statusVfxOffset[index] = vs.boneOffset;

        // get vfx
        if (character.playerType == Turn.PLAYER_TURN)
        {
            character.buffVfx[index + MAX_BUFF_PARTICLES] = playerDebuffVfxs[index].GetComponent<SpineLoader>();
        }
        else
        {
            character.buffVfx[index + MAX_BUFF_PARTICLES] = enemyDebuffVfxs[index].GetComponent<SpineLoader>();
        }

        Transform particle;
        particle = character.buffVfx[index + MAX_BUFF_PARTICLES].transform.GetChild(0);
        particle.localPosition = vs.position;
        particle.eulerAngles = vs.rotation;
        particle.localScale = vs.scale;
    }

    /// <summary>
    /// Gets the prefab through the container cache, instantiates it under the character's loader
    /// and waits for its animation state. It places the child, then hooks the effect to a named
    /// event for OnSpecial or to an event id otherwise. With isNone set, it queues the effect's
    /// initial animation instead.
    /// </summary>
    private IEnumerator InstantiateVFXSingle(VisualEffect vs, AnimationData character, int index, bool isNone = false)
    {
        // create object
        string path = pathVfx + vs.prefabName;
        GameObject prefab;
        prefab = VisualEffectContainer.Instance.GetResource(path);

        if (prefab == null)
        {
            prefab = Resources.Load<GameObject>(path);
            VisualEffectContainer.Instance.AddNewResource(prefab, path);
        }

        var go = Instantiate(prefab, character.Loader.transform);
        character.particlesVfx[index] = go.GetComponent<SpineLoader>();
        // wait for its animations
        yield return StartCoroutine(WaitForAnimationState(character.particlesVfx[index]));

        Transform particle;
        particle = go.transform.GetChild(0);
        particle.localPosition = vs.position;
        particle.eulerAngles = vs.rotation;
        particle.localScale = vs.scale;

        if (!isNone)
        {
            // event based on json
            if (vs.eventId == EventNumber.OnSpecial)
            {
                character.AssignParticleEventSpecial(vs.eventName, index, vs.delay);
            }
            else
            {
                character.AssignParticleEvent(vs.eventId, index, vs.delay);
            }
        }
        else
        {
            AddNonEventVFX(index, vs.initialAnimation, vs.delay);
        }
    }

    /// <summary>
    /// Creates MAX_HURT_PARTICLES copies plus one from the same prefab, MAX_PARTICLES slots in all.
    /// Only the last copy is awaited; then all are placed identically and hooked as a group from
    /// initialIndex. For example, initialIndex 1 fills slots 1 through 5.
    /// </summary>
    private IEnumerator InstantiateVFXMultiple(VisualEffect vs, AnimationData character, int index)
    {
        int initialIndex = index;

        // create object
        string path = pathVfx + vs.prefabName;
        GameObject prefab;
        prefab = VisualEffectContainer.Instance.GetResource(path);

        if (prefab == null)
        {
            prefab = Resources.Load<GameObject>(path);
            VisualEffectContainer.Instance.AddNewResource(prefab, path);
        }

        for (int i = 0; i < MAX_HURT_PARTICLES; i++)
        {
            var go = Instantiate(prefab, character.Loader.transform);
            character.particlesVfx[index] = go.GetComponent<SpineLoader>();
            index++;
        }
        var gO = Instantiate(prefab, character.Loader.transform);
        character.particlesVfx[index] = gO.GetComponent<SpineLoader>();
        // last index get animations
        yield return StartCoroutine(WaitForAnimationState(character.particlesVfx[index]));

        for (int i = initialIndex; i <= index; i++)
        {
            Transform particle;
            particle = character.particlesVfx[i].transform.GetChild(0);
            particle.localPosition = vs.position;
            particle.eulerAngles = vs.rotation;
            particle.localScale = vs.scale;
        }

        // event based on json
        if (vs.eventId == EventNumber.OnSpecial)
        {
            character.AssignMultiParticleEventSpecial(vs.eventName, initialIndex, vs.delay);
        }
        else
        {
            character.AssignMultiParticleEvent(vs.eventId, initialIndex, vs.delay);
        }
    }

    /// <summary>
    /// Picks the hurt resource and the hurtVfxsIndex slot from the element. A combined element
    /// reuses a base resource and a fixed slot, so EarthWind and EarthMetal share slot 3 and
    /// HurtEarth loads only once for both.
    /// </summary>
    private IEnumerator SetBaseHurtEffects(AnimationData character, MonsterElement element)
    {
        string resourceName = string.Empty;
        int currentIndex = (int)element;

        switch (element)
        {
            case MonsterElement.Wind:
                resourceName = "HurtWind";
                break;
            case MonsterElement.Fire:
                resourceName = "HurtFire";
                break;
            case MonsterElement.Water:
                resourceName = "HurtWater";
                break;
            case MonsterElement.Earth:
                resourceName = "HurtEarth";
                break;
            case MonsterElement.Metal:
                resourceName = "HurtMetal";
                break;
            case MonsterElement.Plant:
                resourceName = "HurtPlant";
                break;
            case MonsterElement.EarthWind:
                resourceName = "HurtEarth";
                currentIndex = 3;
                break;
            case MonsterElement.FireMetal:
                resourceName = "HurtFire";
                currentIndex = 1;
                break;
            case MonsterElement.WaterPlant:
                resourceName = "HurtPlant";
                currentIndex = 5;
                break;
            case MonsterElement.EarthMetal:
                resourceName = "HurtEarth";
                currentIndex = 3;
                break;
        }

        // On first use, the block start is recorded before loading, because LoadHurtEffect
        // advances lastHurtIndex afterwards. Later uses copy from the recorded block.
        if (hurtVfxsIndex[currentIndex] == -1)
        {
            hurtVfxsIndex[currentIndex] = lastHurtIndex;
            yield return StartCoroutine(LoadHurtEffect(character, resourceName));
        }
        else
        {
            yield return StartCoroutine(LoadHurtEffect(character, hurtVfxsIndex[currentIndex]));
        }
    }

    /// <summary>
    /// Loads one object per Skill value 0–6 from "Prefabs/VFX/Skill" plus the enum name, and one
    /// per HurtEffect value 0–1. New objects go under the container's own transform. Cached ones
    /// are moved to goParent and set isSkillSFXLoaded, which makes InstantiateVisualEffects skip
    /// sound wiring. The local variable named instance hides the static field in this method.
    /// </summary>
    public IEnumerator InitializeSkillVFX()
    {
        GameObject skill   = null;
        GameObject instance  = null;

        for (int i = 0, length = MAX_SKILL_PARTICLES; i < length; i++)
        {
            string path = "Prefabs/VFX/Skill" + Enum.GetName(typeof(Skill), i);
            if (!VisualEffectContainer.Instance.IsGameObjectLoaded(path))
            {
                skill = Resources.Load<GameObject>(path);
                yield return null;
                instance = Instantiate(skill, VisualEffectContainer.Instance.gameObject.transform);
                yield return null;
                VisualEffectContainer.Instance.AddNewGameObject(instance, path);
            }
            else
            {
                instance = VisualEffectContainer.Instance.GetGameObject(path);
                instance.transform.SetParent(goParent.transform);
                isSkillSFXLoaded = true;
            }

            skillVfxs[i] = instance;
        }

        for (int i = 0, length = MAX_HURT_EFFECT_PARTICLES; i < length; i++)
        {
            string path = pathVfx + Enum.GetName(typeof(HurtEffect), i);
            if (!VisualEffectContainer.Instance.IsGameObjectLoaded(path))
            {
                skill = Resources.Load<GameObject>(path);
                yield return null;
                instance = Instantiate(skill, VisualEffectContainer.Instance.gameObject.transform);
                yield return null;
                VisualEffectContainer.Instance.AddNewGameObject(instance, path);
            }
            else
            {
                instance = VisualEffectContainer.Instance.GetGameObject(path);
                instance.transform.SetParent(goParent.transform);
                isSkillSFXLoaded = true;
            }

            hurtEffectVfxs[i] = instance;
        }

        isSkillLoaded = true;
    }

    /// <summary>
    /// Builds two objects per buff: a player copy under the key path + "player" and an enemy copy
    /// under path + "enemy", both parented to goParent. The enemy copy's skeleton is flipped
    /// horizontally only when it is first created; the reuse branch does not flip it.
    /// </summary>
    private IEnumerator InitializeBuff(BuffType type, string name)
    {
        string path = pathVfx + name;
        GameObject prefab = null;
        GameObject instance = null;

        if (!VisualEffectContainer.Instance.IsGameObjectLoaded(path + "player"))
        {
            prefab = Resources.Load<GameObject>(path);
            yield return null;
            instance = Instantiate(prefab, goParent.transform);
            VisualEffectContainer.Instance.AddNewGameObject(instance, path + "player");
        }
        else
        {
            instance = VisualEffectContainer.Instance.GetGameObject(path + "player");
            instance.transform.SetParent(goParent.transform);
        }

        playerBuffVfxs[(int)type - 1] = instance;


        if (!VisualEffectContainer.Instance.IsGameObjectLoaded(path + "enemy"))
        {
            instance = Instantiate(prefab, goParent.transform);
            yield return null;
            VisualEffectContainer.Instance.AddNewGameObject(instance, path + "enemy");
            enemyBuffVfxs[(int)type - 1] = instance;
            SpineLoader sp = enemyBuffVfxs[(int)type - 1].GetComponent<SpineLoader>();
            yield return StartCoroutine(WaitForAnimationState(sp));
            sp.skeletonAnimation.skeleton.FlipX = !sp.skeletonAnimation.skeleton.FlipX;
        }
        else
        {
            instance = VisualEffectContainer.Instance.GetGameObject(path + "enemy");
            instance.transform.SetParent(goParent.transform);
            enemyBuffVfxs[(int)type - 1] = instance;
        }
    }

    /// <summary>
    /// Like InitializeBuff, but without the flip. It waits one frame and then for the enemy copy's
    /// animation state, whether that copy is new or cached.
    /// </summary>
    private IEnumerator InitializeDebuff(StatusEffect type, string name)
    {
        string path = pathVfx + name;
        GameObject prefab = null;
        GameObject instance = null;

        if (!VisualEffectContainer.Instance.IsGameObjectLoaded(path + "player"))
        {
            prefab = Resources.Load<GameObject>(path);
            yield return null;
            instance = Instantiate(prefab, goParent.transform);
            VisualEffectContainer.Instance.AddNewGameObject(instance, path + "player");
        }
        else
        {
            instance = VisualEffectContainer.Instance.GetGameObject(path + "player");
            instance.transform.SetParent(goParent.transform);
        }

        playerDebuffVfxs[(int)type - 1] = instance;

        if (!VisualEffectContainer.Instance.IsGameObjectLoaded(path + "enemy"))
        {
            instance = Instantiate(prefab, goParent.transform);
            VisualEffectContainer.Instance.AddNewGameObject(instance, path + "enemy");
        }
        else
        {
            instance = VisualEffectContainer.Instance.GetGameObject(path + "enemy");
            instance.transform.SetParent(goParent.transform);
        }

        enemyDebuffVfxs[(int)type - 1] = instance;
        SpineLoader sp = enemyDebuffVfxs[(int)type - 1].GetComponent<SpineLoader>();
        yield return null;
        yield return StartCoroutine(WaitForAnimationState(sp));
    }

    /// <summary>
    /// Creates four objects for one resource under the keys path + "0" to path + "3"; only key "0"
    /// is checked to decide whether the set exists. They fill hurtingVfxs from lastHurtIndex and
    /// the character's hurtVfx, and only the last is awaited. Then lastHurtIndex advances by four
    /// (for example, 4 to 8) and the hurt event is hooked.
    /// </summary>
    private IEnumerator LoadHurtEffect(AnimationData character, string name)
    {
        string path = pathVfx + name;
        GameObject prefab = null;
        GameObject instance = null;
        SpineLoader selectedVfx = null;

        if (!VisualEffectContainer.Instance.IsGameObjectLoaded(path + '0'))
        {
            prefab = Resources.Load<GameObject>(path);
            yield return new WaitForFixedUpdate();

            for (int i = 0; i < MAX_HURT_PARTICLES; i++)
            {
                instance = Instantiate(prefab, goParent.transform);
                VisualEffectContainer.Instance.AddNewGameObject(instance, path + i);
                hurtingVfxs[lastHurtIndex + i] = instance;
                selectedVfx = hurtingVfxs[lastHurtIndex + i].GetComponent<SpineLoader>();
                character.hurtVfx[i] = selectedVfx;

                // get last animation data
                if (i == MAX_HURT_PARTICLES - 1)
                {
                    yield return StartCoroutine(WaitForAnimationState(selectedVfx));
                }
            }
        }
        else
        {
            for (int i = 0; i < MAX_HURT_PARTICLES; i++)
            {
                instance = VisualEffectContainer.Instance.GetGameObject(path + i);
                instance.transform.SetParent(goParent.transform);
                hurtingVfxs[lastHurtIndex + i] = instance;
                selectedVfx = hurtingVfxs[lastHurtIndex + i].GetComponent<SpineLoader>();
                character.hurtVfx[i] = selectedVfx;

                // get last animation data
                if (i == MAX_HURT_PARTICLES - 1)
                {
                    yield return StartCoroutine(WaitForAnimationState(selectedVfx));
                }
            }
        }

        lastHurtIndex += MAX_HURT_PARTICLES;

        character.AssignParticleHurtEvent();
    }

    /// <summary>
    /// Reuses a block already in the pool; for example, index 4 copies hurtingVfxs[4..7] into
    /// hurtVfx.
    /// </summary>
    private IEnumerator LoadHurtEffect(AnimationData character, int index)
    {
        for (int i = 0; i < MAX_HURT_PARTICLES; i++)
        {
            character.hurtVfx[i] = hurtingVfxs[index + i].GetComponent<SpineLoader>();
        }

        character.AssignParticleHurtEvent();
        yield return null;
    }

    /// <summary>
    /// clips and events are parallel arrays: the event at i plays the clip at i. events must be at
    /// least as long as clips.
    /// </summary>
    private IEnumerator InstantiateSkillSoundEffect(SpineLoader skill)
    {
        // extract clips
        var clips = skill.clips;
        var counter = clips.Length;
        // load clip
        for (int i = 0; i < counter; i++)
        {
            string path = pathSfx + clips[i];
            string eventName = skill.events[i];
            AudioClip clip;
            clip = VisualEffectContainer.Instance.GetAudio(path);

            if (clip == null)
            {
                clip = Resources.Load<AudioClip>(path);
                VisualEffectContainer.Instance.AddNewAudio(clip, path);
            }

            yield return StartCoroutine(WaitForAnimationState(skill));

            // eventName and clip are declared inside the loop, so each handler captures its own
            // pair rather than the last one.
            skill.skeletonAnimation.AnimationState.Event += delegate (Spine.TrackEntry track, Spine.Event e)
            {
                if (e.Data.Name == eventName)
                {
                    PlaySkillSFX(clip);
                }
            };
        }

        isSkillSFXLoaded = true;
        yield return null;
    }

    private void PlaySkillSFX(AudioClip clip)
    {
        AudioManager.instance.PlaySkillSFX(clip, 0f);
    }

    /// <summary>
    /// Loads each clip of soundEffects with caching by path and keeps them in audioClips in the
    /// same order. Each clip is hooked on trackIndex, which callers here pass as 0 for the player
    /// and 1 for the enemy.
    /// </summary>
    private IEnumerator InstantiateSoundEffects(AnimationData character, int trackIndex)
    {
        var sfxs = character.soundEffects;
        character.audioClips = new AudioClip[sfxs.Length];
        var counter = sfxs.Length;

        for (int i = 0; i < counter; i++)
        {
            string path = pathSfx + sfxs[i].clipName;
            AudioClip clip;
            clip = VisualEffectContainer.Instance.GetAudio(path);

            if (clip == null)
            {
                clip = Resources.Load<AudioClip>(path);
                VisualEffectContainer.Instance.AddNewAudio(clip, path);
            }

            character.audioClips[i] = clip;

            if (sfxs[i].eventId == EventNumber.OnSpecial)
            {
                character.AssignSoundEventSpecial(sfxs[i].eventName, character.audioClips[i], sfxs[i].isOneShot, sfxs[i].delay, sfxs[i].volume, trackIndex);
            }
            else
            {
                character.AssignSoundEvent(sfxs[i].eventId, character.audioClips[i], sfxs[i].isOneShot, sfxs[i].delay, sfxs[i].volume, trackIndex);
            }
        }

        character.isSfxLoaded = true;
        yield return null;
    }

    /// <summary>
    /// Base and black tints share one coroutine field per side, so a new tint of either kind halts
    /// the side's previous tint.
    /// </summary>
    public void BaseColorTransition(Turn type, Color initial, Color target)
    {
        if (type == Turn.PLAYER_TURN)
        {
            HaltCoroutine(colorCoroutinePlayer);
            colorCoroutinePlayer = StartCoroutine(TransitionBaseColor(player, initial, target));
        }
        else
        {
            HaltCoroutine(colorCoroutineEnemy);
            colorCoroutineEnemy = StartCoroutine(TransitionBaseColor(enemy, initial, target));
        }
    }

    public void BlackColorTransition(Turn type, Color initial, Color target)
    {
        if (type == Turn.PLAYER_TURN)
        {
            HaltCoroutine(colorCoroutinePlayer);
            colorCoroutinePlayer = StartCoroutine(TransitionBlackColor(player, initial, target));
        }
        else
        {
            HaltCoroutine(colorCoroutineEnemy);
            colorCoroutineEnemy = StartCoroutine(TransitionBlackColor(enemy, initial, target));
        }
    }

    /// <summary>
    /// Does nothing without a background; otherwise it replaces any fade still running.
    /// </summary>
    public void DimBackground()
    {
        if (background == null)
        {
            return;
        }

        HaltCoroutine(bgCoroutine);
        bgCoroutine = StartCoroutine(ChangeBackground(Color.grey));
    }

    public void UndimBackground()
    {
        if (background == null)
        {
            return;
        }

        HaltCoroutine(bgCoroutine);
        bgCoroutine = StartCoroutine(ChangeBackground(Color.white));
    }

    public void StopColorCoroutine(Turn type)
    {
        if (type == Turn.PLAYER_TURN)
        {
            HaltCoroutine(colorCoroutinePlayer);
        }
        else
        {
            HaltCoroutine(colorCoroutineEnemy);
        }
    }

    private IEnumerator TransitionBaseColor(AnimationData actor, Color initial, Color target)
    {
        Color color = initial;
        while (true)
        {
            // PingPong(Time.time * 1.2, 1) swings 0 to 1 and back about every 1.67 seconds. The
            // loop never ends; the next tint on the same side or StopColorCoroutine halts it.
            color = Color.Lerp(initial, target, Mathf.PingPong(Time.time * 1.2f, 1));
            actor.ChangeBaseColor(color);
            yield return null;
        }
    }

    /// <summary>
    /// Same pulse as TransitionBaseColor, but applied to the black colour and stopped the same way.
    /// </summary>
    private IEnumerator TransitionBlackColor(AnimationData actor, Color initial, Color target)
    {
        Color color = initial;
        while (true)
        {
            color = Color.Lerp(initial, target, Mathf.PingPong(Time.time * 1.2f, 1));
            actor.ChangeBlackColor(color);
            yield return null;
        }
    }

    /// <summary>
    /// Each frame lerps from the current background colour toward the target by counter, so
    /// progress compounds. With coloringSpeed 0.25, the steps use t = 0, 0.25, 0.5 and 0.75 and
    /// then stop. The loop exits early if the background is destroyed.
    /// </summary>
    private IEnumerator ChangeBackground(Color to)
    {
        Color color = Color.white;
        float counter = 0;

        while (counter < 1)
        {
            if (background != null)
                color = Color.Lerp(background.color, to, counter);

            if (background != null)
                background.color = color;
            else
                yield break;

            counter += coloringSpeed;
            yield return null;
        }
    }

    private void AddNonEventVFX(int index, string animation, float delay)
    {
        nonEventVfxIndexes.Add(index);
        nonEventVfxAnimations.Add(animation);
        nonEventVfxDelays.Add(delay);
    }

    private void ClearNonEventVFX()
    {
        nonEventVfxIndexes.Clear();
        nonEventVfxAnimations.Clear();
        nonEventVfxDelays.Clear();
    }

    /// <summary>
    /// Each queued effect restarts from empty on track 0, loops its initial animation after its
    /// delay and follows the character's buff bone. Then the indexes go to SetVFXToBeLayered and
    /// the queue is cleared for the next character.
    /// </summary>
    private void PlayAllNonEventVFX(AnimationData character)
    {
        for (int i = 0, counter = nonEventVfxIndexes.Count; i < counter; i++)
        {
            var vfx = character.particlesVfx[nonEventVfxIndexes[i]].skeletonAnimation;
            // Clears track 0 with no mix time so the looping animation queued next starts from an
            // empty track.
            vfx.AnimationState.SetEmptyAnimation(0, 0);
            vfx.AnimationState.AddAnimation(0, nonEventVfxAnimations[i], true, nonEventVfxDelays[i]);
            FollowBoneAura(vfx, character.buffBone, character.SkeletonAnimation, character.playerType);
        }

        character.SetVFXToBeLayered(UtilStatic.ToArray<int>(nonEventVfxIndexes));
        ClearNonEventVFX();
    }

    private void FadeClipPlayer()
    {
        AudioManager.instance.SetFading(0);
    }

    private void FadeClipEnemy()
    {
        AudioManager.instance.SetFading(1);
    }

    /// <summary>
    /// Stored so that an action or a state change can halt the idle loop before starting another.
    /// </summary>
    private void DoIdlePlayer()
    {
        coroutinePlayer = StartCoroutine(player.DoIdle());
    }

    private void DoIdleEnemy()
    {
        coroutineEnemy = StartCoroutine(enemy.DoIdle());
    }

    public void DisableEffect(Turn turn) 
    {
        if (turn == Turn.PLAYER_TURN)
        {
            DisablePlayerEffect();
        }
        else
        {
            DisableEnemyEffect();
        }
    }

    public void DisablePlayerEffect()
    {
        player.UnsubscribeEffect();
    }

    public void DisableEnemyEffect()
    {
        enemy.UnsubscribeEffect();
    }

    /// <summary>
    /// Halts the running idle first and changes the state, then restarts idle so it plays with the
    /// new state.
    /// </summary>
    public void SetHealthyPlayer()
    {
        HaltCoroutine(coroutinePlayer);
        player.ChangeLifeState(AnimationData.LifeState.Normal);
        player.ChangeStatus(StatusEffect.None);
        DoIdlePlayer();
    }

    /// <summary>
    /// Calls made with no argument bind to this overload rather than the default-valued one,
    /// because C# prefers the candidate that needs no omitted optional argument.
    /// </summary>
    public void SetDyingPlayer()
    {
        SetDyingPlayer(StatusEffect.None);
    }

    public void SetDyingPlayer(StatusEffect status = StatusEffect.None)
    {
        HaltCoroutine(coroutinePlayer);
        player.ChangeLifeState(AnimationData.LifeState.Dying);
        player.ChangeStatus(status);
        DoIdlePlayer();
    }

    /// <summary>
    /// Skipped entirely when isEnemyOn is false.
    /// </summary>
    public void SetHealthyEnemy()
    {
        if (isEnemyOn)
        {
            HaltCoroutine(coroutineEnemy);
            enemy.ChangeLifeState(AnimationData.LifeState.Normal);
            enemy.ChangeStatus(StatusEffect.None);
            DoIdleEnemy();
        }
    }

    public void SetDyingEnemy()
    {
        SetDyingEnemy(StatusEffect.None);
    }

    public void SetDyingEnemy(StatusEffect status = StatusEffect.None)
    {
        if (isEnemyOn)
        {
            HaltCoroutine(coroutineEnemy);
            enemy.ChangeLifeState(AnimationData.LifeState.Dying);
            enemy.ChangeStatus(status);
            DoIdleEnemy();
        }
    }

    /// <summary>
    /// Each status setter stops buff particles, puts the side into Dying with that status, and then
    /// tints it. Stun, freeze, sleep and silence use fixed colours; attack down and defence down
    /// pulse.
    /// </summary>
    public void SetStunPlayer()
    {
        DebuffPlayer(StatusEffect.Stun);
        player.ChangeBaseColor(stunColor);
    }

    public void SetStunEnemy()
    {
        DebuffEnemy(StatusEffect.Stun);
        enemy.ChangeBaseColor(stunColor);
    }

    public void SetFreezePlayer()
    {
        DebuffPlayer(StatusEffect.Freeze);
        player.ChangeBaseColor(freezeColor);
    }

    public void SetFreezeEnemy()
    {
        DebuffEnemy(StatusEffect.Freeze);
        enemy.ChangeBaseColor(freezeColor);
    }

    public void SetSleepPlayer()
    {
        DebuffPlayer(StatusEffect.Sleep);
        player.ChangeBaseColor(sleepColor);
    }

    public void SetSleepEnemy()
    {
        DebuffEnemy(StatusEffect.Sleep);
        enemy.ChangeBaseColor(sleepColor);
    }

    public void SetAtkDownPlayer()
    {
        DebuffPlayer(StatusEffect.AtkDown);
        BaseColorTransition(Turn.PLAYER_TURN, Color.white, debuffColor);
    }

    public void SetAtkDownEnemy()
    {
        DebuffEnemy(StatusEffect.AtkDown);
        BaseColorTransition(Turn.ENEMY_TURN, Color.white, debuffColor);
    }

    public void SetDefDownPlayer()
    {
        DebuffPlayer(StatusEffect.DefDown);
        BaseColorTransition(Turn.PLAYER_TURN, Color.white, debuffColor);
    }

    public void SetDefDownEnemy()
    {
        DebuffEnemy(StatusEffect.DefDown);
        BaseColorTransition(Turn.ENEMY_TURN, Color.white, debuffColor);
    }

    public void SetSilencePlayer()
    {
        DebuffPlayer(StatusEffect.Silence);
        player.ChangeBaseColor(silentColor);
    }

    public void SetSilenceEnemy()
    {
        DebuffEnemy(StatusEffect.Silence);
        enemy.ChangeBaseColor(silentColor);
    }

    /// <summary>
    /// Buff particles stop even when the enemy side's state change is skipped because isEnemyOn is
    /// false.
    /// </summary>
    public void DebuffPlayer(StatusEffect status)
    {
        player.StopParticleBuff();
        SetDyingPlayer(status);
    }

    public void DebuffEnemy(StatusEffect status)
    {
        enemy.StopParticleBuff();
        SetDyingEnemy(status);
    }

    /// <summary>
    /// These shortcuts without a side argument act on the player. The int arguments are cast to
    /// Skill or HurtEffect without any range check.
    /// </summary>
    public void DoAttack() { DoAttack(Turn.PLAYER_TURN); }
    public void DoSkill()  { DoSkill(Turn.PLAYER_TURN); }
    public void DoLeap()   { DoLeap(Turn.PLAYER_TURN); }
    public void DoSwitch() { DoSwitch(Turn.PLAYER_TURN); }
    public void SetHurt() { SetHurt(Turn.PLAYER_TURN); }
    public void SetHurtCrit() { SetHurtCrit(Turn.PLAYER_TURN); }
    public void SetDead() { SetDead(Turn.PLAYER_TURN); }
    public void AddAtkUp() { AddAtkUp(Turn.PLAYER_TURN); }
    public void AddDefUp() { AddDefUp(Turn.PLAYER_TURN); }
    public void AddShield() { AddShield(Turn.PLAYER_TURN); }
    public void AddImmunity() { AddImmunity(Turn.PLAYER_TURN); }
    public void AddReflect() { AddReflect(Turn.PLAYER_TURN); }
    public void AddHeal() { AddHeal(Turn.PLAYER_TURN); }
    public void DoElementalSkill(int index) { DoElementalSkill(index, 0); }
    public void DoElementalSkill(int index, int rank) { DoElementalSkill(Turn.PLAYER_TURN, (Skill)index, rank); }
    public void PlayHurtEffect(int index) { PlayHurtEffect(Turn.PLAYER_TURN, (HurtEffect)index); }


    /// <summary>
    /// The idle loop is halted before the attack starts on the same side.
    /// </summary>
    public void DoAttack(Turn turn)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            HaltCoroutine(coroutinePlayer);
            player.DoAttack((int)Turn.PLAYER_TURN);
        }
        else
        {
            HaltCoroutine(coroutineEnemy);
            enemy.DoAttack((int)Turn.ENEMY_TURN);
        }
    }

    /// <summary>
    /// Skills dim the background; nothing in this class undims it except an explicit
    /// UndimBackground call.
    /// </summary>
    public void DoSkill(Turn turn)
    {
        DimBackground();
        if (turn == Turn.PLAYER_TURN)
        {
            HaltCoroutine(coroutinePlayer);
            player.DoSkill((int)Turn.PLAYER_TURN);
        }
        else
        {
            HaltCoroutine(coroutineEnemy);
            enemy.DoSkill((int)Turn.ENEMY_TURN);
        }
    }

    public void DoElementalSkill(Turn turn, Skill type, int rank)
    {
        DimBackground();
        if (turn == Turn.PLAYER_TURN)
        {
            HaltCoroutine(coroutinePlayer);
            player.DoElementalSkill((int)Turn.PLAYER_TURN, type, rank);
        }
        else
        {
            HaltCoroutine(coroutineEnemy);
            enemy.DoElementalSkill((int)Turn.ENEMY_TURN, type, rank);
        }
    }

    /// <summary>
    /// Plays without halting the idle coroutine.
    /// </summary>
    public void PlayHurtEffect(Turn turn, HurtEffect type)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            player.PlayHurtEffect(type);
        }
        else
        {
            enemy.PlayHurtEffect(type);
        }
    }

    /// <summary>
    /// With no buff type given, the buff is Heal.
    /// </summary>
    public void DoBuff(Turn turn) { DoBuff(turn, BuffType.Heal); }
    public void AddAtkUp(Turn turn) 
    {
        DoBuff(turn, BuffType.AtkUp);
        BlackColorTransition(turn, buffColorInitial, buffColorAtk);
    }
    public void AddDefUp(Turn turn) 
    { 
        DoBuff(turn, BuffType.DefUp);
        BlackColorTransition(turn, buffColorInitial, buffColorDef);
    }
    public void AddShield(Turn turn) 
    { 
        DoBuff(turn, BuffType.Shield);
        BlackColorTransition(turn, buffColorInitial, buffColorShield);
    }
    public void AddImmunity(Turn turn) 
    { 
        DoBuff(turn, BuffType.Immune);
        BlackColorTransition(turn, buffColorInitial, buffColorImmune);
    }
    public void AddReflect(Turn turn) 
    { 
        DoBuff(turn, BuffType.Reflect);
        BlackColorTransition(turn, buffColorInitial, buffColorImmune);
    }
    public void AddHeal(Turn turn) 
    { 
        DoBuff(turn, BuffType.Heal);
    }

    /// <summary>
    /// Clears the current status first, then halts idle and plays the buff.
    /// </summary>
    public void DoBuff(Turn turn, BuffType type)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            player.ChangeStatus(StatusEffect.None);
            HaltCoroutine(coroutinePlayer);
            player.DoBuff((int)Turn.PLAYER_TURN, type);
        }
        else
        {
            enemy.ChangeStatus(StatusEffect.None);
            HaltCoroutine(coroutineEnemy);
            enemy.DoBuff((int)Turn.ENEMY_TURN, type);
        }
    }

    public void DoLeap(Turn turn)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            HaltCoroutine(coroutinePlayer);
            player.DoLeap((int)Turn.PLAYER_TURN);
        }
        else
        {
            HaltCoroutine(coroutineEnemy);
            enemy.DoLeap((int)Turn.ENEMY_TURN);
        }
    }

    /// <summary>
    /// Unlike the other actions, switching does not halt the idle coroutine.
    /// </summary>
    public void DoSwitch(Turn turn)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            player.DoSwitch((int)Turn.PLAYER_TURN);
        }
        else
        {
            enemy.DoSwitch((int)Turn.ENEMY_TURN);
        }
    }

    public void SetHurt(Turn turn)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            HaltCoroutine(coroutinePlayer);
            player.SetHurt((int)Turn.PLAYER_TURN);
        }
        else
        {
            HaltCoroutine(coroutineEnemy);
            enemy.SetHurt((int)Turn.ENEMY_TURN);
        }
    }

    public void SetHurtCrit(Turn turn)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            HaltCoroutine(coroutinePlayer);
            player.SetHurtCrit((int)Turn.PLAYER_TURN);
        }
        else
        {
            HaltCoroutine(coroutineEnemy);
            enemy.SetHurtCrit((int)Turn.ENEMY_TURN);
        }
    }

    /// <summary>
    /// Clears the status, stops buff particles and halts idle before playing death.
    /// </summary>
    public void SetDead(Turn turn)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            player.ChangeStatus(StatusEffect.None);
            player.StopParticleBuff();
            HaltCoroutine(coroutinePlayer);
            player.SetDead((int)Turn.PLAYER_TURN);
        }
        else
        {
            enemy.ChangeStatus(StatusEffect.None);
            enemy.StopParticleBuff();
            HaltCoroutine(coroutineEnemy);
            enemy.SetDead((int)Turn.ENEMY_TURN);
        }
    }

    /// <summary>
    /// Accepts null, so fields that were never started can be passed.
    /// </summary>
    private void HaltCoroutine(Coroutine coroutine)
    {
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
        }
    }

    /// <summary>
    /// The null checks let these run before the side has been created.
    /// </summary>
    public void StopBuffEffectEnemy()
    {
        if (enemy != null)
        {
            enemy.StopParticleBuff();
        }
    }

    public void StopBuffEffectPlayer()
    {
        if (player != null)
        {
            player.StopParticleBuff();
        }
    }

    public void StopStatusEffectEnemy()
    {
        if (enemy != null)
        {
            enemy.StopParticleStatus();
        }
    }

    public void StopStatusEffectPlayer()
    {
        if (player != null)
        {
            player.StopParticleStatus();
        }
    }

    /// <summary>
    /// Runs in the background; the caller is not told when it finishes.
    /// </summary>
    public void SetOpposite(Turn turn)
    {
        if (turn == Turn.PLAYER_TURN)
        {
            StartCoroutine(player.SetOpposite());
        }
        else
        {
            StartCoroutine(enemy.SetOpposite());
        }
    }

    public string GetPlayerName()
    {
        return player.name;
    }

    public AnimationData GetPlayer() { return player; }
    public AnimationData GetEnemy() { return enemy; }

    public void UnsubscribePlayer()
    {
        player.UnsubscribeAll();
    }

    public void UnsubscribeEnemy()
    {
        enemy.UnsubscribeAll();
    }


    /// <summary>
    /// Reloads with effects on. Switching the enemy still depends on isEnemyOn.
    /// </summary>
    public void SwitchEnemy(SpineLoader enemy, string id)
    {
        StartCoroutine(InitializeEnemyOnly(enemy, id));
    }

    public void SwitchPlayer(SpineLoader player, string id)
    {
        StartCoroutine(InitializePlayerOnly(player, id));
    }

    /// <summary>
    /// One follow coroutine per side; a new call stops the previous one.
    /// </summary>
    public void FollowBone(SkeletonAnimation particle, Bone bone, Vector2 offset, SkeletonAnimation character, Turn type)
    {
        if (type == Turn.PLAYER_TURN)
        {
            if (followCoroutinePlayer != null)
            {
                StopCoroutine(followCoroutinePlayer);
            }
            followCoroutinePlayer = StartCoroutine(BoneFollowing(particle, bone, offset, character));
        }
        else
        {
            if (followCoroutineEnemy != null)
            {
                StopCoroutine(followCoroutineEnemy);
            }
            followCoroutineEnemy = StartCoroutine(BoneFollowing(particle, bone, offset, character));
        }
    }

    public void FollowBoneAura(SkeletonAnimation particle, Bone bone, SkeletonAnimation character, Turn type)
    {
        if (type == Turn.PLAYER_TURN)
        {
            FollowBoneAura(particle, bone, character, auraCoroutinePlayer);
        }
        else
        {
            FollowBoneAura(particle, bone, character, auraCoroutineEnemy);
        }
    }

    public void FollowBoneAura(SkeletonAnimation particle, Bone bone, SkeletonAnimation character, Coroutine coroutine)
    {
        HaltCoroutine(coroutine);
        coroutine = StartCoroutine(BoneFollowingAura(particle, bone, character));
    }

    /// <summary>
    /// Each frame, places the particle at the bone's world position plus the character's parent
    /// local position, with offset.x negated when the skeleton is not flipped. For example, bone X
    /// 2, offset x 0.5 and parent x 1 give 2.5 unflipped and 3.5 flipped. The loop ends when the
    /// character is destroyed.
    /// </summary>
    public IEnumerator BoneFollowing(SkeletonAnimation particle, Bone bone, Vector2 offset, SkeletonAnimation character)
    {
        while (true)
        {
            if (character == null)
            {
                yield break;
            }

            float newX;

            if (!character.skeleton.FlipX)
            {
                newX = bone.WorldX + (offset.x * -1) + character.transform.parent.localPosition.x;
            }
            else
            {
                newX = bone.WorldX + offset.x + character.transform.parent.localPosition.x;
            }
            float newY = bone.WorldY + offset.y + character.transform.parent.localPosition.y;
            particle.transform.localPosition = new Vector3(newX, newY, 0);

            yield return null;
        }
    }

    /// <summary>
    /// Moves the particle by the bone's displacement each frame rather than to an absolute
    /// position. For example, the bone moving from X 2 to 3 with the particle at 0 gives 1. On a
    /// flip, multiplier changes sign and prevX is negated to keep the next delta consistent.
    /// </summary>
    public IEnumerator BoneFollowingAura(SkeletonAnimation particle, Bone bone, SkeletonAnimation character)
    {
        float multiplier = 1;
        float prevX = bone.WorldX;
        float prevY = bone.WorldY;
        float oldX = particle.transform.localPosition.x;
        float oldY = particle.transform.localPosition.y;
        bool prevState = character.skeleton.FlipX;

        while (true)
        {
            if (character == null)
            {
                yield break;
            }

            if (prevState != character.skeleton.FlipX)
            {
                prevState = character.skeleton.FlipX;
                multiplier *= -1;
                prevX *= -1;
            }

            float newX = oldX + ((bone.WorldX - prevX) * multiplier);
            float newY = oldY + (bone.WorldY - prevY);
            particle.transform.localPosition = new Vector3(newX * multiplier, newY, 0);

            oldX = newX;
            oldY = newY;
            prevX = bone.WorldX;
            prevY = bone.WorldY;

            yield return null;
        }
    }

    /// <summary>
    /// Parses the JSON at JSON_FOLDER/Animation/&lt;name&gt; with JsonUtility. A missing file
    /// leaves jsonTextFile null, and reading .text then throws.
    /// </summary>
    private AnimationModel LoadJsonAndroid(string id)
    {
        id = Correction(id);

        AnimationModel animation;
        TextAsset jsonTextFile = Resources.Load<TextAsset>(DataLoader.JSON_FOLDER + "/Animation/" + id);
        animation = JsonUtility.FromJson<AnimationModel>(jsonTextFile.text);
        return animation;
    }

    /// <summary>
    /// Removes every "(Clone)"; for example, "Slime(Clone)" becomes "Slime".
    /// </summary>
    private string Correction(string corr)
    {
        var text = corr;
        text = corr.Replace("(Clone)", string.Empty);
        corr = text;
        return corr;
    }
}
