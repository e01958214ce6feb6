/*
 * Instantiates the panel prefab under m_panelParent on the first ShowPanel; later calls do nothing
 * while that instance exists.
 */
using UnityEngine;

public class WebViewBtn : MonoBehaviour
{
    [SerializeField] GameObject m_panelPrefab;

    [SerializeField] Transform m_panelParent;

    public GameObject m_panel_instance;

    public void ShowPanel()
    {
        if (m_panel_instance == null)
        {
            m_panel_instance = Instantiate(m_panelPrefab, m_panelParent, false);
        } 
    }
}
