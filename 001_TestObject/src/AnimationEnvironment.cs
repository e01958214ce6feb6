/*
 * Loops or holds a Spine animation on a background object. Start caches the skeleton, moves the
 * object to its offset start position and copies every animation name from the skeleton data into
 * animationName. Enabling calls Run at once once Start has run, or after 0.3 s on the first
 * enable; Run sets the index and delay, and 0.4 s later Init chooses looping or static play from
 * isLoop. In looping play, each animation start snaps the object to the local origin while briefly
 * pausing the skeleton, and each completion moves it back to the offset.
 */
using System.Collections;
using UnityEngine;
using Spine;
using Spine.Unity;

/// <summary>
/// Plays a Spine background animation from a single static instance; Run and Stop always act on the
/// last object that was enabled or ran Start.
/// </summary>
public class AnimationEnvironment : MonoBehaviour
{
    [SerializeField]
    private Transform thisObject;
    private static AnimationEnvironment anim;
    private SkeletonAnimation skelAnim;
    private Spine.AnimationState animState;
    public enum IsLooping { True, False }
    public enum AnimationType { Static, loopRun }

    [Header("Configuration")]
    public IsLooping isLoop;
    public AnimationType animationType;
    [SerializeField] float delay;
    [SerializeField] float delayStatic;
    [Header("Animation Name")]
    [SerializeField]
    private string[] animationName;
    [SerializeField] private int animationIndex = 0;

    //internal
    [Header("Internal")]
    [SerializeField] private float cordX;
    [SerializeField] private float cordY;
    [SerializeField] private float cordZ;

    bool run = false;
    private static Coroutine coroutine;
    /// <summary>
    /// Static, so after the first Start of any instance, every later OnEnable calls Run directly.
    /// </summary>
    private static bool isStart = false;

    /// <summary>
    /// Writes to whichever instance anim currently holds and returns the stored index.
    /// </summary>
    public static int SetIndex(int idx) { return anim.animationIndex = idx; }

    void Start()
    {
        anim = this;
	    thisObject = GetComponent<Transform>();
        skelAnim = GetComponent<SkeletonAnimation>();
        animState = skelAnim.AnimationState;

            cordX = thisObject.transform.position.x;
		cordY = thisObject.transform.position.y;
		cordZ = thisObject.transform.position.z;
		RestartPos();
		
        GetPlayableAnim();
        isStart = true;
    }
    void OnEnable() {
	    anim = this;
	    if (isStart) {
		    // Plays animation 0 with a 4 second gap between loop repeats.
		    Run(0,4);
        }
	    else {
		    StartCoroutine(WaitRun());
        }
		    
    }

    void OnDisable()
    {
	    if (isStart) {
		    Stop();
		    gameObject.transform.localPosition = new Vector3(0,0,0);
        }
    }
    
    void GetPlayableAnim()
    {
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        int count = skelAnim.SkeletonDataAsset.GetAnimationStateData().SkeletonData.Animations.Items.Length;
        for (int i = 0; i < count; i++)
        {
            names.Add(skelAnim.SkeletonDataAsset.GetSkeletonData(true).Animations.Items[i].Name);
            // The array is resized to the full count on each pass and filled in order, so after
            // the loop it holds every animation name.
            System.Array.Resize(ref animationName, count);
            animationName[i] = names[i];
        }

        names = null;
    }

    public static void Run(int idxAnim, int Delay) {
	    SetIndex(idxAnim);
	    anim.delay = Delay;
	    anim.run = true;
	    // Only the WaitInit coroutine is kept, so Stop cancels a pending Init but not a LoopingRun
	    // that Init has already started.
	    coroutine = anim.StartCoroutine(anim.WaitInit(anim.isLoop));
    }

    private IEnumerator WaitRun() {
	    yield return new WaitForSeconds(0.3f);
	    Run(0,4);
	}

    public static void Stop() {
	    if (coroutine != null)
	        anim.StopCoroutine(coroutine);
    }

    private void Init(IsLooping loop)
    {
        // Both animation types branch the same way; only isLoop decides between looping and static
        // play.
        switch (animationType)
        {
            case AnimationType.Static:
                switch(isLoop)
                {
                    case IsLooping.True:
                        StartCoroutine(LoopingRun());
                        break; 
                    case IsLooping.False:
                        StaticRun();
                        break;
                }
                break;
            case AnimationType.loopRun:
                switch (isLoop)
                {
                    case IsLooping.True:
                        StartCoroutine(LoopingRun());
                        break;
                    case IsLooping.False:
                        StaticRun();
                        break;
                }
                break;
        }
    }

    private IEnumerator WaitInit(IsLooping loop) {
	    yield return new WaitForSeconds(0.4f);
	    Init(loop);
    }

    IEnumerator LoopingRun()
    {
        EventHandling();

        // Each pass waits delay seconds, clears track 0 with a zero-length empty animation, then
        // queues the chosen animation once without looping.
        while (run)
        {
            yield return new WaitForSeconds(delay);
            skelAnim.AnimationState.SetEmptyAnimation(0, 0);
            skelAnim.AnimationState.AddAnimation(0, animationName[animationIndex], false, 0);
        }
    }

    IEnumerator ResumeRun()
    {
	        yield return new WaitForSeconds(0.3f);
	        // Freezes the skeleton for about a frame while the object snaps to the origin, then
	        // resumes normal speed.
	        skelAnim.timeScale = 0;
            NormalizePos();
	        yield return new WaitForSeconds(0.001f);
	        skelAnim.timeScale = 1;
    }

    private void EventHandling()
    {
        // The handlers are added each time LoopingRun starts.
        skelAnim.state.Start += delegate (TrackEntry a)
        {
            StartCoroutine(ResumeRun());
        };
        skelAnim.state.Complete += delegate (TrackEntry a)
        {
            RestartPos();
        };
    }

    private void NormalizePos()
    {
        thisObject.localPosition = new Vector3(0, 0, 0);
    }

    private void RestartPos()
    {
        // Offset start position of (50, -10, 0), used before play and after each completed
        // animation.
        thisObject.localPosition = new Vector3(50f, -10f, 0);
    }

    private void StaticRun()
    {
        // Queues the animation, looping, on track 0 after delayStatic seconds.
        skelAnim.AnimationState.AddAnimation(0, animationName[animationIndex], true, delayStatic);
    }
}
