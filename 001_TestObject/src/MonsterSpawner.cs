/*
 * Spawns Spine monster instances under a list of spawn points, then loads skeleton data and
 * interaction audio into them by monster id. The expected order is Awake, then GetPositionSpawn,
 * which waits a frame, collects the points from the camStatus holder, hides them and instantiates
 * one template per point. LoadMonster depends on that order, because it indexes allMonsters and
 * uses container. The first three slots each have their own Spine event handler that plays that
 * slot's clip on "buff_on". The last three points hold the battle-event monsters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;
using AnimationState = Spine.AnimationState;

public class MonsterSpawner : MonoBehaviour
{
    // Constant variable config
    private readonly string pathMon = "mon_";
    private readonly string pathSkeleton = "_SkeletonData";

    // Other attribute
    public static MonsterSpawner instance;
    private GameObject camera;
    private GameObject container;
    private GameObject templateMomon;
    [SerializeField] private List<Transform> positionsSpawn = new List<Transform>();
    [SerializeField] private SkeletonAnimation[] allMonsters;
    [SerializeField] private GameObject[] monstersSpawned;
    private AudioClip[] selectedClips;
    private int prevIndex = 0;

    private bool battleEventIsLoaded = false;

    private SkeletonDataAsset dataSkeleton;

    private void Awake()
    {
        instance = this;
        selectedClips = new AudioClip[3];

        if (!templateMomon)
        {
            // The template prefab is loaded from Resources once, and every spawn point gets an
            // instance of it.
            templateMomon = Resources.Load<GameObject>("SpineAssets/Template");
        }
    }

    public static void GetCamera(GameObject cam)
    {
        instance.camera = cam;
    }

    public static void GetPositionSpawn()
    {
        instance.StartCoroutine(instance.GetAllPositions());
    }

    private IEnumerator GetAllPositions()
    {
        yield return new WaitForEndOfFrame();
        container = InitializerStart.instance.camStatus;
        GameObjectHolder camStatus = container.GetComponent<GameObjectHolder>();

        foreach (GameObject g in camStatus.GameObjects)
        {
            positionsSpawn.Add(g.transform);
            yield return new WaitForEndOfFrame();
        }

        // Any index of 3 or more makes DisableAllPositions hide every point.
        DisableAllPositions(3);
        yield return StartCoroutine(SpawnAllMomon());
    }

    public IEnumerator SpawnAllMomon()
    {
        int count = positionsSpawn.Count;
        // Both arrays are resized to the point count, so slot i of each pairs with
        // positionsSpawn[i].
        Array.Resize(ref monstersSpawned, count);
        Array.Resize(ref allMonsters, count);
        yield return new WaitForEndOfFrame();

        int layerOrder = 3;

        for (int i = 0; i < count; i++)
        {
            monstersSpawned[i] = Instantiate(templateMomon, positionsSpawn[i].position, positionsSpawn[i].rotation, positionsSpawn[i]);
            allMonsters[i] = monstersSpawned[i].GetComponent<SkeletonAnimation>();

            // Only the first three slots get explicit sorting orders: 3, 2 and 1, so slot 0 draws
            // above slots 1 and 2.
            if (i < 3)
            {
                allMonsters[i].GetComponent<MeshRenderer>().sortingOrder = layerOrder - i;
            }
            yield return new WaitForFixedUpdate();
        }
    }

    public static void LoadMonster(string idMonster, MonsterAt monsterAt)
    {
        instance.ReloadSpine(idMonster, (int)monsterAt, true);
    }

    public static void LoadMonster(string idMonster, MonsterAt monsterAt, bool disableOther)
    {
        instance.ReloadSpine(idMonster, (int)monsterAt, disableOther);
    }

    private void ReloadSpine(string id, int index, bool disableAll)
    {
        // The slot's old skeleton is cleared before the id is validated, so an unparsable id
        // leaves the slot empty and its point unchanged.
        dataSkeleton = null;
        allMonsters[index].skeletonDataAsset = null;
        container.SetActive(true);

        string idTemp = string.Empty;
        if (!IdMonsterIsValid(id, out idTemp))
        {
            return;
        }

        // For example, "M00041" becomes idTemp "041", giving MONSTER_ROOT_DIRECTORY +
        // "mon_041/mon_041_SkeletonData".
        string path = SpineVar.MONSTER_ROOT_DIRECTORY + pathMon + idTemp + "/" + pathMon + idTemp + pathSkeleton;
        dataSkeleton = Resources.Load<SkeletonDataAsset>(path);

        // Only loads into slot 3 or higher hide other points; for slots below 3,
        // DisableAllPositions returns at once.
        if (disableAll)
        {
            DisableAllPositions(index);
        }

        allMonsters[index].ClearState();
        allMonsters[index].skeletonDataAsset = dataSkeleton;

        // Resources.Load returns null when no asset exists at the path, so the slot is then left
        // without a skeleton.
        if (allMonsters[index].SkeletonDataAsset != null)
        {
            allMonsters[index].Initialize(true);

            switch (index)
            {
                case 0:
                    // Removing before adding keeps the handler from being attached twice when the
                    // same slot is reloaded.
                    allMonsters[index].AnimationState.Event -= AnimationAudioHandler1;
                    allMonsters[index].AnimationState.Event += AnimationAudioHandler1;
                    break;
                case 1:
                    allMonsters[index].AnimationState.Event -= AnimationAudioHandler2;
                    allMonsters[index].AnimationState.Event += AnimationAudioHandler2;
                    break;
                case 2:
                    allMonsters[index].AnimationState.Event -= AnimationAudioHandler3;
                    allMonsters[index].AnimationState.Event += AnimationAudioHandler3;
                    break;
                default:
                    break;
            }

            StartCoroutine(LoadAudio(index, id));
        }
        // The point is shown even when no skeleton asset was found; only an unparsable id returns
        // before this.
        positionsSpawn[index].gameObject.SetActive(true);

    }

    /* "M00095" to "095" ...
     * "M098" to "098" ...
     * "M1" to "001" 
     */
    private bool IdMonsterIsValid(string idMonster, out string id)
    {
        int number = 0;
        // temp[1] is the text between the first and second 'M'; for example, "M098" gives "098".
        string[] temp = idMonster.Split('M');

        if (int.TryParse(temp[1], out number))
        {
            int digits = number.ToString().Length;
            // Pads to at least three digits: 5 gives "005", 41 gives "041", and 1234 stays "1234".
            // Parsing drops leading zeros first, so "00095" becomes 95 and then "095".
            string prefix = digits > 2 ? "" : digits > 1 ? "0" : "00";
            id = prefix + number.ToString();
            return true;
        }

        id = "001";
        return false;
    }

    public void DisableAllPositions(int index)
    {
        // Below 3 hides nothing. At 3 or more, every point is hidden, including the one being
        // loaded, which ReloadSpine turns back on afterwards.
        if (index < 3)
        {
            return;
        }

        if (positionsSpawn.Count > 0)
        {
            for (int i = 0; i < positionsSpawn.Count; i++)
            {
                if (positionsSpawn[i].gameObject != null)
                {
                    if (positionsSpawn[i].gameObject.activeSelf)
                    {
                        positionsSpawn[i].gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    public void EnableFormationMonster()
    {
        DisableAllPositions(3);

        // Requires at least three spawn points.
        for (int i = 0; i < 3; i++)
        {
            positionsSpawn[i].gameObject.SetActive(true);
        }
    }

    public void EnableBattleEventMonster()
    {
        DisableAllPositions(3);

        // Battle-event monsters are loaded once per spawner; later calls only show their points.
        if (!battleEventIsLoaded)
        {
            LoadMonster("M00041", MonsterAt.AT_BATTLE_EVENT_1);
            LoadMonster("M00044", MonsterAt.AT_BATTLE_EVENT_2);
            LoadMonster("M00036", MonsterAt.AT_BATTLE_EVENT_3);

            battleEventIsLoaded = true;
        }

        int length = positionsSpawn.Count;
        // Shows the last three points; with six points, that is indices 3, 4 and 5.
        for (int i = length - 3; i < length; i++)
        {
            positionsSpawn[i].gameObject.SetActive(true);
        }
    }

    public static void DisableAllMonsters()
    {
        instance.DisableAllPositions(3);
    }

    public static GameObject GetMomon(int index)
    {
        return instance.monstersSpawned[index];
    }

    public static GameObject GetMomonParent(int index)
    {
        return instance.positionsSpawn[index].gameObject;
    }

    public static GameObject GetMonsterContainer
    {
        get { return instance.container; }
    }

    private IEnumerator LoadAudio(int index, string id)
    {
        AudioClip clipLoad = null;
        // Only slots 0 to 2 have clip storage, so other slots skip audio loading.
        if (index >= 0 && index < selectedClips.Length)
        {
            string clipPath = GameData.Instance.Monsters.Get(id).animationModel.interactableClip;
            if (string.IsNullOrEmpty(clipPath))
            {
                // With no clip path, the slot keeps whatever clip it held before.
                yield break;
            }

            string path = "Sound/SFX/" + clipPath;
            // Clips are looked up in VisualEffectContainer first; on a miss, the clip is loaded
            // from Resources and added to that cache.
            clipLoad = VisualEffectContainer.Instance.GetAudio(path);

            if(clipLoad == null)
            {
                clipLoad = Resources.Load<AudioClip>(path);
                yield return new WaitForFixedUpdate();
                VisualEffectContainer.Instance.AddNewAudio(clipLoad, path);

            }

            selectedClips[index] = clipLoad;
        }
    }

    public void BackToIdleAll()
    {
        for (int i = 0; i < 3; i++)
        {
            if (allMonsters[i] != null)
            {
                // The null-conditional skips slots whose animation state isn't set.
                allMonsters[i].AnimationState?.SetAnimation(0, "idle", true);
            }
        }
    }

    public void PlayAnimation(int index)
    {
        if (index < allMonsters.Length)
        {
            AnimationState state = allMonsters[index].AnimationState;

            if (allMonsters[index].AnimationState != null)
            {
                // Spine throws ArgumentException when the skeleton has no animation of that name,
                // so such skeletons keep their current animation.
                try
                {
                    state.SetAnimation(0, "buff", false);
                    state.AddAnimation(0, "idle", true, 0f);
                }
                catch (ArgumentException)
                {
                }
            }
        }
    }

    private void PlayClip(int index)
    {
        if (selectedClips.Length <= 0)
        {
            return;
        }

        if(selectedClips[index] != null)
        {
            AudioManager.instance.PlayInteractableClip(selectedClips[index]);
        }
    }

    /// <summary>
    /// Three handlers exist so each slot's event plays its own slot's clip.
    /// </summary>
    private void AnimationAudioHandler1(TrackEntry trackEntry, Spine.Event e)
    {
        if (e.Data.Name == "buff_on")
        {
            PlayClip(0);
        }
    }

    private void AnimationAudioHandler2(TrackEntry trackEntry, Spine.Event e)
    {
        if (e.Data.Name == "buff_on")
        {
            PlayClip(1);
        }
    }

    private void AnimationAudioHandler3(TrackEntry trackEntry, Spine.Event e)
    {
        if (e.Data.Name == "buff_on")
        {
            PlayClip(2);
        }
    }

    public void RemoveAll()
    {
        for(int i = 0; i < 3; i++)
        {
            // Clears the skeleton data and state of the three formation slots, then reinitializes
            // them with no data.
            allMonsters[i].skeletonDataAsset = null;
            allMonsters[i].ClearState();
            allMonsters[i].Initialize(true);
        }
    }
}
