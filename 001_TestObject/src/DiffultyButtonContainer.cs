/*
 * Serializable holder that groups the inspector-set images, sprites, texts and buttons of a
 * difficulty selector with its current index, open flag and animation.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DiffultyButtonContainer
{
    public Image[] difficultyButtonImages;
    public Sprite[] difficultyButtonSprites;
    public TextMeshProUGUI[] difficultyButtonText;
    public DifficultyButton[] buttons;
    public int currentIndex;
    public bool isOpened;
    public LeantweenEditor animDifficulty;
}
