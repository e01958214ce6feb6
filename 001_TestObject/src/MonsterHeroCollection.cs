/*
 * Keeps a box model and its list index for one collection entry. Set stores both and waits for the
 * material status update, and Select hands both to HeroCollection.instance.ShowPopup.
 */
using System.Collections;
using UnityEngine;

public class MonsterHeroCollection : MonoBehaviour
{
    [SerializeField] private BoxModel boxModel;

    private int index;

    public void Select()
    {
        HeroCollection.instance.ShowPopup(boxModel, index);
    }

    public IEnumerator Set(BoxModel model, int _index)
    {
        index = _index;
        boxModel = model;
        yield return StartCoroutine(GetComponent<PrefabMaterial>().SetStatusAsCoroutine(model.Model));
    }

}
