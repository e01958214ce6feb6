/*
 * User profile deserialized from short fields, with helpers for two packed strings. p holds the
 * three team monster indexes as "aXbXc": LoadMonstersIndex parses it into monster1-3 and
 * MonstersIndex writes them back. s holds stage progress as comma-separated stages, each with
 * semicolon-separated per-difficulty values. SerializeUnlock parses s into unl, and every unlock
 * or finish query and UpdateUnlock need that done first, because unl starts null. Areas are blocks
 * of ten stages, and columns 0, 1 and 2 are the difficulty values.
 */
using System;
using UnityEngine;

[Serializable]
public class UserModel
{
    [SerializeField] protected string i;
    [SerializeField] string b;
    [SerializeField] protected string n;
    [SerializeField] protected string p;
    [SerializeField] protected string w;
    [SerializeField] protected string l;
    [SerializeField] protected string s;
    [SerializeField] protected int q;
    [SerializeField] protected int u;
    [SerializeField] protected int e;
    [SerializeField] protected bool z;
    [SerializeField] int x;
    [SerializeField] int a;
    [SerializeField] int t;
    int[][] unl=null;
    /// <summary>
    /// -1 marks a slot that LoadMonstersIndex has not filled from p.
    /// </summary>
    int monster1 = -1;
    int monster2 = -1;
    int monster3 = -1;

    public void LoadMonstersIndex() {
        if (p != null)
        {
            // e.g. "4X7X12" gives 4, 7 and 12; fewer than three parts or a non-numeric part
            // throws.
            string[] splitedArray = p.Split('X');
            monster1 = System.Int32.Parse(splitedArray[0]);
            monster2 = System.Int32.Parse(splitedArray[1]);
            monster3 = System.Int32.Parse(splitedArray[2]);
        }
    }
    public string MonstersIndex() {
        // Writes the rebuilt string back into p, so a later LoadMonstersIndex reads the current
        // indexes.
        p = monster1 + "X" + monster2 + "X" + monster3;
        return p;
    }

    public string UserID { get { return i; } set { i = value; } }
    public string UserName { get { return n; } set { n = value; } }
    public int LoginStreak { get { return q; } }
    public bool FirstLoginOfTheDay {  get { return z; } }
    /// <summary>
    /// Win and Lose are stored as strings, so reading throws if the stored text is null or not a
    /// number.
    /// </summary>
    public int Win { get { return int.Parse(w); } set { w = value.ToString(); } }
    public int Lose { get { return int.Parse(l); ; } set { l = value.ToString(); } }

    public int Monster1 { get { return monster1; } set { monster1 = value; } }
    public int Monster2 { get { return monster2; } set { monster2 = value; } }
    public int Monster3 { get { return monster3; } set { monster3 = value; } } 

    
    public int TutorialState { get { return a; } set { a = value; } }
    public int DelayTime { get { return t; } }

    public string FacebookId;
    public string GoogleId;

    public void UpdateUnlock(int index, int difficulty, int value)
    {
        unl[index][difficulty] = value;
    }

    public void SerializeUnlock()
    {
        // Parses only once, so later changes to s are ignored, and UpdateUnlock edits unl without
        // updating s.
        if (unl == null)
        {
            // e.g. s "1;0;0,1;1;0" gives unl[0] = {1,0,0} and unl[1] = {1,1,0}.
            string[] allStages = this.s.Split(',');
            int length = allStages.Length;
            this.unl = new int[length][];
            for (int i = 0; i < length; i++)
            {
                string[] col = allStages[i].Split(';');
                int length2 = col.Length;
                this.unl[i] = new int[length2];
                for (int j = 0; j < length2; j++)
                {
                    this.unl[i][j] = Convert.ToInt32(col[j]);
                }
            }
        }
    }

    public int[] Unlock(int stage)
    {

        return unl[stage];
    }

    public int TotalLevelCleared()
    {
        int cleared = 0;
        // Counts stages whose column 0 value is positive.
        foreach(int[] u in unl)
            if (u[0] > 0){
                cleared++;
            }
    
        return cleared;
    }

    public bool IsHardUnlocked(int areaId)
    {
        if (areaId < 1)
            return false;

        // Area n covers stage indexes 10(n-1) to 10n-1. For areaId 2 this needs column 1 of index
        // 9 (the previous area's last stage) and column 0 of index 19. For areaId 1 only column 0
        // of index 9 is checked.
        if (areaId > 1 && unl[10*(areaId - 1) - 1][1] <= 0)
        {
            return false;
        }
        else if (unl[10 * (areaId) - 1][0] <= 0){
            return false;
        }
        return true;
    }

    public bool IsEliteUnlocked(int areaId)
    {
        if (areaId < 1)
            return false;

        // Same pattern one column up: column 2 of the previous area's last stage, then column 1 of
        // this area's last stage.
        if (areaId > 1 && unl[10 * (areaId - 1) - 1][2] <= 0)
        {
            return false;
        }
        else if (unl[10 * (areaId) - 1][1] <= 0)
        {
            return false;
        }

        return true;
    }

    public bool IsEliteFinished(int areaId)
    {
        // An areaId below 1 counts as finished here, while the unlock checks return false for it.
        if (areaId < 1)
            return true;

        // e.g. areaId 3 checks indexes 20 to 29, and every one needs a positive column 2.
        for (int i = 10 * (areaId - 1); i < 10 * areaId; i++)
        {
            if (unl[i][2] <= 0)
                return false;
        }
        return true;
    }

    public bool IsHardFinished(int areaId)
    {
        if (areaId < 1)
            return true;

        for (int i = 10 * (areaId - 1); i < 10 * areaId; i++)
        {
            if (unl[i][1]<=0)
                return false;
        }
        return true;
    }

    public bool IsEasyFinished(int areaId)
    {
        if (areaId < 1)
            return true;

        for (int i = 10 * (areaId - 1); i < 10 * areaId; i++)
        {
            if (unl[i][0]<=0)
                return false;
        }
        return true;
    }


    public bool IsStageUnlocked(int stageId, int difficulty)
    {
        // stageId is 1-based, so stage 1 reads unl[0].
        stageId--;
        return unl[stageId][difficulty] > 0;
    }

    public bool IsStageUnlocked(int stageId)
    {
        return IsStageUnlocked(stageId, 0);
    }

    public int Stamina { get { return e; } set { e = value; } }
    public int MonthlyPackDayRemaining { get { return x; } }
    public int PVPPoint { get { return u; } set { u = value; } }
    public string Avatar { get { return b; } set { b = value; } }

    public void SetToTheNextDay()
    {
        // The streak cycles from 0 to 27: 26 becomes 27 and 27 becomes 0. x drops by one on every
        // call with no lower bound.
        if (q >= 27)
            q = 0;
        else
            q++;
        x--;
    }
}
