using UnityEngine;

/// <summary>
/// A single tutorial step: where the dialogue box, button and pointer go, the character expression,
/// and the tutorial event to run.
/// </summary>
[System.Serializable]
public class DialogueElement
{
    [SerializeField]
    //element index
    public int id;
    [SerializeField]
    //edge of the box UI
    public Vector2 boxSize;
    [SerializeField]
    //Where to put the box UI
    public Vector2 boxPosition;
    [SerializeField]
    //Rotation of the box UI
    public Vector2 boxRotation;
    [SerializeField]
    //Where to put the button UI
    public  Vector2 buttonPosition;
    [SerializeField]
    //the character's expression
    public int expression;
    [SerializeField]
    //Whether to use pointer
    public bool isPointerUp;
    [SerializeField]
    //Pointer animation to play (rotation, zoom in-out)
    public string pointerAnimation;
    [SerializeField]
    //Where to put pointer
    public Vector2 pointerPosition;
    [SerializeField]
    //what task to do at this element
    public TutorialEvent taskToDo;
}

[System.Serializable]
public class DialogueElements
{
    [SerializeField]
    public DialogueElement[] elements;

    /// <summary>
    /// index is the number of steps. Every slot starts null until it is filled.
    /// </summary>
    public DialogueElements(int index)
    {
        elements = new DialogueElement[index];
    }
    public DialogueElement this[int i]
    {
        get
        {
            return elements[i];
        }
    }

}
