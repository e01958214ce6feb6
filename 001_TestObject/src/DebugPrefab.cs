/*
 * Debug overlay: a toggle button shows or hides a panel, AddButton fills the panel's grid with
 * DebugButtonItem copies, and Update displays a smoothed frame time, FPS and managed heap size.
 * Smoothing runs every frame while the text refreshes every delay seconds; the application version
 * is written once at Start.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public class DebugPrefab : MonoBehaviour
{
    public Button debugBtn;
    public GameObject debugContainer;
    public DebugButtonItem btnPrefab;
    public RectTransform gridContainer;
    public TextMeshProUGUI fpsVal;
    public TextMeshProUGUI version;
    public TextMeshProUGUI memoryCons;

    private float timer = 0f;

    /// <summary>
    /// Seconds between text refreshes.
    /// </summary>
    public float delay = 0.5f;

    /// <summary>
    /// Running average of frame time; it starts at 0, so the first readings are low.
    /// </summary>
    private float deltaTime = 0.0f;
    private Vector3 v3zero = new Vector3(0f, 0f, 0f);

    private void Start()
    {
        debugBtn.onClick.AddListener(ClickDebugBtn);
        version.text = "v: " + Application.version;
    }

    void ClickDebugBtn()
    {
        // Uses activeInHierarchy, so under an inactive parent a click sets the container active
        // yet it stays hidden.
        debugContainer.SetActive(!debugContainer.activeInHierarchy);
    }

    public void AddButton(string buttonName, UnityEngine.Events.UnityAction callback)
    {
        DebugButtonItem btnInstance = Instantiate(btnPrefab, v3zero, Quaternion.identity);
        // Passing false keeps the prefab's local layout values instead of preserving its world
        // position.
        btnInstance.rectTransform.SetParent(gridContainer, false);

        btnInstance.SetBtn(buttonName, callback);
    }

    private void Update()
    {
        timer += Time.deltaTime;
        // Each frame moves the average 10% toward the latest frame time; from 0.016 s, a 0.026 s
        // frame gives 0.017 s.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;

        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;

        if (timer > delay)
        {
            // Near-zero averages would give an enormous or infinite fps, so 0 fps is shown and
            // memory is left out; memory is bytes divided by 1024, truncated to KB.
            if (msec > 0.00001f)
                fpsVal.text = string.Format("{0:0.0} ms ({1:0.} fps {2} KB )", msec, fps, System.GC.GetTotalMemory(false) / 1024);
            else
                fpsVal.text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, 0);

            timer = 0f;
        }
    }
}
