/*
 * Builds the achievement list UI. On Start a coroutine reuses or spawns one AchievementTab for
 * each entry in the achievement data cached in Awake, gives each tab its model, and then reorders
 * the tabs once every model is set, with the network loading indicator shown the whole time.
 * CheckAchievement scans the session's achievement values and turns the shared notification on
 * when any value equals -1. Awake has to run before Start, because SpawnAchievement reads the list
 * cached there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AchievementManager : MonoBehaviour
{
    public static AchievementManager instance;

    [SerializeField]
    private GameObject achievementPrefab;
    [SerializeField]
    private Transform container;
    [SerializeField]
    private List<AchievementTab> achievements = new List<AchievementTab>();
    private AchievementModelList achievementList;

    private void Awake()
    {
        instance = this;
        achievementList = GameData.Instance.Achievement;
    }

    private void OnEnable()
    {
        UiManager.instance.achievementNotif.SetActive(false);
    }

    private void Start()
    {
        StartCoroutine(SpawnAchievement());
    }

    private IEnumerator SpawnAchievement()
    {
        UiManager.instance.ShowLoadingNetwork();
        int count = achievementList.List.Count;
        for (int i = 0; i < count; i++)
        {
            // Each pass adds at most one tab, which keeps index i valid below: with 5 entries and
            // 2 preset tabs, passes 2, 3 and 4 each add one tab.
            if (achievements.Count<count)
            {
                //spawn prefab
                achievements.Add(Instantiate(achievementPrefab, container).GetComponent<AchievementTab>());
            }
            //tunggu pake yield
            yield return new WaitForFixedUpdate();

            achievements[i].gameObject.SetActive(true);
            StartCoroutine(achievements[i].SetModel(achievementList.List[i]));
            yield return new WaitForFixedUpdate();
        }
        int length = achievements.Count;
        // This second pass runs after every model has been set, so CheckIndex sees final states;
        // inactive tabs, such as preset extras beyond the data count, are skipped.
        for (int i = 0; i < length; i++)
        {
            if (achievements[i].gameObject.activeInHierarchy)
            {
                achievements[i].CheckIndex();
            }
            yield return new WaitForEndOfFrame();
        }
        UiManager.instance.HideLoadingNetwork();
    }

    public void CheckAchievement()
    {
        Dictionary<int, int> achievement = SessionManager.CurrentSession.AchievementsDictionary;
        bool isAchieve = false;
        foreach (var item in achievement.Keys)
        {
            // The loop does not stop early, so the result only says whether at least one value is
            // -1.
            if (achievement[item] == -1)
            {
                isAchieve = true;
            }
        }
        DailyQuest.AchieveNotif.SetActive(isAchieve);
    }
}
