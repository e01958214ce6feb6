using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One node of the evolution tree on the evolve tab. The node of the monster being viewed is the
/// default branch; a tap on another node shows that monster and, for a higher grade, what evolving
/// into it costs.
/// </summary>
public class EvolutionTreeAnimation : MonoBehaviour
{
    public MonsterModel monsterModel;
    /// <summary>
    /// Position of this node's monster in the viewed monster's evolution list, sent to the server
    /// when evolving; 0 when it is not a direct evolution.
    /// </summary>
    public int evolutionIndex;
    public bool isDefault;

    [SerializeField] private GameObject highlight;

    private PrefabMaterial pm;
    private CharacterManagerEvolve manager;

    private void Awake()
    {
        pm = GetComponent<PrefabMaterial>();
    }

    public void SetModel(MonsterModel model)
    {
        // Nodes can be filled while their container is still hidden, before Awake has run.
        if (!pm)
        {
            Awake();
        }

        manager = CharacterManagerEvolve.instance;
        monsterModel = model;
        pm.SetStatusMonster(model);
        highlight.SetActive(false);

        MonsterModel viewed = manager.monsterModel;
        List<EvolutionModel> evols = viewed.Evolutions;
        evolutionIndex = evols != null ? evols.FindIndex(x => x.MonsterId == model.MonsterId) : -1;
        if (evolutionIndex < 0)
        {
            evolutionIndex = 0;
        }

        isDefault = model.MonsterId == viewed.MonsterId;
        if (isDefault)
        {
            manager.defaultBranch = this;
            SetInfoMonster();
        }
    }

    /// <summary>
    /// Makes this node the selected one without a monster popup and with evolving disabled; used for
    /// the default branch.
    /// </summary>
    public void SetInfoMonster()
    {
        manager.SetToDefault(this);
        highlight.SetActive(true);
    }

    /// <summary>
    /// Button handler. Tapping the selected node again goes back to the default branch.
    /// </summary>
    public void Select()
    {
        manager.ShowMonster(this, evolutionIndex);
        if (manager.activeBranch == this)
        {
            highlight.SetActive(true);
        }
    }

    /// <summary>
    /// Same as a tap on the node, including the tree lines that lead to it.
    /// </summary>
    public void SetupDirectly()
    {
        GetComponent<TreeEvolutionSlot>().Setup();
        Select();
    }

    public void DisableHighlight()
    {
        highlight.SetActive(false);
    }
}
