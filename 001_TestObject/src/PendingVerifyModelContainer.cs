using System;
using System.Collections.Generic;

/// <summary>
/// Root object under which purchases still waiting for server verification are saved, since
/// JsonUtility cannot write a bare list.
/// </summary>
[Serializable]
public class PendingVerifyModelContainer
{
    public List<VerifyIAPModel> models;

    public PendingVerifyModelContainer(List<VerifyIAPModel> models)
    {
        this.models = models;
    }
}
