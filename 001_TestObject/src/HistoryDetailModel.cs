/*
 * Holds one battle's details as three Base64 strings of UTF-8 JSON. DeserializeData decodes them
 * into a battle log list and two teams, and the properties stay null until it runs unless set
 * directly. FlipActorTarget swaps the two teams and then asks the log list to flip as well.
 */
using System;
using System.Text;
using UnityEngine;

[Serializable]
public class HistoryDetailModel
{
	[SerializeField]
	private string q;

	[SerializeField]
	private string w;

	[SerializeField]
	private string e;

	private BattleModelList bl;
	private MatchModel m1;
	private MatchModel m2;

	public HistoryDetailModel()
	{
	}

	public void DeserializeData()
	{
		// Bad Base64 makes Convert.FromBase64String throw before any assignment below, so earlier
		// results stay in place.
		var str1 = Encoding.UTF8.GetString(Convert.FromBase64String(q));
		var str2 = Encoding.UTF8.GetString(Convert.FromBase64String(w));
		var str3 = Encoding.UTF8.GetString(Convert.FromBase64String(e));
		bl = JsonUtility.FromJson<BattleModelList>(str1);
		m1 = JsonUtility.FromJson<MatchModel>(str2);
		m2 = JsonUtility.FromJson<MatchModel>(str3);
	}

	public BattleModelList BattleLogs
	{
		get {
			return bl;
		}
		set {
			bl = value;
		}
	}

	public MatchModel ActorTeam
	{
		get {
			return m1;
		}
		set {
			m1 = value;
		}
	}

	public MatchModel TargetTeam
	{
		get {
			return m2;
		}
		set {
			m2 = value;
		}
	}

	public void FlipActorTarget()
	{
		// Swaps through temp by building new MatchModel instances from each team. Both teams and
		// BattleLogs must be set, or the calls here fail.
		var temp = new MatchModel(ActorTeam);
		ActorTeam = new MatchModel(TargetTeam);
		TargetTeam = new MatchModel(temp);

		BattleLogs.FlipActorTarget();
	}
}
