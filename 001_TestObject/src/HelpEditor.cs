/*
 * Captures the layout of this object's child UI elements into a new help model, rebuilds Image
 * objects on a canvas from the first stored model, removes what it built, and writes the whole
 * model list to a JSON text file. SetupData sorts each child by a three-letter name prefix and
 * appends its rect data to packed strings. SpawnImage reads position, size and anchor arrays from
 * list entry 0 and records every clone in spawned, which DeleteAll then destroys. Deserialize and
 * SpawnImage both use only the first model.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HelpEditor : MonoBehaviour {

    /// <summary>
    /// Every object SpawnImage creates, kept so DeleteAll can remove them.
    /// </summary>
    List<GameObject> spawned = new List<GameObject>();


    public void SetupData()
    {

        DataHelp dataHelp = GetComponent<DataHelp>();
        HelpModel model = new HelpModel();
        int childcount = transform.childCount;
        // Id is the list count before the Add at the end, so it equals the new model's index; with
        // two models stored, it becomes "2".
        model.Id = dataHelp.list.List.Count.ToString();
        for (int i = 0; i < childcount; i++)
        {
            RectTransform rct = transform.GetChild(i).GetComponent<RectTransform>();
            // The first three characters pick the kind: "sqr", "arr", "box" or "clo"; any other
            // prefix is ignored.
            string name = rct.name.Substring(0, 3);

            Vector2 basePosition = rct.anchoredPosition;
            Vector2 sizeDelta = rct.sizeDelta;
            Vector2 anchorMin = rct.anchorMin;
            Vector2 anchorMax = rct.anchorMax;
            string sprite = string.Empty;
            if (rct.GetComponent<Image>() != null)
            {
                sprite = rct.GetComponent<Image>().sprite.name;
            }
            float rotation = rct.eulerAngles.z;
            switch (name)
            {
                case "sqr":
                    string plus = string.Empty;
                    // Entries are joined by ':' only after the first one, so the result reads
                    // "x,y;w,h;minX,minY;maxX,maxY:x,y;...".
                    if (model.Square != null)
                    {
                        plus = ":";
                    }
                    // F0 rounds position and size to whole numbers, so (120.4, -35.6) becomes
                    // "120,-36"; anchors keep their default float text.
                    model.Square = model.Square + plus + basePosition.x.ToString("F0") + "," + basePosition.y.ToString("F0") + ";"
                        + sizeDelta.x.ToString("F0") + "," + sizeDelta.y.ToString("F0") + ";"
                        + anchorMin.x + "," + anchorMin.y + ";" + anchorMax.x + "," + anchorMax.y;
                    break;
                case "arr":
                    string plus2 = string.Empty;
                    if (model.Arrow != null)
                    {
                        plus2 = ":";
                    }
                    // The arrow entry starts with the part of the sprite name after the first
                    // underscore ("arrow_2" gives "2") and ends with rotation and rounded x scale.
                    model.Arrow = model.Arrow + plus2 + sprite.Split('_')[1] + ";" + basePosition.x.ToString("F0") + "," + basePosition.y.ToString("F0") + ";"
                        + sizeDelta.x.ToString("F0") + "," + sizeDelta.y.ToString("F0") + ";"
                        + anchorMin.x + "," + anchorMin.y + ";" + anchorMax.x + "," + anchorMax.y + ";"
                        + rotation.ToString("F0") + ";" + rct.localScale.x.ToString("F0");
                    break;
                case "box":
                    string plus3 = string.Empty;
                    if (model.Box != null)
                    {
                        plus3 = ":";
                    }
                    model.Box = model.Box + plus3 + basePosition.x.ToString("F0") + "," + basePosition.y.ToString("F0") + ";"
                        + sizeDelta.x.ToString("F0") + "," + sizeDelta.y.ToString("F0") + ";"
                        + anchorMin.x + "," + anchorMin.y + ";" + anchorMax.x + "," + anchorMax.y;
                    // Keys reuses the Box separator, so each key stays at the same index as its
                    // box; it stores the name of the first TextMeshProUGUI found under the box.
                    model.Keys = model.Keys + plus3 + rct.GetComponentInChildren<TextMeshProUGUI>().name;
                    break;
                case "clo":
                    // Unlike the other three kinds, Close gets no ':' separator between entries.
                    model.Close = model.Close
                        + basePosition.x.ToString("F0") + "," + basePosition.y.ToString("F0") + ";"
                        + sizeDelta.x.ToString("F0") + "," + sizeDelta.y.ToString("F0") + ";"
                        + anchorMin.x + "," + anchorMin.y + ";" + anchorMax.x + "," + anchorMax.y;
                    break;
                default:
                    break;
            }

        }
        dataHelp.list.List.Add(model);
    }

    public void Deserialize()
    {
        DataHelp dataHelp = GetComponent<DataHelp>();
        HelpModel model = dataHelp.list.List[0];
        model.Deserialize();
    }

    public void SpawnImage()
    {
        // All clones are parented to the first Canvas this lookup returns.
        Transform canvas = GameObject.FindObjectOfType<Canvas>().transform;
        DataHelp dataHelp = GetComponent<DataHelp>();
        HelpModel model = dataHelp.list.List[0];
        // A bare scene object used only as a clone source; it is destroyed once all copies exist.
        GameObject template = new GameObject();
        int squareSpawn = model.SquarePosition.Length;
        for (int i = 0; i < squareSpawn; i++)
        {
            GameObject go = Instantiate(template, canvas);
            go.name = "Square";
            // Adding a RectTransform replaces the plain Transform so anchors and size can be set.
            go.AddComponent<RectTransform>();
            RectTransform rct = go.GetComponent<RectTransform>();
            rct.gameObject.AddComponent<Image>();
            Image img = rct.GetComponent<Image>();
            img.sprite = dataHelp.square;
            img.type = Image.Type.Sliced;
            img.raycastTarget = false;
            rct.anchorMin = model.SquareMin[i];
            rct.anchorMax = model.SquareMax[i];
            rct.anchoredPosition = model.SquarePosition[i];
            rct.sizeDelta = model.SquareSize[i];

            spawned.Add(go);
        }

        GameObject boxTemp = new GameObject();
        GameObject text = new GameObject();
        // Every box clone carries a copy of this text child, with anchors and size copied from the
        // DataHelp text box.
        text.transform.SetParent(boxTemp.transform);
        text.AddComponent<TextMeshProUGUI>();
        TextMeshProUGUI boxText = text.GetComponent<TextMeshProUGUI>();
        boxText.rectTransform.anchorMin = dataHelp.textBox.rectTransform.anchorMin;
        boxText.rectTransform.anchorMax = dataHelp.textBox.rectTransform.anchorMax;
        boxText.rectTransform.sizeDelta = dataHelp.textBox.rectTransform.sizeDelta;
        text.name = "text";
        squareSpawn = model.BoxPosition.Length;
        for (int i = 0; i < squareSpawn; i++)
        {
            GameObject go = Instantiate(boxTemp, canvas);
            go.name = "Box";
            go.AddComponent<RectTransform>();
            RectTransform rct = go.GetComponent<RectTransform>();
            rct.gameObject.AddComponent<Image>();
            Image img = rct.GetComponent<Image>();
            img.sprite = dataHelp.box;
            img.type = Image.Type.Sliced;
            img.raycastTarget = false;
            rct.anchorMin = model.BoxMin[i];
            rct.anchorMax = model.BoxMax[i];
            rct.anchoredPosition = model.BoxPosition[i];
            rct.sizeDelta = model.BoxSize[i];
            spawned.Add(go);
        }

        squareSpawn = model.ArrowPosition.Length;
        for (int i = 0; i < squareSpawn; i++)
        {
            GameObject go = Instantiate(template, canvas);
            go.name = "Arrow";
            go.AddComponent<RectTransform>();
            RectTransform rct = go.GetComponent<RectTransform>();
            rct.gameObject.AddComponent<Image>();
            Image img = rct.GetComponent<Image>();
            // IdArrow[i] indexes the DataHelp arrow sprites, so it must stay within that array's
            // bounds.
            img.sprite = dataHelp.arrow[model.IdArrow[i]];
            img.type = Image.Type.Simple;
            img.raycastTarget = false;
            rct.anchorMin = model.ArrowMin[i];
            rct.anchorMax = model.ArrowMax[i];
            rct.anchoredPosition = model.ArrowPosition[i];
            rct.sizeDelta = model.ArrowSize[i];
            rct.eulerAngles = new Vector3(0,0,model.ArrowRotation[i]);
            // A negative x scale, such as -1, mirrors the arrow horizontally.
            rct.localScale = new Vector3(model.ArrowScale[i],1,1);
            spawned.Add(go);
        }

        // DestroyImmediate also works outside play mode, where Destroy is not allowed.
        DestroyImmediate(template);
        DestroyImmediate(boxTemp);

    }


    public void DeleteAll()
    {
        foreach (var item in spawned)
        {
            DestroyImmediate(item);

        }
        // Clearing after destroying stops a second DeleteAll from touching destroyed objects.
        spawned.Clear();
    }

    public void SaveData()
    {
        string json = JsonHelper.ToJson(GetComponent<DataHelp>().list.List.ToArray());
        // FileMode.Create overwrites any existing file; the relative path resolves against the
        // working directory.
        using (System.IO.FileStream Stream = new System.IO.FileStream("Assets/Resources/JSON/HelpData.txt", System.IO.FileMode.Create))
        {
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Stream))
            {
                sw.Write(json);

            }
        }
    }

}
