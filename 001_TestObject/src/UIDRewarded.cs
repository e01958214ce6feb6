/// <summary>
/// Analytics payload of a rewarded ad: where it was watched from and, afterwards, the reward's
/// item name.
/// </summary>
[System.Serializable]
public class UIDRewarded
{
    public string watch_from;
    public string item_name;
}
