/*
 * Fills a stat panel from a MonsterModel: eight text slots in fixed order, with hit, critical and
 * dodge suffixed by "%", plus up to two element icons. The static instance points at the last
 * panel to run Awake. Close plays "Out" and destroys the object 0.3 s later, while Mati destroys
 * it at once.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MonsterInformation : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI[] attribute;
    [SerializeField] private Image[] elements;
    private LeantweenHelper anim;

    public static MonsterInformation instance;

    private void Awake()
    {
        instance = this;
        anim = GetComponent<LeantweenHelper>();
    }

    public void Close()
    {
        anim.Play("Out");
        Destroy(gameObject, 0.3f);
    }

    public void Mati()
    {
        Destroy(gameObject);
    }

    public void Set(MonsterModel model)
    {
        attribute[0].text = model.MonsterName;
        attribute[1].text = model.HP.ToString();
        attribute[2].text = model.Defense.ToString();
        attribute[3].text = model.Attack.ToString();
        attribute[4].text = model.Speed.ToString();
        attribute[5].text = model.Hit.ToString() + "%";
        attribute[6].text = model.Critical.ToString() + "%";
        attribute[7].text = model.Dodge.ToString() + "%";
        // ElementIcon holds space-separated element names, and a second name switches on the
        // second icon.
        string[] elems = model.ElementIcon.Split(' ');
        if (elems.Length > 1)
        {
            elements[1].gameObject.SetActive(true);
            elements[1].sprite = SpriteManager.TakeElement(elems[1]);
        }
        // The first name is passed for the first slot.
        elements[0].sprite = SpriteManager.TakeElement(elems[0]);
        
    }
}
