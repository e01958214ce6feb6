/*
 * A button that asks TreeEvolutionManager to highlight the lines listed in indexs. Reset puts back
 * the array reference captured in Awake.
 */
using UnityEngine.UI;
using UnityEngine;

public class TreeEvolutionSlot : MonoBehaviour
{
    public int[] indexs;
    public bool isActive;
    int[] def;

    private void Awake()
    {
        def = indexs;
    }
    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(Setup);
    }
    public void Setup()
    {
        TreeEvolutionManager.instance.SetupLine(this);
    }

    public void Reset()
    {
        if (def == null)
        {
            // If Awake has not run yet, Reset captures the current array instead.
            Awake();
            return;
        }
        indexs = def;
    }
}
