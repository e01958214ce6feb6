/*
 * Declares a component whose only method, Start, is empty.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class WorldBossPlayerInfo : MonoBehaviour
{
    private void Start()
    {
    }
}
