// Stand-in for spine-unity's asset types Spine.Unity.SkeletonDataAsset and Spine.Unity.AtlasAsset (the
// animation runtime of a renderer is not rebuilt): ScriptableObjects that each hold one SkeletonData /
// AnimationStateData / Atlas, made on first use (no skeleton or atlas file is read).
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        private SkeletonData skeletonData;
        private AnimationStateData stateData;

        public SkeletonData GetSkeletonData(bool quiet)
        {
            if (skeletonData == null)
            {
                skeletonData = new SkeletonData();
            }
            return skeletonData;
        }

        public AnimationStateData GetAnimationStateData()
        {
            if (stateData == null)
            {
                stateData = new AnimationStateData(GetSkeletonData(false));
            }
            return stateData;
        }
    }

    public class AtlasAsset : ScriptableObject
    {
        private Atlas atlas;

        public Atlas GetAtlas()
        {
            if (atlas == null)
            {
                atlas = new Atlas();
            }
            return atlas;
        }
    }
}
