// Stand-in for spine-unity's inspector attributes Spine.Unity.SpineAnimation and Spine.Unity.SpineEvent
// (the animation runtime of a renderer is not rebuilt): markers on string fields naming an animation or
// an event; they do nothing at run time.
using System;

namespace Spine.Unity
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SpineAnimation : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpineEvent : Attribute
    {
    }
}
