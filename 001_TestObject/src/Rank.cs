/*
 * Rank letters from C to S. The constants are one-based, so RANK[RANK_S - 1] is "S".
 */
using UnityEngine;

public class Rank {
    public static string[] RANK = new string[] { "C", "B", "A", "S" };
    public const int RANK_C = 1;
    public const int RANK_B = 2;
    public const int RANK_A = 3;
    public const int RANK_S = 4;
}
