/*
 * Opens the shop at a given tab from a currency button. It refuses first if an active hero or
 * tournament formation screen fails its own check. From the world map it goes through
 * WorldMap.ToShop; otherwise it stores the tab on ShopManager and opens the shop through
 * UiManager. It then closes the news and shows the chosen item list.
 */
using UnityEngine;

public class AddCurrencyButton : MonoBehaviour
{
    public static AddCurrencyButton instance;

    private void Awake()
    {
        instance = this;
    }

    public void GoToShopWithIndex(int shopIndex)
    {
        // An invalid formation on an active screen shows its error and returns before any shop
        // navigation.
        if (HeroMenu.instance != null 
            && HeroMenu.instance.gameObject.activeInHierarchy
            && !HeroMenu.instance.CheckMonsters())
        {
            Formation.ErrorFormation();
            
            return;
        }
        if (HeroMenuTournament.instance != null
            && HeroMenuTournament.instance.gameObject.activeInHierarchy
            && !HeroMenuTournament.instance.CheckId())
        {
            HeroMenuTournament.ErrorFormation();
            return;
        }
        if (WorldMap.instance!=null && WorldMap.instance.gameObject.activeSelf)
        {
            WorldMap.instance.ToShop();
        }
        else
        {
            //set shop index on shopmanager
            if(ShopManager.instance!=null)
                ShopManager.ShopType = shopIndex;
            
            UiManager.instance.OpenShopDirectly("HeroMenu");
        }
        //close news before open shop
        NewsManager.CloseNews();
        // Runs after either navigation path.
        ShopManager.instance.ShowItemListInShop(shopIndex);
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
    }
}
