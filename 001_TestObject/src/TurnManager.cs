using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Plays a battle out from the log that StartGame received from the server. Each log row is one
/// turn: the player's front monster acts, then the enemy's front monster acts, and the row's
/// health values, buffs and statuses are shown. A front monster whose health reaches 0 dies and
/// the next monster of its team takes the front tile. The battle ends when the log runs out or a
/// team has no monster left, and the result the server sent is reported through StartGame.
/// </summary>
public class TurnManager : MonoBehaviour
{
    public static TurnManager instance;

    /// <summary>
    /// The front tile of each team is entry 0. StartGame resizes and fills both for every battle.
    /// </summary>
    public static GameObject[] transPlayer = new GameObject[0];
    public static GameObject[] transEnemy = new GameObject[0];
    /// <summary>
    /// Stars of the last battle, 0 when it was lost. Read by StartGame after CloseBattle.
    /// </summary>
    public static int stars;
    /// <summary>
    /// Set by AnimationData.SetOpposite once an enemy has been mirrored to face the player.
    /// </summary>
    public static bool setOppositeMessage;

    /// <summary>
    /// Row of the battle log being played.
    /// </summary>
    public int cnt;
    public int indexActive;
    public int eIndexActive;
    /// <summary>
    /// Health each monster started with; the health bars show current health against it.
    /// </summary>
    public float[] startHealthP = new float[0];
    public float[] startHealthE = new float[0];
    /// <summary>
    /// Row from which each side's front monster (player, enemy) holds the front tile.
    /// </summary>
    private readonly int[] frontRow = new int[2];

    /// <summary>
    /// Time.timeScale while fast-forwarding.
    /// </summary>
    private const float fastScale = 2f;
    /// <summary>
    /// UIBattle opens the versus banner 0.7 s after it starts and hides it 2.4 s later, so the first
    /// turn waits this long.
    /// </summary>
    private const float versusTime = 3.1f;

    [SerializeField] private bool isTurnBased = true;
    private bool isBoss;
    private bool isStartEnd;
    private bool isOver;
    private float scale = 1f;

    void Awake()
    {
        instance = this;
    }

    public void _TurnBased()
    {
        isTurnBased = true;
    }

    /// <summary>
    /// Both monsters of a turn act at the same time instead of one after the other.
    /// </summary>
    public void _TimeBased()
    {
        isTurnBased = false;
    }

    public Character_Status CharPlayer(int index)
    {
        return BattleMaster.GetMaster().player()[index].GetComponent<Character_Status>();
    }

    public Character_Status CharEnemy(int index)
    {
        return BattleMaster.GetMaster().Enemy()[index].GetComponent<Character_Status>();
    }

    public void FastForward()
    {
        scale = fastScale;
        Time.timeScale = scale;
    }

    public void NormalForward()
    {
        scale = 1f;
        Time.timeScale = scale;
    }

    public void PausedGameScale()
    {
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Goes back to the speed chosen before the pause, normal or fast.
    /// </summary>
    public void ResumeScale()
    {
        Time.timeScale = scale;
    }

    /// <summary>
    /// Called by StartGame once both teams are spawned. It loads the two front monsters into
    /// AnimationController, lets StartGame finish loading (arena, battle UI) and then starts the
    /// turns. The turns run on this object, so StartGame's loading chain returns at once.
    /// </summary>
    public IEnumerator Starting(bool isBoss)
    {
        StartGame master = BattleMaster.GetMaster();
        AnimationController anim = AnimationController.instance;
        GameObject[] players = master.player();
        GameObject[] enemies = master.Enemy();

        this.isBoss = isBoss;
        isStartEnd = false;
        isOver = false;
        stars = 0;
        cnt = frontRow[0] = frontRow[1] = 0;
        indexActive = master.active = 0;
        eIndexActive = master.eActive = 0;
        master.InitMechanic();

        // Outside replays StartGame gives the enemies no status, but the health bars read one.
        for (int i = 0; i < enemies.Length; i++)
        {
            if (enemies[i] != null && CharEnemy(i) == null)
            {
                enemies[i].AddComponent<Character_Status>();
            }
        }

        // Each side's skills land on the other side's front tile.
        master.SetTargetVFX(transEnemy[0].transform.position, transPlayer[0].transform.position);
        anim.isEnemyOn = true;
        SpineLoader playerLoader = players[0].GetComponent<SpineLoader>();
        SpineLoader enemyLoader = enemies[0].GetComponent<SpineLoader>();
        if (isBoss)
        {
            yield return StartCoroutine(anim.InitializationBossEvent(playerLoader, enemyLoader, master._playerID[0]));
        }
        else
        {
            yield return StartCoroutine(anim.Initialization(playerLoader, enemyLoader, master._playerID[0], master._enemyID[0]));
        }

        // The statuses have run their Start by now, so their health is the battle's starting health.
        startHealthP = new float[players.Length];
        startHealthE = new float[enemies.Length];
        for (int i = 0; i < players.Length; i++)
        {
            if (players[i] != null)
            {
                startHealthP[i] = CharPlayer(i)._health();
            }
        }
        for (int i = 0; i < enemies.Length; i++)
        {
            if (enemies[i] != null)
            {
                CharEnemy(i).UpdateStatusValidE(i);
                startHealthE[i] = CharEnemy(i)._health();
            }
        }

        yield return StartCoroutine(master.FinalizeLoading());
        isStartEnd = true;

        // With an empty log FinalizeLoading has already ended the battle as an error.
        if (master.mvp.Length > 0 && master.mve.Length > 0)
        {
            ShowBar(true);
            ShowBar(false);
            ShowEnemyInfo();
            StartCoroutine(PlayTurns());
        }
    }

    /// <summary>
    /// The arena (TileInfo) waits here until the battle start is ready.
    /// </summary>
    public IEnumerator WaitingOnStartEnd()
    {
        while (!isStartEnd)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Stops the turns and lets go of this battle's tiles. StartGame calls it while tearing the
    /// battle down; stars stay for the screens that follow. instance is kept, because StartGame
    /// destroys this object right after and the next battle's Awake replaces it.
    /// </summary>
    public static void CloseBattle()
    {
        StartGame.startCount = false;
        setOppositeMessage = false;
        Array.Resize(ref transPlayer, 0);
        Array.Resize(ref transEnemy, 0);
        if (instance != null)
        {
            instance.StopAllCoroutines();
        }
    }

    /// <summary>
    /// The battle loop. Each log row is one turn: the player's front monster acts, then the enemy's
    /// (both at once when time based), each action waiting for its animation. After the turn a
    /// front monster at 0 health dies and is replaced; a team with no one left ends the battle, as
    /// does the end of the log.
    /// </summary>
    private IEnumerator PlayTurns()
    {
        StartGame master = BattleMaster.GetMaster();
        yield return new WaitForSeconds(versusTime);
        StartGame.startCount = true;

        for (cnt = 0; cnt < master.mvp.Length && !isOver; cnt++)
        {
            master.SetTurn((cnt + 1).ToString());
            if (isTurnBased)
            {
                yield return StartCoroutine(Act(Turn.PLAYER_TURN));
                yield return StartCoroutine(Act(Turn.ENEMY_TURN));
            }
            else
            {
                Coroutine playerAct = StartCoroutine(Act(Turn.PLAYER_TURN));
                yield return StartCoroutine(Act(Turn.ENEMY_TURN));
                yield return playerAct;
            }
            SetHealth(true);
            SetHealth(false);
            yield return StartCoroutine(ShowBuffs(Turn.PLAYER_TURN));
            yield return StartCoroutine(ShowBuffs(Turn.ENEMY_TURN));

            if (master.healthP[cnt] <= 0)
            {
                yield return StartCoroutine(Fall(Turn.PLAYER_TURN));
            }
            if (master.healthE[cnt] <= 0 && !isOver)
            {
                yield return StartCoroutine(Fall(Turn.ENEMY_TURN));
            }
        }

        // The server decided the result; the log only shows how it came about.
        StartGame.startCount = false;
        bool win = master.PlayerWin;
        stars = win ? master.Stars : 0;
        master.EndBattleOnCam(win ? 0 : 1);
        master.RequestResult(win ? STATUS_BATTLE.WIN : STATUS_BATTLE.LOSE, stars, (byte)(win ? 0 : 1));
    }

    /// <summary>
    /// Plays one side's action of the current row and shows the damage it dealt.
    /// </summary>
    private IEnumerator Act(Turn turn)
    {
        StartGame master = BattleMaster.GetMaster();
        AnimationController anim = AnimationController.instance;
        bool isPlayer = turn == Turn.PLAYER_TURN;
        int damage = isPlayer ? master.damageP[cnt] : master.damageE[cnt];
        int move = isPlayer ? master.mvp[cnt] : master.mve[cnt];
        int skill = isPlayer ? master.skillP[cnt] : master.skillE[cnt];
        // History replays do not fill the elemental rows.
        int[] elemental = isPlayer ? master.elementP : master.elementE;

        float limit = Perform(turn, move, skill, damage, elemental != null && cnt < elemental.Length ? elemental[cnt] : 0);
        if (limit <= 0f)
        {
            yield break;
        }
        yield return StartCoroutine(WaitForEnd(isPlayer ? anim.player : anim.enemy, false, limit));
        anim.UndimBackground();
        if (isPlayer && move == 2)
        {
            master.SetOffSkill(skill - 1);
        }

        if (damage > 0)
        {
            anim.SetHurt(isPlayer ? Turn.ENEMY_TURN : Turn.PLAYER_TURN);
            GameObject target = isPlayer ? master.Enemy()[eIndexActive] : master.player()[indexActive];
            master.ShowDamagePopUp(damage.ToString(), cnt, target.transform, 1f, 0, isPlayer, 0);
            SetHealth(!isPlayer);
        }
    }

    /// <summary>
    /// Starts the animation for a logged action and returns the longest it may take (the lengths
    /// StartGame.battleHandler counts), or 0 when the action shows nothing. Actions: 0 attack (shown
    /// only when it dealt damage), 1 counter, 2 skill (1 to 3 active, 4 buff), 3 block, 5 passive,
    /// 8 desperado. An active skill with an elemental value plays that Skill's effect (rank 0, as
    /// AnimationController's index overload does); 0 is the field's default and shows none.
    /// </summary>
    private float Perform(Turn turn, int move, int skill, int damage, int elemental)
    {
        AnimationController anim = AnimationController.instance;
        switch (move)
        {
            case 0:
                if (damage <= 0)
                {
                    return 0f;
                }
                anim.DoAttack(turn);
                return 1.7f;
            case 1:
                BattleMaster.GetMaster().ShowPopStats((int)turn, 9);
                anim.DoAttack(turn);
                return 1.7f;
            case 8:
                anim.DoAttack(turn);
                return 1.7f;
            case 2:
                ShowSkill(turn, skill);
                if (skill == 4)
                {
                    anim.DoBuff(turn);
                    return 1.69537f;
                }
                if (elemental > 0 && elemental < (int)Skill.TOTAL_SKILL)
                {
                    anim.DoElementalSkill(turn, (Skill)elemental, 0);
                    return 2.665412f;
                }
                anim.DoSkill(turn);
                return 2.665412f;
            case 3:
                anim.AddShield(turn);
                return 2.665412f;
            case 5:
                anim.DoBuff(turn);
                return 2.665412f;
        }
        return 0f;
    }

    /// <summary>
    /// Shows the skill banner, and lights the player's skill until its action ends. The log counts
    /// skills from 1, the skill lists from 0.
    /// </summary>
    private void ShowSkill(Turn turn, int skill)
    {
        StartGame master = BattleMaster.GetMaster();
        int mode = master.isFastForward ? 1 : 0;
        try
        {
            if (turn == Turn.ENEMY_TURN)
            {
                master.GetSkillUsedByEnemy(skill - 1);
            }
            else
            {
                master.SetSkillProcess(skill - 1);
            }
            master.ShowDamageStatic(skill - 1, (int)turn, mode);
        }
        catch
        {
            // Campaign enemies come without skill lists, so they show no banner.
        }
    }

    /// <summary>
    /// Waits until the monster's action (or death) animation ends, or at most limit seconds of
    /// game time, so a missing animation event cannot stop the battle.
    /// </summary>
    private IEnumerator WaitForEnd(AnimationData actor, bool isDeath, float limit)
    {
        bool ended = false;
        AnimationData.AnimationEvent onEnd = () => ended = true;
        if (isDeath)
        {
            actor.OnDeadEnd += onEnd;
        }
        else
        {
            actor.OnEnd += onEnd;
        }

        for (float time = 0f; !ended && time < limit; time += Time.deltaTime)
        {
            yield return null;
        }

        if (isDeath)
        {
            actor.OnDeadEnd -= onEnd;
        }
        else
        {
            actor.OnEnd -= onEnd;
        }
    }

    /// <summary>
    /// The front monster of one side dies. The next monster of its team takes the front tile and
    /// becomes that side's fighter in AnimationController; with none left the battle is over.
    /// </summary>
    private IEnumerator Fall(Turn side)
    {
        StartGame master = BattleMaster.GetMaster();
        AnimationController anim = AnimationController.instance;
        bool isPlayer = side == Turn.PLAYER_TURN;
        GameObject[] team = isPlayer ? master.player() : master.Enemy();
        int index = isPlayer ? indexActive : eIndexActive;

        anim.SetDead(side);
        yield return StartCoroutine(WaitForEnd(isPlayer ? anim.player : anim.enemy, true, isPlayer ? 3f : 2f));
        // The fallen monster's bar keeps no grey damage trail.
        if (isPlayer)
        {
            master.SetNullGreyP();
        }
        else
        {
            master.SetNullGreyE();
        }

        int next = index + 1;
        while (next < team.Length && team[next] == null)
        {
            next++;
        }
        if (next >= team.Length)
        {
            isOver = true;
            yield break;
        }

        team[index].SetActive(false);
        frontRow[(int)side] = cnt + 1;
        team[next].transform.position = (isPlayer ? transPlayer[0] : transEnemy[0]).transform.position;
        SpineLoader loader = team[next].GetComponent<SpineLoader>();
        if (isPlayer)
        {
            indexActive = master.active = next;
            yield return StartCoroutine(anim.InitializePlayerOnly(loader, anim.enemy.element, master._playerID[next]));
            master.SetNextIconMonster();
        }
        else
        {
            eIndexActive = master.eActive = next;
            setOppositeMessage = false;
            yield return StartCoroutine(anim.InitializeEnemyOnly(loader, anim.player.element, master._enemyID[next]));
            // The new enemy is mirrored to face the player before it acts.
            while (!setOppositeMessage)
            {
                yield return null;
            }
            master.SetNextIconEnemy();
            ShowEnemyInfo();
        }
        anim.DoLeap(side);
        // The grey damage trail of the fallen monster is not carried over to the new one.
        ShowBar(isPlayer);
        if (isPlayer)
        {
            master.ResetPlayerBar();
        }
        else
        {
            master.ResetEnemybar();
        }
    }

    /// <summary>
    /// Shows the buffs that the side's front monster gained in this row and the statuses it holds,
    /// by the names of BuffType and StatusEffect (the log lists what the monster holds). A status it
    /// no longer holds ends. A buff plays out first, since a buff clears the status it plays over;
    /// then each status is shown when it is new or when the monster shows none. A monster that took
    /// the front tile after the previous row is compared with nothing.
    /// </summary>
    private IEnumerator ShowBuffs(Turn side)
    {
        StartGame master = BattleMaster.GetMaster();
        AnimationController anim = AnimationController.instance;
        bool isPlayer = side == Turn.PLAYER_TURN;
        string[][] rows = isPlayer ? master.buffP : master.buffE;
        string[] previous = cnt > frontRow[(int)side] ? rows[cnt - 1] : new string[0];
        bool buffed = false;

        foreach (string name in previous)
        {
            if (Enum.IsDefined(typeof(StatusEffect), name) && Array.IndexOf(rows[cnt], name) < 0)
            {
                if (isPlayer)
                {
                    anim.SetHealthyPlayer();
                }
                else
                {
                    anim.SetHealthyEnemy();
                }
            }
        }
        foreach (string name in rows[cnt])
        {
            if (Enum.IsDefined(typeof(BuffType), name) && Array.IndexOf(previous, name) < 0)
            {
                buffed = true;
                Show(side, name);
            }
        }
        if (buffed)
        {
            yield return StartCoroutine(WaitForEnd(isPlayer ? anim.player : anim.enemy, false, 1.69537f));
        }
        bool cleared = !(isPlayer ? anim.player : anim.enemy).HasStatus;
        foreach (string name in rows[cnt])
        {
            if (Enum.IsDefined(typeof(StatusEffect), name) && (cleared || Array.IndexOf(previous, name) < 0))
            {
                Show(side, name);
            }
        }
    }

    /// <summary>
    /// Plays a buff or a status by its name on the side's front monster; a stun, freeze or sleep
    /// also pops its hit image.
    /// </summary>
    private void Show(Turn side, string name)
    {
        StartGame master = BattleMaster.GetMaster();
        AnimationController anim = AnimationController.instance;
        bool isPlayer = side == Turn.PLAYER_TURN;
        switch (name)
        {
            case nameof(BuffType.AtkUp):
                anim.AddAtkUp(side);
                break;
            case nameof(BuffType.DefUp):
                anim.AddDefUp(side);
                break;
            case nameof(BuffType.Shield):
                anim.AddShield(side);
                break;
            case nameof(BuffType.Immune):
                anim.AddImmunity(side);
                break;
            case nameof(BuffType.Reflect):
                anim.AddReflect(side);
                break;
            case nameof(BuffType.Heal):
                anim.AddHeal(side);
                break;
            case nameof(StatusEffect.Stun):
                if (isPlayer)
                {
                    anim.SetStunPlayer();
                }
                else
                {
                    anim.SetStunEnemy();
                }
                master.ShowPopStats((int)side, 0);
                break;
            case nameof(StatusEffect.Freeze):
                if (isPlayer)
                {
                    anim.SetFreezePlayer();
                }
                else
                {
                    anim.SetFreezeEnemy();
                }
                master.ShowPopStats((int)side, 1);
                break;
            case nameof(StatusEffect.Sleep):
                if (isPlayer)
                {
                    anim.SetSleepPlayer();
                }
                else
                {
                    anim.SetSleepEnemy();
                }
                master.ShowPopStats((int)side, 2);
                break;
            case nameof(StatusEffect.AtkDown):
                if (isPlayer)
                {
                    anim.SetAtkDownPlayer();
                }
                else
                {
                    anim.SetAtkDownEnemy();
                }
                break;
            case nameof(StatusEffect.DefDown):
                if (isPlayer)
                {
                    anim.SetDefDownPlayer();
                }
                else
                {
                    anim.SetDefDownEnemy();
                }
                break;
            case nameof(StatusEffect.Silence):
                if (isPlayer)
                {
                    anim.SetSilencePlayer();
                }
                else
                {
                    anim.SetSilenceEnemy();
                }
                break;
        }
    }

    /// <summary>
    /// Gives the side's front monster the health of the current log row and shows it.
    /// </summary>
    private void SetHealth(bool isPlayer)
    {
        StartGame master = BattleMaster.GetMaster();
        if (isPlayer)
        {
            CharPlayer(indexActive).setHealth(master.healthP[cnt]);
        }
        else
        {
            CharEnemy(eIndexActive).setHealth(master.healthE[cnt]);
        }
        ShowBar(isPlayer);
    }

    private void ShowBar(bool isPlayer)
    {
        StartGame master = BattleMaster.GetMaster();
        if (isPlayer)
        {
            master.PlayerDamageUI();
        }
        else if (isBoss)
        {
            // A world boss is measured against the event's total boss health.
            master.battUI.BossHealthBar(eIndexActive);
        }
        else
        {
            master.EnemyDamageUI();
        }
    }

    private void ShowEnemyInfo()
    {
        StartGame master = BattleMaster.GetMaster();
        GameObject[] enemies = master.Enemy();
        int total = 0;
        for (int i = 0; i < enemies.Length; i++)
        {
            if (enemies[i] != null)
            {
                total++;
            }
        }
        master.SetNewEnemyName(isBoss ? master.bossName : AnimationController.instance.enemy.name);
        master.SetEnemyWave((eIndexActive + 1).ToString(), total.ToString());
    }
}
