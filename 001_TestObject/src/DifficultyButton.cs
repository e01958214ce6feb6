/*
 * On click, plays the select sound and passes this button's index and indexDifficult to
 * MenuLevelData.SetupDifficulty.
 */
using UnityEngine;
using UnityEngine.UI;

public class DifficultyButton : MonoBehaviour
{
    public int index;
    public int indexDifficult;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(ChooseDifficulty);
    }

    void ChooseDifficulty(){
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        MenuLevelData.instance.SetupDifficulty(index, indexDifficult);
    }
}
