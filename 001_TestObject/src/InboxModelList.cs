/*
 * Inbox message collection addressed by list position rather than by id, with counts of all and
 * unread messages and a search for the message with the smallest remaining deadline.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class InboxModelList : WithDictionary<InboxModel>
{
    public override InboxModel Get(string i)
    {
        // The id text is parsed as a list index, so "2" returns the third message; non-numeric
        // text makes int.Parse throw.
        return List[int.Parse(i)];
    }

    public int GetTotalMessage()
    {
        return List.Count;
    }

    public int GetTotalUnreadMessage()
    {
        int total = 0;
        for (int i = 0; i < List.Count; i++)
        {
            if (!List[i].IsRead)
            {
                total++;
            }
        }
        return total;
    }

    public InboxModel GetTheMostExpiredMail()
    {
        if (List.Count == 0)
        {
            return null;
        }
        // Keeps the smallest ExpirationDeadline; the strict comparison means ties keep the earlier
        // message.
        InboxModel pivot = List[0];
        for (int i = 0; i < GetTotalMessage(); i++)
        {
            if (pivot.ExpirationDeadline > List[i].ExpirationDeadline)
            {
                pivot = List[i];
            }
        }
        return pivot;
    }
}
