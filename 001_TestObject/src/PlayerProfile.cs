/*
 * Fills a profile popup from either a match opponent (MatchModel) or the local user (UserModel).
 * It sets the avatar sprite named "avatar_" plus the avatar id, the rank title and sprite from the
 * PvP points, the name and points, and then the monster slots. Opponent monsters are looked up by
 * id in the game's monster list cached in Awake; the player's come from the session's monster box
 * via the ids in UiManager.BoxIdMonster. The slot coroutines fill one slot per fixed step.
 * Disabling the popup clears PVP.pvpRankInfo, and DisableProfile plays the "Out" tween on the
 * instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PlayerProfile : MonoBehaviour
{
    public static PlayerProfile instance;
    [SerializeField]
    private Image avatarImage = null;
    [SerializeField]
    private Image titleImage = null;
    [SerializeField]
    private TextMeshProUGUI nameText = null;
    [SerializeField]
    private TextMeshProUGUI titleText = null;
    [SerializeField]
    private TextMeshProUGUI pvpPointText = null;
    [SerializeField]
    private PrefabMaterial[] monstersSlot = null;
    [SerializeField]
    private MatchModel model = null;
    MonsterModelList list;


    private void Awake()
    {
        // Only the first profile to wake becomes the shared instance; every one still hides itself
        // below.
        if (!instance)
            instance = this;

        list = GameData.Instance.Monsters;
        gameObject.SetActive(false);
    }
    public void PlayUISfx(int index) {
        AudioManager.instance.PlayUISFX(index);
    }

    public void SetStat(MatchModel _model)
    {
        // The popup is activated first because a coroutine can't start on an inactive object, and
        // SetMonsterStat is started at the end.
        gameObject.SetActive(true);
        model = _model;

        avatarImage.sprite = SpriteManager.GetSprite("avatar_" + model.Avatar);

        Sprite rankingSprite = null;
        // GetTitle returns the rank title and hands back the matching sprite through the out
        // parameter.
        titleText.text = RatingPoint.GetTitle(model.PVPPoint, out rankingSprite);
        titleImage.sprite = rankingSprite;
        nameText.text = model.UserName;
        pvpPointText.text = model.PVPPoint.ToString();

        StartCoroutine(SetMonsterStat());
    }

    public void SetStat(UserModel _model)
    {
        gameObject.SetActive(true);

        avatarImage.sprite = SpriteManager.GetSprite("avatar_" + _model.Avatar);

        Sprite rankingSprite = null;
        titleText.text = RatingPoint.GetTitle(_model.PVPPoint, out rankingSprite);
        titleImage.sprite = rankingSprite;
        nameText.text = _model.UserName;
        pvpPointText.text = _model.PVPPoint.ToString();
        StartCoroutine(SetMonsterStatPlayer());
    }

    /// <summary>
    /// Slots past the team's size are hidden, then slots are filled in team order, one per fixed
    /// step. The first unknown monster id hides its slot and stops the loop, so later slots keep
    /// their previous state.
    /// </summary>
    IEnumerator SetMonsterStat()
    {
        int count = model.Monsters.Count;
        for (int i = count; i < monstersSlot.Length; i++)
        {
            monstersSlot[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < count; i++)
        {
            MonsterModel mod = list.Get(model.Monsters[i].MonsterId);
            if (mod == null)
            {
                monstersSlot[i].gameObject.SetActive(false);
                yield break;
            }

            monstersSlot[i].gameObject.SetActive(true);
            StartCoroutine(monstersSlot[i].SetStatusAsCoroutine(mod));
            yield return new WaitForFixedUpdate();
        }
    }

    IEnumerator SetMonsterStatPlayer()
    {
        // Unlike SetMonsterStat, slots past the number of box ids are not hidden here, so they
        // keep their previous state.
        int count = UiManager.BoxIdMonster.Length;
        for (int i = 0; i < count; i++)
        {
            MonsterModel mod = SessionManager.CurrentSession.GetMonsterBox().Get(UiManager.BoxIdMonster[i]).Model;
            if (mod == null)
            {
                monstersSlot[i].gameObject.SetActive(false);
                yield break;
            }

            monstersSlot[i].gameObject.SetActive(true);
            StartCoroutine(monstersSlot[i].SetStatusAsCoroutine(mod));
            yield return new WaitForFixedUpdate();
        }
    }

    private void OnDisable()
    {
        PVP.pvpRankInfo = false;
    }

    public static void DisableProfile()
    {
        instance.GetComponent<LeantweenHelper>().Play("Out");
    }
}
