/*
 * Handles the back action for a two-view profile panel while enabled: from the avatar view it
 * returns to the info view and replays the "In" tween, and from the info view it clears the main
 * menu's profile flag and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class AvatarChooser : MonoBehaviour
{
    [SerializeField]
    private GameObject info;
    [SerializeField]
    private GameObject avatar;

    private void OnEnable()
    {
        UiManager.instance.backClick += Back;
    }

    private void OnDisable()
    {
        UiManager.instance.backClick -= Back;
    }

    private void Back()
    {
        if (avatar.activeInHierarchy)
        {
            avatar.SetActive(false);
            info.SetActive(true);
            GetComponent<LeantweenHelper>().Play("In");
        }
        else if (info.activeInHierarchy)
        {
            MainMenu.instance.playerProfileActv = false;
            gameObject.SetActive(false);
        }
    }
}
