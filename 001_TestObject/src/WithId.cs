using System;

/// <summary>
/// Base of every data-table row; GetId gives the key the row is found by in its WithDictionary.
/// </summary>
[Serializable]
public class WithId
{
    public virtual string GetId()
    {
        return string.Empty;
    }
}
