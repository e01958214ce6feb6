/*
 * Holds one shared StartGame reference that any code can read or replace; SetMaster returns what
 * it stored.
 */
using UnityEngine;

public static class BattleMaster
{
    static StartGame Master;
    public static StartGame GetMaster()
    {
        return Master;
    }
    public static StartGame SetMaster(StartGame Original)
    {
        if (Master != null)
        {
            Master = null;
        }
        return Master = Original;
    }
}
