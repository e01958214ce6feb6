/*
 * Static string names for each element, NEUTRAL through WIND; as plain static fields they can be
 * reassigned at run time.
 */
using UnityEngine;

public class Element {
    public static string NEUTRAL = "NEUTRAL";
    public static string EARTH = "EARTH";
    public static string FIRE = "FIRE";
    public static string METAL = "METAL";
    public static string PLANT = "PLANT";
    public static string WATER = "WATER";
    public static string WIND = "WIND";
}
