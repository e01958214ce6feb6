/*
 * Keeps one shared loader for asset bundles read from files under the persistent data path.
 * Initiate must run before Instance is used, since Instance stays null until then. LoadMapBundle
 * fills the two map slots on first use and reads prefabs from the world-map bundle, and
 * UnloadMapBundle releases both slots together.
 */
using UnityEngine;

public class AssetBundleManager {

    /// <summary>
    /// Bundle files are read from this folder plus the bundle name, e.g. DATA_PATH_ANDROID +
    /// "map/worldmap.x"; LoadAssetBundle uses only this path.
    /// </summary>
    public static string DATA_PATH_ANDROID = Application.persistentDataPath + "/Android/";

    public static string DATA_PATH_IOS = Application.persistentDataPath + "/IOS/";

    private static AssetBundleManager instance;

    private AssetBundle[] mapBundleList;
    private AssetBundle[] monsterBundleList;

    /// <summary>
    /// Sizes the constructor gives the slot arrays; LoadMapBundle fills slot 0 with the player
    /// bundle and slot 1 with the world map.
    /// </summary>
    private int totalMapBundle = 2;
    private int totalMonsterBundle = 49;
    private string player = "map/player.x";
    private string worldMap = "map/worldmap.x";

    private AssetBundleManager() {
        mapBundleList = new AssetBundle[totalMapBundle];
        monsterBundleList = new AssetBundle[totalMonsterBundle];
    }

    public static AssetBundleManager Instance {
        get {
            return instance;
        }
    }

    public static void Initiate() {
        instance = new AssetBundleManager();
    }

    /// <summary>
    /// Loads the player bundle and the world-map bundle if they are not loaded yet, then reads the
    /// asset from the last slot, which is the world map. Calling it twice without UnloadMapBundle
    /// reuses the bundles already loaded.
    /// </summary>
    public GameObject LoadMapBundle(string assetName) {
        if(mapBundleList[0] == null)
            mapBundleList[0] = LoadAssetBundle(player);
        if(mapBundleList[1] == null)
            mapBundleList[1] = LoadAssetBundle(worldMap);
        return LoadGameObject(mapBundleList[mapBundleList.Length-1],assetName);
    }

    public void UnloadMapBundle() {
        foreach(AssetBundle bundle in mapBundleList) {
            UnloadBundle(bundle);
        }
    }

    /// <summary>
    /// AssetBundle.LoadFromFile gives null when the file cannot be loaded, and that null passes
    /// through LoadGameObject and LoadAllAssets, which return null for it.
    /// </summary>
    public AssetBundle LoadAssetBundle(string bundleName) {
        AssetBundle bundle = AssetBundle.LoadFromFile(DATA_PATH_ANDROID+bundleName);
        if(bundle == null)
            return null;
        HandleShaders(bundle);
        return bundle;
    }

    public GameObject[] LoadAllAssets(AssetBundle bundle) {
        if(bundle == null)
            return null;
        return bundle.LoadAllAssets<GameObject>();
    }

    public GameObject LoadGameObject(AssetBundle bundle, string assetName) {
        if(bundle == null)
            return null;
        return bundle.LoadAsset<GameObject>(assetName);
    }

    public void DownloadAssetbundles() {
    }

    private void UnloadBundle(AssetBundle bundle) {
        
        if(bundle != null) {
            // Unload(true) also unloads the objects already loaded from the bundle, so references
            // taken from it earlier go missing.
            bundle.Unload(true);    
        }
    }

    private void HandleShaders(AssetBundle bundle) {
    }
}
