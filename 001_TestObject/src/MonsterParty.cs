/*
 * Holds a MonsterHeroMenu reference set from outside. SetOff passes it to
 * Formation.instance.Change only while HeroMenu.IsOnFormation is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterParty : MonoBehaviour
{
    [SerializeField] private MonsterHeroMenu monsterHeroMenu;

    public void SetOff()
    {
        if (HeroMenu.IsOnFormation)
        {
            Formation.instance.Change(monsterHeroMenu);
        }
    }

    public void SetMonsterHeroMenu(MonsterHeroMenu _monsterHeroMenu)
    {
        monsterHeroMenu = _monsterHeroMenu;
    }
}
