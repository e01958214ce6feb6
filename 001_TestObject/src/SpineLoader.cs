using System.Collections;
using Spine.Unity;
using UnityEngine;

/// <summary>
/// Sits on the root of a monster or VFX prefab and holds its Spine skeleton (on the root or on a
/// child) and that skeleton's renderer. Skill and hurt VFX prefabs also carry their timing data
/// here. AnimationController waits for isLoadFinished before it reads the skeleton.
/// </summary>
public class SpineLoader : MonoBehaviour
{
    public SkeletonAnimation skeletonAnimation;
    public MeshRenderer meshRenderer;
    [HideInInspector] public bool isLoadFinished = false;
    /// <summary>
    /// The skeleton's flip as loaded, before any battle code mirrors it. Hurt effects are flipped
    /// relative to this value.
    /// </summary>
    [HideInInspector] public bool flipX;

    /// <summary>
    /// Sound clips under Sound/SFX/. Each one plays on the Spine event at the same index in events,
    /// so both arrays must have the same length.
    /// </summary>
    [Header("Skill VFX")]
    public string[] clips = new string[0];
    public string[] events = new string[0];
    /// <summary>
    /// Seconds the VFX animation waits before it starts once it is played.
    /// </summary>
    public float delay;
    /// <summary>
    /// Number of hits the VFX deals; it becomes the caster's elemental skill hit count.
    /// </summary>
    public int hit;
    /// <summary>
    /// Whether the caster fades out during the skill, and whether the background is dimmed.
    /// </summary>
    public bool isMonsterFade;
    public bool isBackgroundFade;

    void Start()
    {
        StartCoroutine(Load());
    }

    private IEnumerator Load()
    {
        if (skeletonAnimation == null)
        {
            skeletonAnimation = GetComponentInChildren<SkeletonAnimation>();
        }
        if (meshRenderer == null)
        {
            meshRenderer = skeletonAnimation.GetComponent<MeshRenderer>();
        }
        // One fixed step before the skeleton is built, so a battle that spawns many prefabs spreads
        // the work over several steps.
        yield return new WaitForFixedUpdate();

        // A skeleton that has not built its animation state yet is built now.
        if (skeletonAnimation.AnimationState == null)
        {
            skeletonAnimation.Initialize(false);
        }
        flipX = skeletonAnimation.skeleton.FlipX;
        isLoadFinished = true;
    }
}
