/*
 * Models a stage and its packed data. Rewards come from a text format, enemies from base64-encoded
 * JSON, and stamina from a comma list. DeserializeRewards drives all three in a fixed order and
 * fills Rewards, Amounts, Enemies and Stamina. IsUnlocked combines this stage's requirement with
 * unlock checks on a UserModel to decide whether the player can enter. EnemiesDifficultyWraper is
 * the JSON shape the enemy data is decoded into, with one monster list for each difficulty.
 */
using System;
using System.Text;
using UnityEngine;

[Serializable]
public class EnemiesDifficultyWraper
{
    public FightingMonsterModelList[] w;

    /// <summary>
    /// Builds one row for each entry of w, copying that entry's list l into an array; a null w
    /// throws.
    /// </summary>
    public FightingMonsterModel[][] GetModel()
    {
        int length = w.Length;
        FightingMonsterModel[][] ret = new FightingMonsterModel[length][];
        for (int i = 0; i < length; i++)
        {
            ret[i] = w[i].l.ToArray();

        }

        return ret;
    }

    /// <summary>
    /// Works the same way as GetModel, but fills each row with that entry's GetMonsterList result.
    /// </summary>
    public string[][] GetListId()
    {
        int length = w.Length;
        string[][] ret = new string[length][];
        for (int i = 0; i < length; i++)
        {
            ret[i] = w[i].GetMonsterList();

        }

        return ret;
    }
}

[Serializable]
public class StageModel : WithId
{
    [SerializeField]
    private int i;
    [SerializeField]
    private int a;
    [SerializeField]
    private string r;
    [SerializeField]
    private string e;
    [SerializeField]
    private string t;
    [SerializeField]
    private int q;
    [SerializeField]
    private int s;
    [SerializeField]
    private string x;

    public string[][] StarRewards;
    public string[][] Rewards;
    public string[][] RandomRewards;
    public int[][] Amounts;
    /// <summary>
    /// Stays null until DeserializeStamina fills it.
    /// </summary>
    public int[] Stamina;
    private string[] exp;

    public EnemiesDifficultyWraper Enemies;

    public int StageId
    {
        get
        {
            return i;
        }
    }

    public int AreaId
    {
        get
        {
            return a;
        }
    }

    public override string GetId()
    {
        return i.ToString();
    }

    public int Requirement
    {
        get
        {
            return q;
        }
    }

    /// <summary>
    /// Runs only once per instance, because a non-null Stamina skips the parse; "5,10,15" gives [5,
    /// 10, 15], and a part that is not a number throws.
    /// </summary>
    public void DeserializeStamina()
    {
        if (Stamina == null)
        {
            var spl = t.Split(',');
            int length = spl.Length;

            Stamina = new int[spl.Length];

            for (int i = 0; i < length; i++)
            {
                Stamina[i] = System.Convert.ToInt32(spl[i]);
            }
        }
    }

    public void DeserializeEnemies()
    {
        // Spaces are left out of the count because Convert.FromBase64String skips whitespace. A
        // remaining length of 10 gives extra = 2, so "==" is appended and the total becomes a
        // multiple of 4.
        var extra = (e.Replace(" ", "").Length % 4);
        if (extra > 0)
        {
            // The padding is written back into e, so a second call sees a length already divisible
            // by 4 and adds nothing.
            e += new string('=', 4 - extra);
        }
        var converted = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(e));
        Enemies = JsonUtility.FromJson<EnemiesDifficultyWraper>(converted);
    }

    /// <summary>
    /// Rewards runs first because it also allocates and fills Amounts; enemies and stamina follow.
    /// </summary>
    public void DeserializeRewards()
    {
        Rewards = DeserializeRewardsText(r);
        DeserializeEnemies();
        DeserializeStamina();
    }

    private string[][] DeserializeRandomRewardsText(string text)
    {
        var spl = text.Split(',');
        int count = spl.Length;
        string[][] rewards = new string[count][];

        for (int i = 0; i < count; i++)
        {
            rewards[i] = DeserializeRandomRewards(spl[i]);
        }

        return rewards;
    }

    /// <summary>
    /// Format: ',' separates groups and ';' separates rewards within a group, each reward written
    /// as id:amount. For example "a:1;b:2,c:5" gives Rewards [[a, b], [c]] and Amounts [[1, 2],
    /// [5]].
    /// </summary>
    private string[][] DeserializeRewardsText(string text)
    {
        var spl = text.Split(',');
        int count = spl.Length;
        string[][] rewards = new string[count][];
        // Amounts must be allocated here, before the loop, because each DeserializeRewards call
        // writes into its own slot.
        Amounts = new int[count][];

        for (int i = 0; i < count; i++)
        {
            rewards[i] = DeserializeRewards(spl[i], i);
        }

        return rewards;
    }

    /// <summary>
    /// Splits one group on ';' into a new array of raw entries, with no amount parsing.
    /// </summary>
    private string[] DeserializeRandomRewards(string difficult)
    {
        string[] rewards = difficult.Split(';');
        int count = rewards.Length;
        string[] data = new string[count];

        for (int i = 0; i < rewards.Length; i++)
        {
            data[i] = rewards[i];
        }

        return data;
    }

    private string[] DeserializeRewards(string difficult, int index)
    {
        string[] rewards = difficult.Split(';');
        int count = rewards.Length;
        string[] data = new string[count];

        Amounts[index] = new int[count];

        for (int i = 0; i < rewards.Length; i++)
        {
            var spl = rewards[i].Split(':');
            data[i] = spl[0];
            // A reward with no ':' throws IndexOutOfRangeException, and a non-numeric amount
            // throws from Convert.ToInt32.
            Amounts[index][i] = Convert.ToInt32(spl[1]);
        }
        return data;
    }

    public string[] Exp
    {
        get
        {
            // Split on ',' once and cached, as the other lazy parsers do.
            if (exp == null)
                exp = x.Split(',');

            return exp;
        }
    }

    public bool IsUnlocked(UserModel userModel, int difficulty, int areaId)
    {
        // A Requirement of zero means no prerequisite stage is checked, so only the area checks
        // below apply.
        if (Requirement == default(int))
        {
            switch (difficulty)
            {
                // Difficulty 2 calls IsEliteUnlocked and 1 calls IsHardUnlocked; 0 and any other
                // value count as open.
                case 2:
                    return userModel.IsEliteUnlocked(areaId);
                case 1:
                   return userModel.IsHardUnlocked(areaId);
                case 0:
                default:
                    return true;
            }
        }
        else
        {
            switch (difficulty)
            {
                case 2:
                    // With a requirement, that stage must be unlocked at the same difficulty. For
                    // example, Requirement 5 with difficulty 1 needs IsStageUnlocked(5, 1) and
                    // IsHardUnlocked(areaId) both to be true.
                    return userModel.IsStageUnlocked(Requirement, difficulty) && userModel.IsEliteUnlocked(areaId);
                case 1:
                    return userModel.IsStageUnlocked(Requirement, difficulty) && userModel.IsHardUnlocked(areaId);
                case 0:
                default:
                    return userModel.IsStageUnlocked(Requirement, difficulty);
            }
        }
    }

    public int EnterLimit
    {
        get
        {
            return s;
        }
    }
}
