/*
 * Shows one difficulty of a battle event: title and progress text, claim button state, a finished
 * stamp and a pooled row of reward items. BattleEvent calls Setup with that difficulty's data, and
 * Setup reads BattleEvent's static title keys and dates. The claim button sends the stored
 * difficulty index back through BattleEvent.ClaimReward.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class BattleEventTab : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI titleText;
    [SerializeField]
    private TextMeshProUGUI timeText;
    [SerializeField]
    private Transform container;
    [SerializeField]
    private ButtonText2 claimButton;
    [SerializeField]
    private GameObject rewardItem;
    [SerializeField]
    private GameObject finishStamp;

    [SerializeField]
    private int currentProgress;
    [SerializeField]
    private int targetProgress;
    [SerializeField]
    private bool isFinished;

    [SerializeField]
    private InventoryItemModel[] items;
    [SerializeField]
    private int indexDifficulty;

    [SerializeField]
    private List<ItemTab> rewardsSpawned = new List<ItemTab>();

    void Start()
    {
        claimButton.onClick.AddListener(Claim);
    }

    public void Setup(InventoryItemModel[] _items, int _currentProgress, int _targetProgress, int index, BattleEventStatus status)
    {
        items = _items;
        indexDifficulty = index;
        currentProgress = _currentProgress;
        targetProgress = _targetProgress;
        // The button is usable only for CLAIMABLE and the stamp shows only for CLAIMED, so any
        // other status leaves both off.
        claimButton.MyInteractable = status == BattleEventStatus.CLAIMABLE;
        finishStamp.SetActive(status == BattleEventStatus.CLAIMED);
        titleText.text = Util.GetFormattedString(BattleEvent.TitleKeys[index], new object[] { targetProgress.ToString() });
        string endDate = string.Format("{0:dd MMMM yyyy}", BattleEvent.EndDate);
        // The duration format receives current progress, target, the start date's day number and
        // the end date, formatted as two-digit day, full month name and four-digit year.
        timeText.text = Util.GetFormattedString(BattleEvent.DurationKey, new object[]
        {
            currentProgress.ToString(), targetProgress.ToString(), BattleEvent.StartDate.Day.ToString(), endDate
        });

        StartCoroutine(SpawnRewards());
    }

    private IEnumerator SpawnRewards()
    {
        int count = items.Length;
        for (int i = 0; i < count; i++)
        {
            // Reward tabs are pooled: new ones are created only while the pool is smaller than the
            // item count, and the extra ones are hidden below. With 4 pooled tabs and 2 items,
            // tabs 0 and 1 are reused and tabs 2 and 3 are hidden.
            if (rewardsSpawned.Count < count)
            {
                rewardsSpawned.Add(Instantiate(rewardItem, container).GetComponent<ItemTab>());
            }

            rewardsSpawned[i].gameObject.SetActive(true);
            rewardsSpawned[i].Set(items[i]);
            yield return new WaitForFixedUpdate();
        }

        int rewardCount = rewardsSpawned.Count;
        for (int i = count; i < rewardCount; i++)
        {
            rewardsSpawned[i].gameObject.SetActive(false);
            yield return new WaitForEndOfFrame();
        }

        // Forces the time text to rebuild its mesh now instead of on its next update.
        timeText.UpdateMeshPadding();
        timeText.ForceMeshUpdate();
    }

    private void Claim()
    {
        BattleEvent.ClaimReward(indexDifficulty);
    }

    /// <summary>
    /// Sets the stamp and button directly without a server round trip, keeping them opposite:
    /// claimed shows the stamp and disables the button.
    /// </summary>
    public void Claimed(bool isClaimed)
    {
        finishStamp.SetActive(isClaimed);
        claimButton.MyInteractable = !isClaimed;
    }
}
