// Stand-in for spine-unity's Spine.Unity.SkeletonAnimation (the animation runtime of a renderer is not
// rebuilt): a SkeletonRenderer with an AnimationState (see Spine/AnimationState.cs) that its Update moves
// on each frame by Time.deltaTime * timeScale, so Start and Complete reach the game's handlers.
using System;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimation : SkeletonRenderer
    {
        [NonSerialized]
        public Spine.AnimationState state;

        public float timeScale = 1f;

        /// <summary>
        /// Null until the renderer is initialized with a skeleton data asset.
        /// </summary>
        public Spine.AnimationState AnimationState
        {
            get { return state; }
        }

        public override void ClearState()
        {
            base.ClearState();
            if (state != null)
            {
                state.ClearTracks();
            }
        }

        public override void Initialize(bool overwrite)
        {
            if (valid && !overwrite)
            {
                return;
            }
            base.Initialize(overwrite);
            state = valid ? new Spine.AnimationState(skeletonDataAsset.GetAnimationStateData()) : null;
        }

        /// <summary>
        /// Initializes again whatever was built before (as Initialize(true)).
        /// </summary>
        public void InitializeNoValid()
        {
            Initialize(true);
        }

        private void Update()
        {
            if (state != null)
            {
                state.Update(Time.deltaTime * timeScale);
            }
        }
    }
}
