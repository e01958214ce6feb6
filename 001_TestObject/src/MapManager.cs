/*
 * Singleton that loads the world map prefab in a coroutine spread over fixed-update steps and
 * indexes its children into tile, trinket and road arrays. It places these from the GameData areas
 * and the MapData JSON. It then puts the player on the last saved tile, walks the player along
 * road waypoints one tile at a time, and opens the level-select popup for a tile. isObjectLoaded
 * holds the unlock coroutines back until loading finishes. CameraManager reads IsPlayerWalking and
 * IsHeroPrepActive every frame to choose between following the player and allowing drags.
 * currentLevel is saved to PlayerPrefs on disable and read back on the next load.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MapManager : MonoBehaviour
{
    public static MapManager instance = null;

    public CameraManager cameraManager;

    /// <summary>
    /// Set in the inspector. It must not exceed the trinket children in the map prefab or the
    /// trinket list in MapData.
    /// </summary>
    public int totalTrinket;
    [Header("Player")]
    public float extraLoadingTime = 2f;
    public float playerSpeed;
    /// <summary>
    /// Added to the y of every road waypoint by SetWaypoint. The final point at a tile uses that
    /// tile's own offsets instead.
    /// </summary>
    public float offsetY;

    [Header("UI")]
    public GameObject selectLevel;

    private GameObject mapObject;
    private GameObject map;
    private Transform parentPopUp;

    private Transform player;

    /// <summary>
    /// Filled from the map's child 1. Index i holds area i, whose id is set to i + 1.
    /// </summary>
    private Node[] tiles;
	private Transform[] trinkets;
    /// <summary>
    /// Road i links tile i and tile i + 1, so there is one road fewer than there are tiles.
    /// </summary>
    private Road[] roads;

    [SerializeField]
    private GameObject levelSelectPopUp;

    // Internal Communication
    private UserModel userModel;
    private AreaModelList areaModelList;
    private StageList levelModelList;
    private int totalLevel;
    private int totalPath;

    /// <summary>
    /// Index into tiles of the tile the player stands on.
    /// </summary>
    private int currentLevel = 0;
    private bool isWalking = false;
    private bool isPopUp = false;
    private bool isLoading = false;
    private bool isObjectLoaded = false;

    private GameObject loadingObject;

    private string pathGameObject = "Prefabs/WorldMap/MapObject";
    private string playerLastLevel = "LastLevel";

    #region Property
    public int CurrentLevel
    {
        get
        {
            return currentLevel;
        }
    }

    public int TotalArea
    {
        get
        {
            return tiles.Length;
        }
    }

    public bool IsMapObjectLoaded
    {
        get
        {
            return isObjectLoaded;
        }
    }

    public bool IsLoading
    {
        get
        {
            return isLoading;
        }
    }

    public bool IsHeroPrepActive
    {
        get
        {
            return isPopUp;
        }
    }

    public bool IsPlayerWalking
    {
        get
        {
            return isWalking;
        }
    }

    public string KeyLastLevel
    {
        get
        {
            return playerLastLevel;
        }
    }
    #endregion

    /// <summary>
    /// The first instance becomes the static instance, and any later one destroys its own game
    /// object.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            if(instance != this)
            {
                Destroy(this.gameObject);
                return;
            }
        }
    }

    private void OnEnable()
    {
        try
        {
            // If any lookup here throws NullReferenceException, it is swallowed, the arrays keep
            // what they held before, and the loading below still starts.
            areaModelList = GameData.Instance.Areas;
            levelModelList = GameData.Instance.Stages;
            userModel = SessionManager.CurrentSession.GetUserModel();

            totalLevel = areaModelList.GetCount();
            // For example, 5 areas give 4 roads.
            totalPath = totalLevel - 1;
            tiles = new Node[totalLevel];
            trinkets = new Transform[totalTrinket];
            roads = new Road[totalPath];
        }
        catch(NullReferenceException)
        {

        }
        StartCoroutine(LoadMapObject());
    }

    // Start is called before the first frame update
    private void Start()
    {
        if (!levelSelectPopUp)
        {
            levelSelectPopUp = UiManager.instance.GetUIObject("SelectLevel");
        }
    }

    public void Init()
    {
    }

    /// <summary>
    /// The value saved here is what LoadMapObject reads on the next enable.
    /// </summary>
    private void OnDisable()
    {
        isObjectLoaded = false;
        isPopUp = false;

        PlayerPrefs.SetInt(playerLastLevel, currentLevel);
    }

    private GameObject LoadAssetBundle()
    {
        return AssetBundleManager.Instance.LoadMapBundle("MapObject");
    }

    private void LoadingMapObject()
    {
        loadingObject = UiManager.instance.GetObjFromDict("Loading");
        loadingObject.SetActive(true);
        LoadingProgress.EnableTips();
    }

    /// <summary>
    /// Shows the loading screen and forces the menu closed. It loads and instantiates the prefab
    /// only when no map is cached, activates the loader's objects, and fills the arrays by child
    /// position: child 0 is the player, 1 the tiles, 2 the trinkets, 3 the roads. Most steps yield
    /// one fixed update so the work spreads over several frames. The progress adds 0.3, 0.3, 0.2
    /// and 0.2, a total of 1.
    /// </summary>
    private IEnumerator LoadMapObject()
    {
        LoadingMapObject();
        yield return new WaitForFixedUpdate();

        isLoading = true;
        isObjectLoaded = false;

        StartCoroutine(WorldMap.instance.BackFunctionRef()); // Force Menu to Close
        yield return null;

        ResourceRequest rr = null;
        // The request starts only the first time. On later enables map is cached and the existing
        // mapObject is reused.
        if (map == null)
        {
            rr = Resources.LoadAsync(pathGameObject);
            yield return new WaitForFixedUpdate();
        }
        if (map == null)
        {
            while (!rr.isDone)
            {
                yield return new WaitForFixedUpdate();
            }

            map = (GameObject)rr.asset;

            mapObject = GameObject.Instantiate(map);
        }
        LoadingProgress.addAmount(0.3f);

        mapObject.SetActive(true);

        MapObjectLoader objLoader = mapObject.GetComponent<MapObjectLoader>();
        if (objLoader != null)
        {
            foreach (GameObject go in objLoader.objects)
            {
                go.SetActive(true);
                yield return new WaitForFixedUpdate();
            }
        }
        yield return new WaitForFixedUpdate();
        LoadingProgress.addAmount(0.3f);

        WorldMap.instance.map = mapObject;
        WorldMap.instance.mapManager = transform.parent.gameObject;

        player = mapObject.transform.GetChild(0);

        for (int i = 0; i < totalLevel; i++)
        {
            tiles[i] = mapObject.transform.GetChild(1).GetChild(i).GetComponent<Node>();
            yield return new WaitForFixedUpdate();
        }

        for (int i = 0; i < totalTrinket; i++)
        {
            trinkets[i] = mapObject.transform.GetChild(2).GetChild(i).transform;
            yield return new WaitForFixedUpdate();
        }

        for (int i = 0; i < totalPath; i++)
        {
            roads[i] = mapObject.transform.GetChild(3).GetChild(i).GetComponent<Road>();
            yield return new WaitForFixedUpdate();
        }

        // This must run before the player is placed, because it moves each tile to its area
        // position.
        LoadLevelFromJSON();
        yield return new WaitForFixedUpdate();

        LoadingProgress.EnableSlider();
        yield return new WaitForFixedUpdate();
        LoadingProgress.addAmount(0.2f);

        // The saved index must be below the tile count, and 0 is used when nothing was saved.
        currentLevel = PlayerPrefs.GetInt(playerLastLevel, 0);
        player.position = new Vector2(tiles[currentLevel].transform.position.x + tiles[currentLevel].offsetX, tiles[currentLevel].transform.position.y + tiles[currentLevel].offsetY);
        cameraManager.SetPlayer(player);

        // This is set before the extra wait, so waiting unlock coroutines may run while the
        // loading screen is still up.
        isObjectLoaded = true;

        yield return new WaitForSeconds(extraLoadingTime);
        LoadingProgress.addAmount(0.2f);

        UiManager.instance.HideLoadingNetwork();

        yield return StartCoroutine(DestroyLoading());
    }

    /// <summary>
    /// Removes the loading screen in 0.1 s steps, and isLoading turns false only at the end.
    /// </summary>
    private IEnumerator DestroyLoading()
    {
        yield return new WaitForSeconds(0.1f);

        LoadingProgress.DisableSlider();
        LoadingProgress.Fading();

        UiManager.instance.Line.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        loadingObject.SetActive(false);

        yield return new WaitForSeconds(0.1f);
        isLoading = false;
        loadingObject = null;
    }

    /// <summary>
    /// Waits for the map, then makes the tile clickable by enabling its collider and plays its
    /// unlocked animation. WorldMap is told 0.7 s later.
    /// </summary>
    public IEnumerator UnlockNextArea(int index)
    {
        while(!isObjectLoaded)
        {
            yield return null;
        }

        // Clamps to TotalArea - 1, the last valid tile index.
        int idx = index >= TotalArea ? TotalArea - 1 : index;

        // With 5 areas, an index of 7 becomes 4 while 3 stays 3.
        tiles[idx].Collider.enabled = true;
        tiles[idx].SkelAnim.AnimationState.SetAnimation(0, "unlocked", true);

        MenuLevelData.instance.DeleteBattlePrepMenu();

        yield return new WaitForSeconds(0.7f);
        WorldMap.instance.UnlockedNewArea(tiles[idx]);
    }

    /// <summary>
    /// The tile's first child is shown at full scale when unlocked and shrunk to zero when locked.
    /// </summary>
    public void SetTileAnimation(int index, bool state)
    {
        string anim = state ? "unlocked" : "locked";

        tiles[index].transform.GetChild(0).localScale = state ? Vector3.one : Vector3.zero;
        tiles[index].SkelAnim.AnimationState.SetAnimation(0, anim, true);
    }

    #region Difficulty
    /// <summary>
    /// After a clear at difficulty 0, 1 or 2, chooses a difficulty-unlock popup from userModel's
    /// unlocked and finished flags around index, or falls back to the level popup. Any other
    /// difficulty value shows nothing. MenuLevelData.UpdateLevel runs in every case after the
    /// switch.
    /// </summary>
    public IEnumerator UnlockNewDifficulty(int index, int idx, int difficulty, int value)
    {
        while (!isObjectLoaded)
        {
            yield return null;
        }

        // LEVEL N - 1
        switch(difficulty)
        {
            case 0:
			// The difficulty-1 popup for the previous tile appears only when hard at index is
			// still locked and hard at index - 1 is finished.
			if (!userModel.IsHardUnlocked(index) && userModel.IsHardFinished(index - 1))
			{
				WorldMap.instance.EnableDifficultyPopUp(tiles[index - 1].levelName, 1);
			}
			else
			{
				EnablePopUp();
			}
			break;

            // LEVEL N
            case 1:
			if (!userModel.IsEliteUnlocked(index) && userModel.IsEliteFinished(index - 1))
			{
				// With TotalArea 5 and index 4 this test passes, so userModel is asked about index
				// 5.
				if (index + 1 <= TotalArea)
				{
					// When the next area also qualifies for hard, one popup names both tiles.
					if (!userModel.IsHardUnlocked(index + 1) && userModel.IsEasyFinished(index + 1))
						WorldMap.instance.EnableDifficultyPopUp(tiles[index - 1].levelName, tiles[index].levelName, 2);
					else
						WorldMap.instance.EnableDifficultyPopUp(tiles[index - 1].levelName, 2);
				}
				else
				{
					WorldMap.instance.EnableDifficultyPopUp(tiles[index - 1].levelName, 2);
				}
			}
			else if (index + 1 <= TotalArea)
			{
				if (!userModel.IsHardUnlocked(index + 1) && userModel.IsEasyFinished(index + 1))
				{
					WorldMap.instance.EnableDifficultyPopUp(tiles[index].levelName, 1);
				}
				else
				{
					EnablePopUp();
				}
			}
			else
			{
				EnablePopUp();
			}
			break;

			// LEVEL N + 1
			case 2:
			if (index < TotalArea)
			{
				if (!userModel.IsEliteUnlocked(index + 1) && userModel.IsHardFinished(index + 1))
				{
					WorldMap.instance.EnableDifficultyPopUp(tiles[index].levelName, 2);
				}
				else
				{
					EnablePopUp();
				}
			}
			else
			{
				EnablePopUp();
			}
			break;
        }

        MenuLevelData.instance.UpdateLevel(idx, difficulty, value);
    }
    #endregion

    /// <summary>
    /// Resources.Load reads the text asset from the build's Resources folder, and JsonUtility maps
    /// its fields onto MapData.
    /// </summary>
    private MapData LoadJsonAndroid()
    {
        TextAsset text = Resources.Load<TextAsset>(DataLoader.JSON_FOLDER + "/" + "MapData");
        return JsonUtility.FromJson<MapData>(text.text);
    }

    /// <summary>
    /// Each tile takes its id, position, names and icon from the AreaModel at the same index.
    /// Trinket positions and road paths come from MapData, whose lists must be at least
    /// totalTrinket and totalPath long. Road paths are assigned by reference.
    /// </summary>
    private void LoadLevelFromJSON()
    {
        MapData map = LoadJsonAndroid();

        for (int i = 0; i < totalLevel; i++)
        {
            tiles[i].id = i + 1;

            AreaModel areaModel;

            areaModel = areaModelList.Get(i);
            tiles[i].areaId = areaModel.AreaId;
            tiles[i].transform.position = areaModel.Position;
            tiles[i].levelName = areaModel.AreaName;
            tiles[i].levelDescription = areaModel.AreaDescription;
            tiles[i].areaIconId = areaModel.ResourceName;

            bool isUnlocked = areaModel.IsUnlocked(userModel);

            if(tiles[i] != null)
            {
                tiles[i].isUnlocked = isUnlocked;
            }

            // Only locked tiles change here. Unlocked tiles keep the collider and animation the
            // prefab gave them.
            if(!tiles[i].isUnlocked)
            {
                tiles[i].Collider.enabled = false;
                tiles[i].SkelAnim.AnimationState.SetAnimation(0, "locked", true);
            }

            // Counts the stages whose area id matches this area.
            tiles[i].totalLevel = levelModelList.GetByAreaId(areaModel.AreaId).Count;
        }

        for (int i = 0; i < totalTrinket; i++)
        {
            trinkets[i].position = map.trinkets[i];
        }

        for (int i = 0; i < totalPath; i++)
        {
            roads[i].paths = map.roads[i].paths;
        }
    }
    #region Progress
    public string GetCurrentRegionName()
    {
        return tiles[currentLevel].levelName;
    }

    /// <summary>
    /// Produces text such as 12/40: levels cleared over the count of all stages.
    /// </summary>
    public string GetTotalClearedLevel()
    {
        return userModel.TotalLevelCleared() + "/" + levelModelList.GetCount();
    }

    public void DeselectAllLevel()
    {
        foreach (Node node in tiles)
        {
            node.SetSelected(false);
        }
    }

    /// <summary>
    /// True when the first entry of userModel.Unlock(index), the slot UpdateUnlockStatus writes for
    /// difficulty 0, is above zero.
    /// </summary>
    public bool IsNextAreaAlreadyUnlocked(int index)
    {
        int[] difficultyIndex = userModel.Unlock(index);

        return difficultyIndex[0] > 0 ? true : false;
    }
    #endregion

    /// <summary>
    /// Only ever raises a stored value. With 2 stored, a value of 1 changes nothing and a value of
    /// 3 writes 3.
    /// </summary>
    public void UpdateUnlockStatus(int index, int difficulty, int value)
    {
        if(value > userModel.Unlock(index)[difficulty])
            userModel.UpdateUnlock(index, difficulty, value);
    }

    public void SetNewPlayerPosition(int id)
    {
        StartCoroutine(WalkToward(id));
    }

    public void SetTargetForCamera(Vector2 target)
    {
        cameraManager.SetTarget(target);
    }

    /// <summary>
    /// Moves one tile per loop pass: forward along roads[currentLevel] in waypoint order, or
    /// backward along roads[currentLevel - 1] in reverse. Only at the last tile does it step on to
    /// that tile's position plus its offsets. From 1 to 3 it walks road 1, road 2, then to tile 3;
    /// from 3 to 1 it walks road 2 and then road 1, each reversed. When levelId equals currentLevel
    /// the loop never runs.
    /// </summary>
    private IEnumerator WalkToward(int levelId)
    {
        isWalking = true;

        int delta = 0;
        if(currentLevel < levelId)
        {
            delta = 1;
        }
        else
        {
            delta = -1;
        }

        while(currentLevel != levelId)
        {
            if(delta > 0)
            {
                for (int i = 0; i < roads[currentLevel].Length; i++)
                {
                    Vector2 waypoint = SetWaypoint(roads[currentLevel].paths[i]);
                    // MoveTowards never overshoots, so the position lands exactly on the waypoint
                    // and the loop ends. Each step waits one frame.
                    while (player.position != (Vector3)waypoint)
                    {
                        player.position = Vector3.MoveTowards(player.position, waypoint, playerSpeed * Time.deltaTime);
                        yield return null;
                    }
                }
            }
            else
            {
                for (int i = roads[currentLevel - 1].Length - 1; i > -1; i--)
                {
                    Vector2 waypoint = SetWaypoint(roads[currentLevel - 1].paths[i]);
                    while (player.position != (Vector3)waypoint)
                    {
                        player.position = Vector3.MoveTowards(player.position, waypoint, playerSpeed * Time.deltaTime);
                        yield return null;
                    }
                }
            }

            int newLevel = currentLevel + delta;
            if (newLevel == levelId)
            {
                Transform target = tiles[newLevel].transform;
                float offsetX = tiles[newLevel].offsetX;
                float offsetY = tiles[newLevel].offsetY;
                Vector2 waypoint = new Vector2(target.position.x + offsetX, target.position.y + offsetY);
                while (player.position != (Vector3)waypoint)
                {
                    player.position = Vector3.MoveTowards(player.position, waypoint, playerSpeed * Time.deltaTime);
                    yield return null;
                }
            }

            currentLevel = newLevel;
        }

        isWalking = false;

        if (WorldMap.instance != null)
        {
            WorldMap.instance.UpdateRegionName();
        }
    }

    /// <summary>
    /// Does nothing while the player walks. Otherwise it clears tile selection and sets the flag
    /// that stops camera dragging. It fetches the popup from UiManager when none is held, then
    /// fills it for the current tile.
    /// </summary>
    public void EnablePopUp()
    {
        if(isWalking == false)
        {
            DeselectAllLevel();
            isPopUp = true;

            if (levelSelectPopUp != null)
            {
                levelSelectPopUp.SetActive(true);
                MenuLevelData.instance.SetLevelData(tiles[currentLevel], levelModelList);
            }
            else
            {
                levelSelectPopUp = UiManager.instance.GetUIObject("SelectLevel");
                levelSelectPopUp.SetActive(true);
                MenuLevelData.instance.SetLevelData(tiles[currentLevel], levelModelList);
            }

			MenuLevelData.instance.SetAnim("In");
        }
    }

    /// <summary>
    /// Same as EnablePopUp but for the tile at index, which need not be the current tile.
    /// </summary>
    public void EnablePopUp2(int index)
    {
		if (isWalking == false)
		{
			DeselectAllLevel();
			isPopUp = true;

			if (levelSelectPopUp != null)
			{
				levelSelectPopUp.SetActive(true);
				MenuLevelData.instance.SetLevelData(tiles[index], levelModelList);
				MenuLevelData.instance.SetAnim("In");
			}
			else
			{
				levelSelectPopUp = UiManager.instance.GetUIObject("SelectLevel");
				levelSelectPopUp.SetActive(true);
				MenuLevelData.instance.SetLevelData(tiles[index], levelModelList);
				MenuLevelData.instance.SetAnim("In");
			}
		}
	}

    private Vector2 SetWaypoint(Vector2 target)
    {
        return new Vector2(target.x, target.y + offsetY);
    }

    /// <summary>
    /// isPopUp is what IsHeroPrepActive returns, so this turns CameraManager's drag panning off or
    /// back on.
    /// </summary>
    public void SetNotDraggable(bool state)
    {
        //Toggle Popup
        isPopUp = state;
    }

    /// <summary>
    /// Hides the popup without clearing isPopUp.
    /// </summary>
    public void DestroyPopUp()
    {
        levelSelectPopUp.SetActive(false);
    }
}
