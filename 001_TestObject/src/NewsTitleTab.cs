/*
 * A clickable news headline: SetTitle stores a model and shows its title, and a click opens the
 * model's URL through NewsManager and disables this button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NewsTitleTab : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI title = null;
    [SerializeField]
    private NewsModel model = null;
    private Button button;
    private Color alphaColor = new Color(1, 1, 1, 0);
    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(ViewContent);
    }
    public void SetTitle(NewsModel _model)
    {
        model = _model;
        title.text = model.Title;
    }

    public void ViewContent()
    {
        NewsManager.ViewNews(model.Url);
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        // Runs after ViewNews has re-enabled every tab, so only the selected tab stays disabled.
        button.interactable = false;
    }

    public void _Reset()
    {
        button.interactable = true;
    }


}
