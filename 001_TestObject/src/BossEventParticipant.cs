/*
 * Displays one boss event participant's name and damage and, shortly after Set, fetches that
 * user's match data to pick a rank title sprite from their PVP points. The info button opens a
 * player profile, reusing the fetched data when present and otherwise fetching it first; SetEmpty
 * shows dashes and a default title and disables the button.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BossEventParticipant : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI nameText;
    [SerializeField] TextMeshProUGUI hitText;
    [SerializeField] Button infoButton;
    [SerializeField] MatchModel model;
    [SerializeField] Image title;
    [SerializeField] BossParticipantModel participantModel;

    private void Awake()
    {
        infoButton.onClick.AddListener(ShowInfo);
    }

    public void Set(BossParticipantModel _mod)
    {
        participantModel = _mod;

        nameText.text = participantModel.ParticipantName;
        hitText.text = participantModel.Damage.ToString();

        // A random 0.1 to 0.8 second delay staggers the fetches when many rows are set at once.
        Invoke("GetModel", UnityEngine.Random.Range(0.1f, 0.8f));

        infoButton.image.color = Color.white;

        infoButton.interactable = true;
    }

    public void SetEmpty()
    {
        nameText.text = "<space=7em>" + "-";
        hitText.text = "-";
        title.sprite = SpriteManager.GetSprite("icon_rookie");

        infoButton.image.color = Color.grey;

        infoButton.interactable = false;
    }

    private void ShowInfo()
    {
        // A non-empty UserName marks the match data as already loaded.
        if (model.UserName.Length > 0) {
            // The player's own row shows the session's user model instead of the fetched one.
            if (participantModel.UserId != SessionManager.CurrentSession.GetUserModel().UserID) {
                PlayerProfile.instance.SetStat(model);
            } else {
                PlayerProfile.instance.SetStat(SessionManager.CurrentSession.GetUserModel());
            }
        } else {
            UiManager.instance.ShowLoadingNetwork();

            NetworkRequest request = new NetworkRequest("i");

            FriendActionModel evt = new FriendActionModel();

            evt.Action = FriendAction.ACCEPT;
            evt.UserId = participantModel.UserId;

            request.PutModel(evt);

            request.OnSuccess += delegate (object ret) {
                model = (MatchModel)ret;

                UiManager.instance.HideLoadingNetwork();

                // Once the data is loaded, ShowInfo runs again so the profile opens through the
                // branch above.
                ShowInfo();
            };

            request.OnFailure += delegate (string msg) {
                UiManager.instance.HideLoadingNetwork();
            };

            NetworkManager.instance.AssignImportantRequest(request);
            NetworkManager.instance.SendRequest(request);
        }
    }

    void GetModel()
    {
        NetworkRequest request = new NetworkRequest("i");

        FriendActionModel evt = new FriendActionModel();

        evt.Action = FriendAction.ACCEPT;
        evt.UserId = participantModel.UserId;

        request.PutModel(evt);

        request.OnSuccess += delegate (object ret) {
            model = (MatchModel)ret;

            UiManager.instance.HideLoadingNetwork();

            Sprite sp = null;

            // Only the sprite is used; if none comes back, the current title stays.
            string titleStr = RatingPoint.GetTitle(model.PVPPoint, out sp);

            if (sp != null) {
                title.sprite = sp;
            }
        };

        // A failed fetch is ignored and leaves the title as it was.
        request.OnFailure += delegate (string msg) {
        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.instance.SendRequest(request);
    }
}
