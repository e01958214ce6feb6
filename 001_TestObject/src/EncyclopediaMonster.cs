/*
 * One monster entry in the encyclopedia. It colors the monster white if the player's box holds its
 * ID, and grey otherwise. Creeps and bosses are always white. SetStatus waits for the prefab to
 * finish before coloring, while vSetStatus starts the prefab routine without waiting for it.
 * Disabling cancels tweens and collapses the first child. Re-enabling re-checks ownership only
 * after one full check has completed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EncyclopediaMonster : MonoBehaviour
{
	public MonsterModel model;
    private PrefabMaterial pm;
    private EncyclopediaMonsterIndex manager;

    private bool initialized;
    
	private Color greyColor;
    private Color alpha;
    private Image bg;

	void Awake () {
		pm = GetComponent<PrefabMaterial>();
        manager = EncyclopediaMonsterIndex.instance;
        greyColor = new Color(0.5f, 0.5f, 0.5f);
        // Alpha 0.01 leaves the element background almost invisible.
        alpha = new Color(1, 1, 1, 0.01f);
        bg = pm.bgElementImage;
    }
    
    void OnDisable()
    {
        LeanTween.cancel(gameObject);
        transform.GetChild(0).localScale = Vector3.zero;
    }

    void OnEnable()
    {
        if(initialized)
            StartCoroutine(CheckStatus());
    }

    public IEnumerator SetStatus()
    {
        yield return StartCoroutine(pm.SetStatusAsCoroutine(model));
        yield return StartCoroutine(CheckStatus());

    }

    public IEnumerator vSetStatus()
    {
        StartCoroutine(pm.SetStatusAsCoroutine(model));
        yield return StartCoroutine(CheckStatus());
    }

    IEnumerator CheckStatus()
    {
        // Creeps and bosses leave without setting initialized, so OnEnable never re-checks them.
        if (model.Role == MonsterRole.CREEP || model.Role == MonsterRole.BOSS)
        {
            pm.monsterImage.color = Color.white;
            yield break;
        }

        MonsterBox box = SessionManager.CurrentSession.GetMonsterBox();

        //Check the monster in the list
        BoxModel boxModel = box.List.Find((BoxModel mod) =>
        {
            return mod.MonsterId == model.MonsterId;
        });

        // One frame passes between the lookup and the recoloring.
        yield return null;

        bg.color = alpha;

        if(boxModel != null)
        {
            //Enable Monster
            pm.monsterImage.color = Color.white;

        }
        else
        {
            //Grey out the monster
            pm.monsterImage.color = greyColor;

        }
        initialized = true;
        
    }

	public void SetInfo()
    {
        manager.SetMonsterInfo(model);
    }
  
}
