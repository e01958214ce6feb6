/*
 * Inbox message built from serialized data. Title, body and resources fall back to the InboxType
 * entry at s - 1 when their own field is null. The r field holds "itemId;quantity" and is split
 * into ItemId and ItemQuantity on first read. Times d and e are Unix seconds; Date and DateText
 * scale d to milliseconds, and ExpireDate shows e as a date, hours or minutes, measured against
 * GameData.GameTime divided by 1000.
 */
using System;
using UnityEngine;

[Serializable]
public class InboxModel : WithId
{
    #region DataPiece
    [SerializeField]
    private string b;
    [SerializeField]
    private long d;
    [SerializeField]
    private long e;

    [SerializeField]
    private string t;
    [SerializeField]
    private string r;


    [SerializeField]
    private int o;
    [SerializeField]
    private int s;

    [SerializeField]
    private string i;
    #endregion

    #region Cognitive
    private string itemQ;
    private string itemI;
    #endregion

    public InboxModel()
    {
    }

    #region Getter
    public string Title
    {
        get {
            if (t != null)
            {
                return t;
            }

            // Type numbers are one-based here, so s = 1 reads entry 0.
            return GameData.Instance.InboxType.Get(s - 1).Title;
        }
    }

    public string Message
    {
        get {
            if (b != null)
            {
                return b;
            }

            return GameData.Instance.InboxType.Get(s - 1).Body;
        }
    }

	public string Resources
	{
		get {
			if (i != null)
			{
				return i;
			}
			
			return GameData.Instance.InboxType.Get(s - 1).Resource;
		}
	}

    public string ItemId
    {
        get {
            // Null means not yet parsed; DeserializeItem sets both item fields together, so
            // whichever getter runs first parses once for both.
            if (itemI == null)
            {
                DeserializeItem();
            }

            return itemI;
        }
    }

    public string ItemQuantity
    {
        get {
            if (itemQ == null)
            {
                DeserializeItem();
            }
            return itemQ;
        }
    }

    public void Read()
    {
        // Only changes this object's flag; 1 is the value IsRead tests for.
        o = 1;
    }

    public bool IsRead
    {
        get {
            return o == 1;
        }
    }

    public int InboxType
    {
        get {
            return s;
        }
    }
    #endregion

    public long Date
    {
        get {
            // Scales seconds to milliseconds: d = 60 gives 60000.
            return (long)d * 1000L;
        }
    }

    #region Deserialize
    private void DeserializeItem()
    {
        string source = r;
        // Both fields are set to empty first. A null r makes Split throw, and text without ';'
        // throws on split[1] after itemI is set. Either way the fields are no longer null, so
        // later reads return them without parsing again.
        this.itemI = string.Empty;
        this.itemQ = string.Empty;

        var split = source.Split(';');
        this.itemI = split[0];
        this.itemQ = split[1];
    }
	#endregion

    public string DateText
    {
        get {
            // The UTC Unix epoch plus d seconds, given as milliseconds, is the send time, shown as
            // a short date in local time and the current culture.
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime start2 = start.AddMilliseconds((double)d * 1000.0);

            var s = start2.ToLocalTime().ToShortDateString();

            return s;
        }
    }

    public string ExpireDate
    {
        get {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime start2 = start.AddSeconds((double)e);

            var deadline = this.ExpirationDeadline;

            var result = "";

            // Zero e means no expiry and takes precedence over every deadline case.
            if (this.e == 0)
            {
                result = "No expire";
                return result;
            }

            // More than a day left shows the UTC date as day-month-year, without zero padding.
            if (deadline > 86400)
            {
                result = start2.Day.ToString() + "-" + start2.Month.ToString() + "-" + start2.Year;
                return result;
            }

            // Between one hour and one day, whole hours rounded down: 7200 seconds gives "2 h" and
            // 3601 gives "1 h".
            if (deadline <= 86400 && deadline > 3600)
            {
                result = ((int)deadline / 3600).ToString() + " h";
                return result;
            }
            else
            {
                // An hour or less shows whole minutes: 3600 gives "60 m", 59 gives "0 m", and a
                // negative deadline gives a negative count.
                result = ((int)deadline / 60).ToString() + " m";
            }

            return result;
        }
    }

    public long Expiration
    {
        get {
            return e;
        }
    }

    public long ExpirationDeadline
    {
        get {
            // Seconds left until expiry, negative once passed. Example: e = 5000 and GameTime =
            // 2000000 give 5000 - 2000 = 3000.
            return e - (GameData.GameTime / 1000);
        }
    }

    public int GetTotalItemReward()
    {
        return ItemId.Length;
    }
}
