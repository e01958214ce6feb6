/*
 * Groups sprite references: static lists shared program-wide, plus per-value sprite and
 * sprite-array fields, all null until assigned.
 */
using System.Collections.Generic;
using UnityEngine;

public struct SpriteData
{
	/// <summary>
	/// Static, so every SpriteData value shares this one list.
	/// </summary>
	public static List<Sprite> AllSprite;

	public static List<string> AllSpriteNames;
	public static List<Sprite> AllPngSprite;
	public static List<string> AllPngSpriteNames;

	public Sprite bg3Blur;

    /// <summary>
    /// Copying this struct copies array references, so copies share the same arrays.
    /// </summary>
    public Sprite[] spriteTP3;
    public Sprite[] spriteTP4;
    public Sprite[] spriteTP5;
    public Sprite[] spriteTP6;
    public Sprite[] spriteTP9;

    public Sprite[] spriteTj2;
    public Sprite[] spriteTj4;
    public Sprite[] spriteTj5;
    public Sprite[] spriteTj6;
    public Sprite[] spriteTj17;
    public Sprite[] spriteTj19;

    public Sprite[] spriteTj3;
    public Sprite[] spriteTj13;
    public Sprite[] spriteTj9;
}
