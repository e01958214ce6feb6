/*
 * Watches battle damage turn by turn once a game is running, comparing each new turn's recorded
 * damage with twice the active combatant's stored hit value, for the enemy side and the player
 * side. Start launches trigger, which waits 2 seconds and then polls every frame until
 * StartGame.Game and BattleMaster's onHistory both hold. It then runs StartMonitor, which waits 5
 * seconds and follows TurnManager.instance.cnt. The start flag is shared by the two coroutines:
 * StartMonitor refreshes it from StartGame.Game each frame, and once it turns false, trigger runs
 * again so monitoring resumes with the next game.
 */
using System.Collections;
using UnityEngine;

public class BalancingMonitor : MonoBehaviour
{
    bool start = false;
    void Start()
    {
        Starting();
    }

    void Starting()
    {
        StartCoroutine(trigger());
    }

    IEnumerator trigger()
    {
        yield return new WaitForSeconds(2f);
        do
        {
            if (StartGame.Game && BattleMaster.GetMaster().onHistory())
            {
                start = StartGame.Game;
                yield return StartCoroutine(StartMonitor());
            }
            yield return null;

        } while (!start);
    }

    IEnumerator StartMonitor()
    {
        yield return new WaitForSeconds(5f);

        int cntVal = 0;
        while (start)
        {
            int cntA = TurnManager.instance.cnt;
            int limit = BattleMaster.GetMaster().damageE.Length;
            // cntVal holds the last turn handled, so each turn is handled once, and only while cnt
            // is still a valid index into damageE; e.g. cntVal 2, cnt 3 and 10 entries handles
            // turn 3, then sets cntVal to 3.
            if (cntVal < cntA && cntA < limit)
            {
                int val;
                if (BattleMaster.GetMaster().damageE[TurnManager.instance.cnt] > 0)
                {
                    val = BattleMaster.GetMaster().tempHitEnemy[BattleMaster.GetMaster().eActive];
                    int actualVal = BattleMaster.GetMaster().damageE[TurnManager.instance.cnt];
                    // The threshold is double the stored hit value, e.g. hit 15 gives 30, so a
                    // recorded damage of 30 or more meets it.
                    int limitVal = val * 2;
                    int criticalVal = BattleMaster.GetMaster().tempCritEnemy[BattleMaster.GetMaster().eActive];
                    if (actualVal >= limitVal)
                    {
                    }
                }

                if (BattleMaster.GetMaster().damageP[TurnManager.instance.cnt] > 0)
                {
                    val = BattleMaster.GetMaster().tempHitPlayer[BattleMaster.GetMaster().active];
                    int actualVal = BattleMaster.GetMaster().damageP[TurnManager.instance.cnt];
                    int limitVal = val * 2;
                    int criticalVal = BattleMaster.GetMaster().tempCritPlayer[BattleMaster.GetMaster().active];
                    if (actualVal >= limitVal)
                    {
                    }
                }


                cntVal = cntA;
            }
            start = StartGame.Game;
            yield return null;
        }

        if (!start)
        {
            // trigger is started from inside StartMonitor, so each finished game nests one more
            // coroutine under the first one.
            yield return StartCoroutine(trigger());
        }
    }
}
