/*
 * Instantiates each prefab in doLoad under coreObject, one per fixed update. Each prefab entry is
 * replaced by its instance, and progress is reported to the title screen. Get then finds an
 * instance by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameObjectLoader : MonoBehaviour
{
    public static GameObjectLoader GetObj;
    [SerializeField]
    GameObject coreObject;

    [SerializeField]
    GameObject[] doLoad;
    [SerializeField]
    List<string> nameObj = new List<string>();

    public IEnumerator LoadObject()
    {
        GetObj = this;
        int lengthSc = doLoad.Length;
        // Each step adds 1/lengthSc to progress. With 4 prefabs the bar reaches 0.25, 0.5, 0.75
        // and 1.0, while the label counts 0/4 to 3/4.
        float result = 1f/lengthSc;
        float counter = 0f;

        UIContentModelList contentModel = DataLoader.LoadUIContent();

        string initialize = contentModel.Get("txt_INITIALIZING").Content;

        for (int i = 0; i < lengthSc; i++)
        {
            GameObject go = GameObject.Instantiate(doLoad[i], coreObject.transform);
            go.name = doLoad[i].name;
            nameObj.Add(go.name);
            doLoad[i] = go;
            counter += result;
            TitleScreen.instance.ChangeLoadingState(counter, initialize + i + "/" + lengthSc);
            yield return new WaitForFixedUpdate();
        }
        yield return true;
    }

    /// <summary>
    /// Relies on nameObj and doLoad sharing indices, which holds because both are filled in the
    /// same loop step.
    /// </summary>
    public GameObject Get(string n)
    {
        return doLoad[nameObj.IndexOf(n)];
    }
}
