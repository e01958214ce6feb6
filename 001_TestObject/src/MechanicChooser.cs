using UnityEngine;

/// <summary>
/// Battle-mode picker on the battle preparation screen: each button sets the battle controller to
/// turn-based or time-based play, then the picker hides.
/// </summary>
public class MechanicChooser : MonoBehaviour
{
    public void ChooseTurn()
    {
        BattleMaster.GetMaster().chooseTurn();
        gameObject.SetActive(false);
    }

    public void ChooseTime()
    {
        BattleMaster.GetMaster().ChooseTime();
        gameObject.SetActive(false);
    }
}
