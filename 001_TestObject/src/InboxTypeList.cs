/*
 * Inbox type collection whose index lookup replaces a missing entry with a placeholder.
 */
using System;

/// <summary>
/// Inbox type list.
/// </summary>
[Serializable]
public class InboxTypeList : WithDictionary<InboxType>
{
    /// <summary>
    /// When base.Get gives null, a new entry with Title "Title" and Body "Body" is returned, so
    /// this never returns null.
    /// </summary>
    public override InboxType Get(int i)
    {
        var request = base.Get(i);
        if (request != null)
        {
            return request;
        }

        return new InboxType()
        {
            Body = "Body"
            , Title = "Title"
        };
    }
}
