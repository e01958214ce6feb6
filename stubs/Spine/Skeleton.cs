// Stand-in for the Spine runtime's posed skeleton (Spine.Skeleton, Spine.Bone; the animation runtime of
// a renderer is not rebuilt): holds its data and flip; no pose is computed, so FindBone gives a bone of
// that name at the origin (the same bone on each call).
using System.Collections.Generic;

namespace Spine
{
    public class Skeleton
    {
        private readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();

        internal Skeleton(SkeletonData data)
        {
            Data = data;
        }

        public SkeletonData Data { get; }

        public bool FlipX { get; set; }

        /// <summary>
        /// Returns the bone named boneName (null for a null name).
        /// </summary>
        public Bone FindBone(string boneName)
        {
            if (boneName == null)
            {
                return null;
            }
            Bone bone;
            if (!bones.TryGetValue(boneName, out bone))
            {
                bone = new Bone();
                bones.Add(boneName, bone);
            }
            return bone;
        }
    }

    public class Bone
    {
        public float WorldX { get; }

        public float WorldY { get; }
    }
}
