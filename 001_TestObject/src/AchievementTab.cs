/*
 * One row of the achievement list. SetModel fills the icon, name, description and reward over
 * successive frames, then CheckStatus reads this achievement's session state to set the claim
 * button, the done icon and the progress text. CheckIndex then moves the row to the top when it is
 * claimable or to the bottom when it is done. After the first status check, re-enabling the row
 * refreshes it. Claim sends a request and, on success, marks the row claimed, updates the session
 * and asks AchievementManager to recompute its notification.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AchievementTab : MonoBehaviour
{
    [SerializeField]
    private Image iconAchievement;
    [SerializeField]
    private TextMeshProUGUI achievementName,description;
    [SerializeField]
    private TextMeshProUGUI progressText;
    [SerializeField]
    private ButtonText2 claimButton;
    [SerializeField]
    private GameObject doneIcon;
    [SerializeField]
    private ItemTab itemRewward;
    [SerializeField]
    private AchievementModel model;
    /// <summary>
    /// Set only at the end of CheckStatus, so OnEnable refreshes only rows that have been filled at
    /// least once.
    /// </summary>
    private bool initialized;
    /// <summary>
    /// Once true, CheckStatus exits at once, so later refreshes cannot overwrite the look set by
    /// SetClaimed.
    /// </summary>
    private bool claimed = false;

    private void OnEnable()
    {
        if (initialized)
        {
            StartCoroutine(CheckStatus());
        }
    }

    public IEnumerator SetModel(AchievementModel mod)
    {
        model = mod;
        //set ke tap
        yield return new WaitForEndOfFrame();
        iconAchievement.sprite = SpriteManager.GetSprite("achievement_" + model.ResourceName);
        
        yield return new WaitForEndOfFrame();
        achievementName.text = model.AchievementName;

        yield return new WaitForEndOfFrame();
        description.text = model.Description;

        yield return new WaitForEndOfFrame();
        //reward
        itemRewward.Set(model.Reward);

        yield return new WaitForEndOfFrame();
        yield return StartCoroutine(CheckStatus());
    }

    private IEnumerator CheckStatus()
    {
        if (claimed)
        {
            yield break;
        }

        claimButton.MyInteractable = SessionManager.CurrentSession.GetAchievement(model.Id) == AchievementStat.Claimable;
        
        yield return new WaitForEndOfFrame();
        doneIcon.SetActive(SessionManager.CurrentSession.GetAchievement(model.Id) == AchievementStat.Claimed);
        
        yield return new WaitForEndOfFrame();
        
        int progress = SessionManager.CurrentSession.GetAchievementProgress(model.Id);
        
        // A negative progress is shown as complete: with MaxCount 10 and progress -1, the text
        // reads "10/10".
        progress = (progress < 0) ? model.MaxCount : progress;
        
        progressText.text = progress + "/" + model.MaxCount.ToString();

        initialized = true;
        CheckIndex();
    }

    public void CheckIndex()
    {
        // Done rows sink to the end of the list and claimable rows rise to the start; rows in
        // neither state keep their position.
        if (doneIcon.activeInHierarchy)
        {
            transform.SetAsLastSibling();
        }
        else if (claimButton.MyInteractable)
        {
            transform.SetAsFirstSibling();
        }
    }

    private void SetClaimed()
    {
        // Called only after claimed is set to true, so this disables the button and shows the done
        // icon.
        claimButton.MyInteractable = !claimed;
        transform.SetAsLastSibling();
        doneIcon.SetActive(claimed);
    }

    public void Claim()
    {
        AudioManager.instance.PlayUISFX(UISFX.TRADE);
        UiManager.SetLoadingOn();
        NetworkRequest req = new NetworkRequest("V");
        DailyMissionRewardModel dailyMission = new DailyMissionRewardModel();
        dailyMission.Index = model.Id;
        req.PutModel(dailyMission);
        req.OnSuccess += o =>
        {
            claimed = true;
            SetClaimed();
            SessionManager.CurrentSession.UpdateAchievement(model.Id);
            AchievementManager.instance.CheckAchievement();
            UiManager.SetLoadingOff();
        };
        req.OnFailure += (msg) =>
        {
            UiManager.SetLoadingOff();
        };
        // The request is registered as important before it is sent; the loading overlay is cleared
        // in both the success and the failure callback.
        NetworkManager.instance.AssignImportantRequest(req);
        NetworkManager.instance.SendRequest(req);
    }
}
