/*
 * Shows one monster in a tournament list and marks it when its box id is in
 * HeroMenuTournament.TargetBoxIds. UpdateMonster sets the model, starts the visual update and runs
 * Check. When the model is null, Check fetches the session box at this object's sibling index and
 * checks again. Disabling clears the model and the checklist mark, so each reuse starts empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterTournament : MonoBehaviour
{
    [SerializeField] private BoxModel boxModel;
    [SerializeField] private GameObject particle;

    private void Check()
    {
        if (boxModel != null)
        {
            if (HeroMenuTournament.TargetBoxIds.Contains(boxModel.BoxId))
            {
                // A target monster is passed to HeroMenuTournament.AddMonster rather than marked
                // here directly.
                AddToFormation();
            }
            else
            {
                DisableChecklist();
            }
        }
        else
        {
            boxModel = SessionManager.CurrentSession.GetMonsterBox().Get(transform.GetSiblingIndex());
            Check();
        }
    }

    private void OnDisable()
    {
        boxModel = null;
        DisableChecklist();
    }

    public void AddToFormation()
    {
        HeroMenuTournament.instance.AddMonster(this);
    }

    public void UpdateMonster(BoxModel model)
    {
        boxModel = model;
        StartCoroutine(GetComponent<PrefabMaterial>().SetStatusAsCoroutine(boxModel.Model));
        Check();
    }

    public void EnableChecklist()
    {
        GetComponent<PrefabMaterial>().EnableChecklist();
        particle.SetActive(true);
    }
    public void DisableChecklist()
    {
        GetComponent<PrefabMaterial>().DisableChecklist();
        particle.SetActive(false);
    }

    public BoxModel Model
    {
        get { return boxModel; }
    }
}
