/*
 * Static, globally shared game settings; only the ad restart count has a default, while the others
 * start as null and 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMatrix
{
    public static int restart_times_to_show_ads = 2;

    public static List<int> iap_coin_reward;
    public static int initial_coin;
}
