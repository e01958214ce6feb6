/*
 * A clickable map region that, when tapped while the map is idle, either opens the region's popup
 * or sends the player toward it. Selected compares the 1-based id with MapManager's current level,
 * and the other fields carry region data.
 */
using UnityEngine;
using Spine.Unity;

[System.Serializable]
public class Node : MonoBehaviour
{
    [Header("Region Data")]
    public int id;
    public float offsetX;
    public float offsetY;
    [HideInInspector]
    public int areaId;
    [HideInInspector]
    public string levelName;
    [HideInInspector]
    public string levelDescription;

    [HideInInspector]
    public string areaIconId;
    public string areaBackground;

    [HideInInspector]
    public bool isUnlocked;
    public int totalLevelCleared;
    [HideInInspector]
    public int totalLevel;

    [Header("Animation/Collider")]
    [SerializeField]
    private SkeletonAnimation skAnim;
    [SerializeField]
    private Collider col;

    bool isSelected;

    public SkeletonAnimation SkelAnim
    {
        get { return skAnim; }
    }

    public Collider Collider
    {
        get { return col; }
    }

    /// <summary>
    /// Unity calls this when the mouse is released over the same collider it was pressed on.
    /// </summary>
    public void OnMouseUpAsButton()
    {
        Selected();
    }

    /// <summary>
    /// Ignored while the player is walking. id is 1-based, so id 3 maps to location 2. If that
    /// location is the current level, the popup opens; otherwise the player is moved there. Both
    /// branches also require no active hero prep, no warning, a draggable map and a closed top
    /// menu. Both play the tap animation once and then queue the looping unlocked one.
    /// </summary>
    public void Selected()
    {
        if (!MapManager.instance.IsPlayerWalking)
        {
            int selectedLoc = this.id - 1;
            if (MapManager.instance.CurrentLevel == selectedLoc)
            {
                if (!MapManager.instance.IsHeroPrepActive && !WorldMap.instance.isWarningOn && WorldMap.instance.isDraggable && !DropDownTopMenu.instance.IsOpen)
                {
                    AudioManager.instance.PlayUISFX(UISFX.SELECT);
                    SkelAnim.AnimationState.SetAnimation(0, "tap", false);
                    SkelAnim.AnimationState.AddAnimation(0, "unlocked", true, 0f);
                    MapManager.instance.EnablePopUp();
                }
            }
            else
            {
                if (!MapManager.instance.IsHeroPrepActive && !WorldMap.instance.isWarningOn && WorldMap.instance.isDraggable && !DropDownTopMenu.instance.IsOpen)
                {
                    AudioManager.instance.PlayUISFX(UISFX.SELECT);
                    SkelAnim.AnimationState.SetAnimation(0, "tap", false);
                    SkelAnim.AnimationState.AddAnimation(0, "unlocked", true, 0f);
                    MapManager.instance.SetNewPlayerPosition(selectedLoc);
                }
            }
        }
    }

    public void SetSelected(bool state)
    {
        isSelected = state;
    }
}
