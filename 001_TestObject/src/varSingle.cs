using System;

/// <summary>
/// Root of the Monsters file as the JSONinitializer tool reads it: every monster row under "l".
/// </summary>
[Serializable]
public class varSingle
{
    public varStruct[] l = new varStruct[0];

    /// <summary>
    /// Takes the given rows as this file's rows.
    /// </summary>
    public void GetVariable(varStruct[] list)
    {
        l = list;
    }
}
