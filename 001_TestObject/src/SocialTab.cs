/*
 * One pooled row in the social list, showing a player's name, avatar, rank badge and rating, with
 * two buttons. SocialManager sets theFriendModel and then calls SetSocialTab, which binds the
 * buttons to actions that depend on the category. Each action calls back into
 * SocialManager.Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class SocialTab : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI playerNameText;
    [SerializeField]
    private TextMeshProUGUI rankTitleText;
    [SerializeField]
    private TextMeshProUGUI pvpPointText;
    [SerializeField]
    private TextMeshProUGUI upperButtonText;
    [SerializeField]
    private TextMeshProUGUI lowerButtonText;
    [SerializeField]
    private Button upperButton;
    [SerializeField]
    private Button lowerButton;
    [SerializeField]
    private Image playerPotrait;
    [SerializeField]
    private Image rankLogoImage;

    /// <summary>
    /// Set by SocialManager before SetSocialTab, which reads it.
    /// </summary>
    public FriendModel theFriendModel;

    /// <summary>
    /// Assigned when the row is created, equal to its position in SocialManager's pool; Challenge
    /// passes it to RequestBattle.
    /// </summary>
    public int index;

    /// <summary>
    /// Counts Challenge clicks; NormalizeClick resets it one second after a challenge is sent.
    /// </summary>
    int limClick;
    
    private void OnEnable() 
    {
        PlayAnimIn();
    }

    public void PlayUISfx(int index) {
        AudioManager.instance.PlayUISFX(index);
    }
    

    /// <summary>
    /// Old listeners are removed first, because a pooled row can be rebound to another category.
    /// Without this, one click could trigger the previous category's actions too.
    /// </summary>
    public void SetSocialTab(SocialTabCategory category)
    {
        playerNameText.text = theFriendModel.UserName;
        playerPotrait.sprite = SpriteManager.GetSprite("avatar_"+theFriendModel.UserAvatar);
        ResetButton();

        Sprite badge;
        rankTitleText.text = RatingPoint.GetTitle(theFriendModel.PVPPoint, out badge);
        rankLogoImage.sprite = badge;

        int pvpPointCount = theFriendModel.PVPPoint <= 0 ? 1500 : theFriendModel.PVPPoint;
        pvpPointText.text = pvpPointCount.ToString();

        switch (category)
        {
            case SocialTabCategory.INGAME:
                upperButtonText.text = GameData.Instance.UIContent.Get("pop_CHALLENGE").Content;
                // Keeps only the text between the first '>' and the next '<', so "<b>Info</b>"
                // becomes "Info". The localized text must contain a '>', or the [1] index throws.
                string info0 = GameData.Instance.UIContent.Get("pop_INFO").Content.Split('>')[1].Split('<')[0];
                lowerButtonText.text = info0;
                upperButton.onClick.AddListener(Challenge);
                lowerButton.onClick.AddListener(Info);
                break;
            case SocialTabCategory.REQUEST:
                upperButtonText.text = GameData.Instance.UIContent.Get("pop_ACCEPT").Content;
                lowerButtonText.text = GameData.Instance.UIContent.Get("pop_REFUSE").Content;
                upperButton.onClick.AddListener(Accept);
                lowerButton.onClick.AddListener(Refuse);
                break;
            case SocialTabCategory.PENDING:
                upperButtonText.text = GameData.Instance.UIContent.Get("pop_INFO").Content;
                lowerButtonText.text = GameData.Instance.UIContent.Get("txt_CANCEL").Content;
                upperButton.onClick.AddListener(Info);
                lowerButton.onClick.AddListener(Cancel);
                break;
            case SocialTabCategory.SEARCH:
                upperButtonText.text = GameData.Instance.UIContent.Get("pop_ADD").Content;
                string info1 = GameData.Instance.UIContent.Get("pop_INFO").Content.Split('>')[1].Split('<')[0];
                lowerButtonText.text = info1;
                upperButton.onClick.AddListener(Add);
                lowerButton.onClick.AddListener(Info);
                break;
        }
    }


    private void ResetButton()
    {
        upperButton.onClick.RemoveAllListeners();
        lowerButton.onClick.RemoveAllListeners();
    }


    /// <summary>
    /// Runs each time the row is activated, through OnEnable.
    /// </summary>
    public void PlayAnimIn()
    {
        StartCoroutine(AnimIn());
    }

    /// <summary>
    /// The scale starts at zero. A Lerp factor of 1 sets it straight to one on the first pass, so
    /// the loop ends after a single frame.
    /// </summary>
    IEnumerator AnimIn()
    {
        transform.localScale = Vector2.zero;
        while (transform.localScale.x < 0.98f)
        {
            transform.localScale = Vector2.Lerp(transform.localScale, Vector2.one, 1f);
            yield return null;
        }
    }

    /// <summary>
    /// Turns on the loading indicator before the ADD request is queued.
    /// </summary>
    public void Add()
    {
        UiManager.SetLoadingOn();
        SocialManager.Instance.SendRequest(FriendAction.ADD, theFriendModel);
    }

    public void Info()
    {
        SocialManager.Instance.ShowPlayerInfo(theFriendModel);
    }
    public void Cancel()
    {
        SocialManager.Instance.SendRequest(FriendAction.CANCEL_REQUEST, theFriendModel);
    }

    /// <summary>
    /// A second click is ignored until NormalizeClick runs one second later, so one challenge is
    /// sent per second at most.
    /// </summary>
    public void Challenge()
    {
        limClick++;
        if (limClick > 1) return;
        SocialManager.Instance.RequestBattle(index);
        Invoke("NormalizeClick", 1f);
    }
    public void Accept()
    {
        SocialManager.Instance.SendRequest(FriendAction.ACCEPT, theFriendModel);
    }
    public void Refuse()
    {
        SocialManager.Instance.SendRequest(FriendAction.REFUSE, theFriendModel);
    }

    private void NormalizeClick() {
        limClick = 0;
    }
}
