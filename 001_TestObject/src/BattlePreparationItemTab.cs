/*
 * Shows one inventory item in the battle preparation list: Set binds the item and prints its
 * quantity, a click hands this tab to BattlePreparation.instance.TabEquipSelected, and Selected
 * and Deselected toggle the highlight frame.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BattlePreparationItemTab : MonoBehaviour
{
    public InventoryItemModel theItem;

    [SerializeField] Image[] allImage;
    [SerializeField] Image itemFrameSelected;

    public TextMeshProUGUI itemStack;
    public int currentQuantity;

    public static int indexing;

    public bool selected;

    public void Set(int quantity, InventoryItemModel theInventoryItemModel)
    {
        theItem = theInventoryItemModel;

        // Every Set starts with the highlight hidden, so a rebound tab shows no stale selection.
        itemFrameSelected.gameObject.SetActive(false);

        itemStack.text = quantity.ToString();

        int max = allImage.Length;

        // A quantity of zero or less greys the count and every image; anything above zero is
        // white.
        if (quantity <= 0) {
            itemStack.color = Color.gray;

            for (int i = 0; i < max; i++) {
                allImage[i].color = Color.gray;
            }
        } else {
            itemStack.color = Color.white;

            for (int i = 0; i < max; i++) {
                allImage[i].color = Color.white;
            }
        }
    }

    public void Clicked()
    {
        BattlePreparation.instance.TabEquipSelected(this);
    }

    public void Selected()
    {
        itemFrameSelected.gameObject.SetActive(true);
    }

    public void Deselected()
    {
        itemFrameSelected.gameObject.SetActive(false);
    }
}
