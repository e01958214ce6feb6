/*
 * Holds the help model list plus the text box, sprites and arrow sprites that rebuilt help images
 * use.
 */
using UnityEngine;
using UnityEngine.UI;

public class DataHelp : MonoBehaviour {

    static DataHelp instance;

    public HelpModelList list;

    public TMPro.TextMeshProUGUI textBox;
    public RectTransform closeButton;
    public Transform container;
    public Sprite square;
    public Sprite box;
    public Sprite[] arrow;
}
