using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// Tournament popups opened by broadcast messages. A message whose title is one of AllKeys opens
/// the popup of that key; the boss name of the message (NameBosses, newest last) goes on it.
/// </summary>
public class TournamentHolder : MonoBehaviour
{
    public static TournamentHolder instance;
    public static bool isActive;
    public static List<int> AllKeys = new List<int>();
    public static List<string> NameBosses = new List<string>();

    // keys[i] opens popups[i].
    [SerializeField]
    private int[] keys = new int[0];
    [SerializeField]
    private GameObject[] popups = new GameObject[0];

    private void Awake()
    {
        instance = this;
        AllKeys.Clear();
        AllKeys.AddRange(keys);
    }

    public static void ShowPopup(int key)
    {
        int index = AllKeys.IndexOf(key);
        if (instance == null || index < 0)
        {
            return;
        }
        GameObject popup = instance.popups[index];
        TextMeshProUGUI bossName = popup.GetComponentInChildren<TextMeshProUGUI>();
        if (bossName != null && NameBosses.Count > 0)
        {
            bossName.text = NameBosses[NameBosses.Count - 1];
        }
        popup.SetActive(true);
        isActive = true;
    }

    public void Close()
    {
        for (int i = 0; i < popups.Length; i++)
        {
            popups[i].SetActive(false);
        }
        NameBosses.Clear();
        isActive = false;
    }
}
