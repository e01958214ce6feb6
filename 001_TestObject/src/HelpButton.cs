/*
 * Makes its required Button open the help topic set in position, with the close button placed at
 * this button's world position.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class HelpButton : MonoBehaviour
{
    public HelpOn position;



    void Start()
    {
        GetComponent<Button>().onClick.AddListener(ShowHelp);
    }

	void ShowHelp()
    {
        HelpManager.ShowHelp(position, transform.position);
    }
}
