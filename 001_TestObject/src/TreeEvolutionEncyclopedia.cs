/*
 * Switches the evolution tree's line, edge and circle images between two sprite states to show one
 * of five fixed highlight patterns. Set(n) calls the private method FormationN by name through
 * Invoke. Each pattern starts with Formation0, which puts every image back on its first sprite,
 * and then raises its own parts. Enabling the object shows pattern 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreeEvolutionEncyclopedia : MonoBehaviour
{
    public static TreeEvolutionEncyclopedia instance;
    [SerializeField] private Image[] lines;
    [SerializeField] private Image[] edges;
    [SerializeField] private Image circle;

    [SerializeField] private Sprite[] lineSprites;
    [SerializeField] private Sprite[] edgeSprites;
    [SerializeField] private Sprite[] circleSprites;
    private void Awake()
    {
        instance = this;
    }
    private void OnEnable()
    {
        Formation3();
    }
    public void Set(int index)
    {
        // Only 0 to 4 have matching methods; Invoke with zero delay runs the pattern through
        // Unity's scheduler instead of inside this call.
        string methodName = "Formation" + index;
        Invoke(methodName, 0f);
    }
    private void Formation0()
    {
        foreach (Image line in lines)
        {
            line.sprite = lineSprites[0];
        }
        foreach (Image edge in edges)
        {
            edge.sprite = edgeSprites[0];
        }
        circle.sprite = circleSprites[0];
    }

    private void Formation1()
    {
        Formation0();
        // Pattern 1 differs from the base only in the first line.
        lines[0].sprite = lineSprites[1];
    }

    private void Formation2()
    {
        Formation0();
        foreach (Image line in lines)
        {
            line.sprite = lineSprites[1];
        }
        circle.sprite = circleSprites[1];
        edges[0].sprite = edgeSprites[1];
    }

    private void Formation3()
    {
        Formation0();
        foreach (Image line in lines)
        {
            line.sprite = lineSprites[1];
        }
        circle.sprite = circleSprites[1];
        edges[1].sprite = edgeSprites[1];
    }
    private void Formation4()
    {
        Formation0();
        foreach (Image line in lines)
        {
            line.sprite = lineSprites[1];
        }
    }
}
