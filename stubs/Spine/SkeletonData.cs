// Stand-in for the Spine runtime's skeleton data (Spine.SkeletonData, Spine.Animation, Spine.ExposedList,
// Spine.AnimationStateData; the animation runtime of a renderer is not rebuilt): a named set of
// animations. No skeleton file is read, so the data holds the animations asked for: FindAnimation finds
// the animation of that name, adding one of zero duration the first time a name is asked for.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class SkeletonData
    {
        private readonly ExposedList<Animation> animations = new ExposedList<Animation>();

        public ExposedList<Animation> Animations
        {
            get { return animations; }
        }

        /// <summary>
        /// Returns the animation named animationName (null for a null name).
        /// </summary>
        public Animation FindAnimation(string animationName)
        {
            if (animationName == null)
            {
                return null;
            }
            for (int i = 0; i < animations.Count; i++)
            {
                if (animations.Items[i].Name == animationName)
                {
                    return animations.Items[i];
                }
            }
            Animation animation = new Animation(animationName, 0f);
            animations.Add(animation);
            return animation;
        }
    }

    public class Animation
    {
        internal Animation(string name, float duration)
        {
            Name = name;
            Duration = duration;
        }

        public string Name { get; }

        /// <summary>
        /// Length in seconds.
        /// </summary>
        public float Duration { get; }
    }

    /// <summary>
    /// A list whose backing array is readable: Items holds exactly Count entries.
    /// </summary>
    public class ExposedList<T>
    {
        public T[] Items = new T[0];

        internal int Count
        {
            get { return Items.Length; }
        }

        internal void Add(T item)
        {
            Array.Resize(ref Items, Items.Length + 1);
            Items[Items.Length - 1] = item;
        }
    }

    public class AnimationStateData
    {
        internal AnimationStateData(SkeletonData skeletonData)
        {
            SkeletonData = skeletonData;
        }

        public SkeletonData SkeletonData { get; }
    }
}
