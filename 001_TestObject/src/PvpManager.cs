/*
 * Switches the PVP screen's tabs and toggles the mascot shown when no opponent row is visible.
 * Show(index) activates one container and raises its tab button by distanceUp under the front
 * parent, lowering the previous one back under the back parent. The team and refresh button appear
 * only on tab 0. CheckEnemies counts active rows in PVP.TabList, while PVP calls ShowMascot and
 * HideMascot directly as the list changes.
 */
using UnityEngine;

public class PvpManager : MonoBehaviour {
    public static PvpManager instance;
    [SerializeField]
    private GameObject teamObject, buttonRefresh,  dustParticle, mascot;
    [SerializeField]
    private Transform[] frontBackButton;
    [SerializeField]
    private GameObject[] containers;
    [SerializeField]
    private ButtonText3[] buttons;
    private int counterRate;
    [SerializeField]
    private float dustAppears = 0.15f, distanceUp = 8;

    /// <summary>
    /// -1 until the first Show, so the first call has no button to lower.
    /// </summary>
    private int indexBefore = -1;

    private void Awake () {
        instance = this;
    }

    /// <summary>
    /// Resets to tab 0 on each opening. CheckEnemies runs 0.1 s later, so rows activated by then
    /// are counted.
    /// </summary>
    private void OnEnable () {
        Show (0);

        Invoke ("EnableParticle", dustAppears);
        Invoke ("CheckEnemies", 0.1f);
    }

    public void CheckEnemies () {
        if (PVP.TabList.Count <= 0)
            mascot.SetActive (true);
        else {
            int counter = 0;
            foreach (PVPEnemy item in PVP.TabList) {
                if (item.gameObject.activeInHierarchy) {
                    counter++;
                }
            }
            // The mascot shows when none of the pooled rows is active, including rows that are
            // merely hidden.
            mascot.SetActive (counter <= 0);
        }
    }

    public void ShowRatePopUp () {
        if (UIBattlePvpManager.instance != null) {
            if (UIBattlePvpManager.IsWin) {
                if (!UiManager.instance.isTutorialOn) {
                    UiManager.instance.SetRatePopUp (true);
                    UIBattlePvpManager.IsWin = false;
                }
            }
        }
    }

    private void EnableParticle () {
        dustParticle.SetActive (true);
    }

    /// <summary>
    /// Leaving tab 1 or 2 is refused until RankManager or HistoryManager reports isSpawned. This
    /// includes the Show(0) from OnEnable.
    /// </summary>
    public void Show (int index) {
        if ((indexBefore == 1) && (!RankManager.instance.isSpawned)) {
            return;
        }
        if ((indexBefore == 2) && (!HistoryManager.instance.isSpawned)) {
            return;
        }
        AudioManager.instance.PlayUISFX (UISFX.MOVE_PAGE);
        DisableContainer (index);
        buttons[index].transform.localPosition = TopPos (index);
        teamObject.SetActive (index == 0);
        buttonRefresh.SetActive (index == 0);
    }

    private void DisableContainer (int index) {
        foreach (GameObject c in containers) {
            c.SetActive (false);
        }
        containers[index].SetActive (true);
    }

    /// <summary>
    /// The previous button is lowered before indexBefore is overwritten. Reselecting the same tab
    /// nets out: a button at y 0 raised to 8 is lowered to 0, then raised to 8 again.
    /// </summary>
    private Vector3 TopPos (int index) {
        if (indexBefore >= 0) {
            buttons[indexBefore].transform.localPosition = BottomPos (indexBefore);
            buttons[indexBefore].transform.SetParent (frontBackButton[0]);
        }
        indexBefore = index;
        buttons[index].MyInteractable = false;
        buttons[index].transform.SetParent (frontBackButton[1]);
        Vector3 currentPos = buttons[index].transform.localPosition;
        return new Vector3 (currentPos.x, currentPos.y + distanceUp, currentPos.z);
    }

    private Vector3 BottomPos (int index) {
        buttons[index].MyInteractable = true;
        Vector3 currentPos = buttons[index].transform.localPosition;
        return new Vector3 (currentPos.x, currentPos.y - distanceUp, currentPos.z);
    }

    /// <summary>
    /// Needs instance, set in Awake; PVP calls this and HideMascot as the row list changes.
    /// </summary>
    public static void ShowMascot () {
        instance.mascot.SetActive (true);
    }

    public static void HideMascot () {
        instance.mascot.SetActive (false);
    }
}
