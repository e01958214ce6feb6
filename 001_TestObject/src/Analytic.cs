/*
 * Records gameplay, purchase, PvP and settings events and forwards each one to
 * ThirdParty.Instance.SendEvent, using the enum name as the event name and a JsonUtility JSON
 * string as the payload. A single shared instance is used. Some events build their payload from a
 * typed object passed in. Others build it from the current session, or from battle-prep data and a
 * PvP ticket count stored by the setters, which must be called before Send for those events. The
 * serializable payload classes below become the JSON bodies, and several fill uid from
 * SessionManager.CurrentSession in their constructors, so building them needs a session with a
 * user model.
 */
using UnityEngine;
using System;
using PRIRONOR.ThirdParty;

public class Analytic
{
    /// <summary>
    /// Created eagerly once, and the private constructor keeps other code from making a second
    /// instance.
    /// </summary>
    static readonly Analytic instance = new Analytic();
    UIDBattlePrep uidBattlePrep;
    UIDBattlePrepFormation uidBattlePrepFormation;
    string user_id;
    /// <summary>
    /// -1 marks "never set"; it is copied into pvp_start, pvp_win and pvp_lose payloads, and it
    /// keeps its value across battles until overwritten.
    /// </summary>
    int pvpTicketBeforeBattle = -1;

    private Analytic()
    {
    }

    public static Analytic Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Empty; Send needs no prior setup beyond the setters below.
    /// </summary>
    public void Init()
    {

    }
	
	/// <summary>
	/// Call before sending pvp_start, pvp_win or pvp_lose so GenerateUIDPVPBattleTicket reports the
	/// right count.
	/// </summary>
	public void SetPVPTicketBeforeBattle(int pvpTicketBeforeBattle)
	{
		this.pvpTicketBeforeBattle = pvpTicketBeforeBattle;
	}
	
    /// <summary>
    /// Stored as the base payload for item_equip, which replaces only its three item fields.
    /// </summary>
    public void SetBattlePrepData(UIDBattlePrep ubp)
    {
        uidBattlePrep = ubp;
    }

    /// <summary>
    /// Stored as the base payload for player_formation, which replaces only its three monster
    /// fields.
    /// </summary>
    public void SetBattlePrepFormationData(UIDBattlePrepFormation ubpf)
    {
        uidBattlePrepFormation = ubpf;
    }

    /// <summary>
    /// parameter must be of the exact type each case casts to, or the cast throws
    /// InvalidCastException; unboxing cases also throw on null, and a boxed int will not unbox as
    /// long.
    /// </summary>
    public void Send(AnalyticType type, object parameter = null)
    {
        switch (type)
        {
            case AnalyticType.tutorial_choose_momon:
            case AnalyticType.tutorial_completed:
                // The parameter is ignored here; the payload is read from the session.
                UIDMonsterFormation uidmf = this.GetMonsterFormation();
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidmf));
                break;
            case AnalyticType.tutorial_exit:
                // UIDCheckTutorial has no constructor, so the caller must fill uid itself.
                UIDCheckTutorial uidct = (UIDCheckTutorial)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidct));

                break;
            case AnalyticType.player_start:
            case AnalyticType.player_repeat:
            case AnalyticType.player_lose:
            case AnalyticType.player_win:
            case AnalyticType.player_retry:
            case AnalyticType.player_exit:
                // UIDStamina fills uid in its constructor; the caller supplies battleId and
                // stamina.
                UIDStamina uids = (UIDStamina)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uids));

                break;
            case AnalyticType.item_equip:
                UIDBattlePrep uidbp = (UIDBattlePrep)parameter;
                // Fields other than item1..item3 come from whatever SetBattlePrepData last stored.
                UIDBattlePrep newUIDBP = this.uidBattlePrep;

                newUIDBP.item1 = uidbp.item1;
                newUIDBP.item2 = uidbp.item2;
                newUIDBP.item3 = uidbp.item3;

                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(newUIDBP));
                break;

            case AnalyticType.player_formation:
                UIDBattlePrepFormation uidbpf = (UIDBattlePrepFormation)parameter;
                UIDBattlePrepFormation newUIDBPF = this.uidBattlePrepFormation;

                newUIDBPF.monster1 = uidbpf.monster1;
                newUIDBPF.monster2 = uidbpf.monster2;
                newUIDBPF.monster3 = uidbpf.monster3;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(newUIDBPF));
                break;
            case AnalyticType.bgm:
            case AnalyticType.sfx:
                UIDSFX_BGM uidsb = (UIDSFX_BGM)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidsb));
                break;
            case AnalyticType.summon_royal:
                UIDSummonRoyal uidsr = (UIDSummonRoyal)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidsr));
                break;
            case AnalyticType.summon_common:
                UIDSummonCommon uidsc = (UIDSummonCommon)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidsc));
                break;
			case AnalyticType.pvp_open:
				// pvp_open, pvp_refresh, pvp_extra_entry and pvp_formation all send the same
				// current-formation snapshot and differ only in event name.
				UIDPVP uidpvp = GenerateUserIdPVP();
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidpvp));
				break;
			case AnalyticType.pvp_win:
			case AnalyticType.pvp_lose:
            case AnalyticType.pvp_start:
				// Requires a boxed long; passing an int literal such as 5 throws on unboxing.
				long battleId = (long)parameter;
				
				UIDPVPBattleTicket uidPVPBattleTicket = GenerateUIDPVPBattleTicket(battleId);
				
				ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidPVPBattleTicket));

				break;
			case AnalyticType.pvp_refresh:
				UIDPVP uidpvp1 = GenerateUserIdPVP();
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidpvp1));
				break;
			case AnalyticType.pvp_extra_entry:
				UIDPVP uidpvp2 = GenerateUserIdPVP();
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidpvp2));
				break;
			case AnalyticType.pvp_formation:
				UIDPVP uidpvp3 = GenerateUserIdPVP();
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidpvp3));
				break;
			case AnalyticType.pvp_replay:
				// Unlike the battle cases above, the replay id must be a boxed int.
				int replayBattleId = (int)parameter;
               
                UIDPVPReplay uidpvpr = new UIDPVPReplay();
                uidpvpr.battle_id = replayBattleId;

                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidpvpr));
				break;

            case AnalyticType.skill_upgrade:
                UIDSkillUpgrade uidskillupgrade = (UIDSkillUpgrade)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidskillupgrade));
                break;
            case AnalyticType.skill_shuffle:
                UIDSkillShuffle uidskillshuffle = (UIDSkillShuffle)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidskillshuffle));
                break;
            case AnalyticType.skill_lock:
                UIDSkillLock uidskilllock = (UIDSkillLock)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidskilllock));
                break;

            case AnalyticType.iap_diamonds:
            case AnalyticType.iap_packs:
                UIDSKU uidiapt_diamonds = (UIDSKU)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidiapt_diamonds));
                break;
            case AnalyticType.will_watch_ads:
            case AnalyticType.after_watch_ads:
                UIDRewarded uidRewarded = (UIDRewarded)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidRewarded));
                break;

            case AnalyticType.not_enough_stamina:
                UIDStaminaShop uidStaminaShop = (UIDStaminaShop)parameter;
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(uidStaminaShop));
                break;
            case AnalyticType.help:
                string helpStr = (string)parameter;
                // help and lang wrap a raw string in UIDVal, which adds the current user's uid.
                UIDVal _helpStr = new UIDVal(helpStr);
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(_helpStr));
                break;
            case AnalyticType.lang:
                string lang = (string)parameter;
                UIDVal _lang = new UIDVal(lang);
                ThirdParty.Instance.SendEvent(type.ToString(), JsonUtility.ToJson(_lang));
                break;
            // Any type not listed sends nothing.
            default:
                return;
        }
    }

    /// <summary>
    /// Looks up the monster whose box key is the user's Monster1 and records its MonsterId; only
    /// monster1 is filled.
    /// </summary>
    UIDMonsterFormation GetMonsterFormation()
    {
        MonsterBox mb = SessionManager.CurrentSession.GetMonsterBox();
        UserModel um = SessionManager.CurrentSession.GetUserModel();
        UIDMonsterFormation ret = new UIDMonsterFormation();
        ret.uid = um.UserID;
        ret.monster1 = mb.Get(um.Monster1).MonsterId;
        return ret;
    }

	UIDPVP GenerateUserIdPVP()
	{
		UIDPVP ret = new UIDPVP();
		// The formation array needs at least three entries, or the indexing below throws
		// IndexOutOfRangeException.
		MonsterModel[] monsterModels = SessionManager.CurrentSession.GetMonsterModelFormation();
		ret.uid = SessionManager.CurrentSession.GetUserModel().UserID;
		ret.monster1 = monsterModels[0].MonsterName;
		ret.monster2 = monsterModels[1].MonsterName;
		ret.monster3 = monsterModels[2].MonsterName;
		ret.rankmonster1 = monsterModels[0].MonsterGrade;
		ret.rankmonster2 = monsterModels[1].MonsterGrade;
		ret.rankmonster3 = monsterModels[2].MonsterGrade;

		int ratingPoints = SessionManager.CurrentSession.GetUserModel().PVPPoint;

		ret.rating = ratingPoints;
		// The tier title is derived from the same PVPPoint value that is sent as the rating.
		ret.tier = RatingPoint.GetTitle(ratingPoints);
		return ret;
	}
	
	/// <summary>
	/// Pairs the given battle id with the ticket count stored before the battle.
	/// </summary>
	UIDPVPBattleTicket GenerateUIDPVPBattleTicket(long battleId)
	{
        UIDPVPBattleTicket item = new UIDPVPBattleTicket()
        {
            battle_id = battleId,
            pvp_ticket = pvpTicketBeforeBattle
        };
		return item;
	}
}

/// <summary>
/// JsonUtility serializes the public fields, so these field names become the JSON keys.
/// </summary>
[System.Serializable]
public class UIDMonsterFormation
{
    public string uid;
    public string monster1;
    public string monster2;
    public string monster3;
}

[System.Serializable]
public class UIDCheckTutorial
{
    public string uid;
    public string checkpoint_tutorial;
}

[System.Serializable]
public class UIDStamina
{
    public string uid;
    public long battleId;
    public int stamina;
    /// <summary>
    /// Reading the session here means constructing one fails without an active session and user
    /// model.
    /// </summary>
    public UIDStamina()
    {
        this.uid = SessionManager.CurrentSession.GetUserModel().UserID;
    }
}

[System.Serializable]
public class UIDSFX_BGM
{
    public string uid;
    public string vol;
}
[System.Serializable]
public class UIDSummonRoyal
{
    public string uid;
    public int quantity;
    public int diamond;
    public int ticket;
    public int item;
    public int monster;
}

[System.Serializable]
public class UIDSummonCommon
{
    public string uid;
    public int quantity;
    public int coin;
    public int item;
    public int monster;
}

[System.Serializable]
public class UIDPVP
{
    public string uid;
    public string monster1;
    public string monster2;
    public string monster3;
	public int rankmonster1;
    public int rankmonster2;
    public int rankmonster3;
	public string tier;
	public int rating;
}

[System.Serializable]
public class UIDPVPReplay
{
    public string uid;
    public int battle_id;

    public UIDPVPReplay()
    {
        // If UserID is null or empty, uid is left null.
        if (!string.IsNullOrEmpty(SessionManager.CurrentSession.GetUserModel().UserID))
        {
            uid = SessionManager.CurrentSession.GetUserModel().UserID;
        }
    }
}

[System.Serializable]
public class UIDVal
{
    public string uid;
    public string value;

    /// <summary>
    /// No parameterless constructor is needed, because JsonUtility.ToJson only reads fields.
    /// </summary>
    public UIDVal(string value)
    {
        this.uid = SessionManager.CurrentSession.GetUserModel().UserID;
        this.value = value;
    }
}
