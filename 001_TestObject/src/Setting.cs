using UnityEngine;

/// <summary>
/// Settings popup ("PrefabSetting"). UiManager.settingOpen follows whether it is shown, so the
/// back button closes it first.
/// </summary>
public class Setting : MonoBehaviour
{
    private static Setting instance;

    // Hidden once the account is bound (registered players).
    [SerializeField]
    private GameObject bindingButton;

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        UiManager.settingOpen = true;
    }

    private void OnDisable()
    {
        UiManager.settingOpen = false;
    }

    public void Close()
    {
        AudioManager.instance.PlayUISFX(3);
        gameObject.SetActive(false);
    }

    public static void CloseStatic()
    {
        if (instance != null)
        {
            instance.Close();
        }
    }

    public void HideBindingBtn()
    {
        if (bindingButton != null)
        {
            bindingButton.SetActive(false);
        }
    }
}
