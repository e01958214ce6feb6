/*
 * Highlights the evolution tree lines linked to a clicked TreeEvolutionSlot and keeps at most one
 * slot active. SetupLine first resets the three line groups. It then either deselects the slot if
 * it was already current, clears the selection if the slot lists no indexes, or marks the slot
 * active and starts one coroutine per index. Each coroutine chooses the enabled sprite from the
 * number before the first underscore in the target image's name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class TreeEvolutionManager : MonoBehaviour
{
    public static TreeEvolutionManager instance;
    [SerializeField] private Sprite[] enableLines;
    [SerializeField] private Sprite[] disableLines;

    [SerializeField] private Image[] lines;
    [SerializeField] private Image[] topLines;
    [SerializeField] private Image[] circleLines;
    [SerializeField] private Image[] sideLines;

    [SerializeField] private TreeEvolutionSlot currentSlot;

    private void Awake()
    {
        instance = this;
    }
    private void OnEnable()
    {
        DisableAllLines();
    }
    private void OnDisable()
    {
        currentSlot = null;
        DisableAllLines();
    }
    public void SetupLine(TreeEvolutionSlot slot)
    {
        DisableAllLines();
        if (currentSlot != null && currentSlot == slot)
        {
            currentSlot.isActive = false;
            currentSlot = null;
            return;
        }
        if (slot.indexs.Length <= 0)
        {
            currentSlot = null;
            return;
        }
        currentSlot = slot;
        Setup(slot);
    }

    private void Setup(TreeEvolutionSlot slot)
    {
        slot.isActive = true;
        int length = slot.indexs.Length;
        for (int i = 0; i < length; ++i)
        {
            StartCoroutine(SetUp(slot.indexs[i]));
            
        }
    }

    IEnumerator SetUp(int index)
    {
        yield return new WaitForEndOfFrame();
        // For example, a line named "2_top" gets enableLines[2]; a name without a leading number
        // makes int.Parse throw.
        int spriteIndex = int.Parse(lines[index].name.Split('_')[0]);
        yield return new WaitForEndOfFrame();
        lines[index].sprite = enableLines[spriteIndex];
    }

    public void Reset()
    {
        if (currentSlot != null)
        {
            currentSlot.isActive = false;
            currentSlot = null;
            DisableAllLines();
        }
    }
    public void DisableAllLines()
    {
        // Only these three groups are reset; an entry of lines goes back to its disabled look only
        // if it also belongs to one of them.
        foreach (Image line in topLines)
        {
            line.sprite = disableLines[0];
        }
        foreach (Image line in circleLines)
        {
            line.sprite = disableLines[1];
        }
        foreach (Image line in sideLines)
        {
            line.sprite = disableLines[2];
        }
    }
}
