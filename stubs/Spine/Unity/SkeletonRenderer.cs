// Stand-in for spine-unity's Spine.Unity.SkeletonRenderer (the animation runtime of a renderer is not
// rebuilt): a MonoBehaviour holding a SkeletonDataAsset and the Skeleton built from it; nothing is drawn.
// Awake initializes it; Initialize(true) rebuilds it from the asset held at that time.
using System;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;

        [NonSerialized]
        public Skeleton skeleton;

        [NonSerialized]
        internal bool valid;

        public SkeletonDataAsset SkeletonDataAsset
        {
            get { return skeletonDataAsset; }
        }

        protected void Awake()
        {
            Initialize(false);
        }

        /// <summary>
        /// Drops the animation state's tracks (SkeletonAnimation); the skeleton is kept.
        /// </summary>
        public virtual void ClearState()
        {
        }

        /// <summary>
        /// Builds the skeleton from skeletonDataAsset; does nothing when already built unless overwrite.
        /// Without an asset the renderer is left empty (skeleton null).
        /// </summary>
        public virtual void Initialize(bool overwrite)
        {
            if (valid && !overwrite)
            {
                return;
            }

            valid = false;
            skeleton = null;
            if (skeletonDataAsset == null)
            {
                return;
            }
            SkeletonData data = skeletonDataAsset.GetSkeletonData(false);
            if (data == null)
            {
                return;
            }
            skeleton = new Skeleton(data);
            valid = true;
        }
    }
}
