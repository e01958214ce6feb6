// Stand-in for the Spine runtime's Spine.AnimationState, Spine.TrackEntry, Spine.Event and Spine.EventData
// (the animation runtime of a renderer is not rebuilt): tracks of queued animations that raise Start and
// Complete as they play; nothing is posed and no timeline event is read, so Event is never raised.
//   SetAnimation / SetEmptyAnimation replace what the track plays (its queue is dropped) and raise Start
//   at once; AddAnimation queues behind what the track plays (or starts at once, raising Start, on an
//   empty track). Each frame (SkeletonAnimation's Update) a playing entry moves on by the frame's time;
//   it raises Complete on a later frame than its Start, once its Duration has passed (again at each loop
//   for a looping entry). A queued entry then starts (raising Start) once the one before has completed,
//   or, for a delay above 0, once that many seconds of the one before have passed.
using System;
using System.Collections.Generic;

namespace Spine
{
    public delegate void TrackEntryDelegate(TrackEntry trackEntry);

    public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

    public class AnimationState
    {
        private static readonly Animation EmptyAnimation = new Animation("<empty>", 0f);

        private readonly AnimationStateData data;
        private readonly List<Track> tracks = new List<Track>();

        internal AnimationState(AnimationStateData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            this.data = data;
        }

        public event TrackEntryDelegate Start;

        public event TrackEntryDelegate Complete;

        public event TrackEntryEventDelegate Event;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return SetAnimation(trackIndex, Find(animationName), loop);
        }

        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            if (animation == null)
            {
                throw new ArgumentNullException(nameof(animation));
            }
            Track track = TrackAt(trackIndex);
            track.Queue.Clear();
            TrackEntry entry = new TrackEntry(animation, loop, 0f);
            Begin(track, entry, true);
            return entry;
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            Animation animation = Find(animationName);
            Track track = TrackAt(trackIndex);
            TrackEntry entry = new TrackEntry(animation, loop, delay);
            if (track.Current == null)
            {
                Begin(track, entry, true);
            }
            else
            {
                track.Queue.Enqueue(entry);
            }
            return entry;
        }

        public TrackEntry SetEmptyAnimation(int trackIndex, float mixDuration)
        {
            return SetAnimation(trackIndex, EmptyAnimation, false);
        }

        /// <summary>
        /// Moves every track on by delta seconds (called once a frame by SkeletonAnimation).
        /// </summary>
        internal void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                Track track = tracks[i];
                TrackEntry entry = track.Current;
                if (entry == null)
                {
                    continue;
                }
                if (entry.Fresh)
                {
                    // Started outside an update (maybe earlier in this frame): complete from the next one on.
                    entry.Fresh = false;
                    continue;
                }

                entry.Time += delta;
                if (ReachedEnd(entry))
                {
                    entry.Completions++;
                    Complete?.Invoke(entry);
                    if (track.Current != entry)
                    {
                        continue;
                    }
                }

                if (track.Queue.Count > 0)
                {
                    TrackEntry next = track.Queue.Peek();
                    bool ready = next.Delay > 0f ? entry.Time >= next.Delay : entry.Completions > 0;
                    if (ready)
                    {
                        track.Queue.Dequeue();
                        Begin(track, next, false);
                    }
                }
            }
        }

        /// <summary>
        /// Empties every track without raising anything (SkeletonRenderer.ClearState).
        /// </summary>
        internal void ClearTracks()
        {
            tracks.Clear();
        }

        private Animation Find(string animationName)
        {
            if (animationName == null)
            {
                throw new ArgumentNullException(nameof(animationName));
            }
            return data.SkeletonData.FindAnimation(animationName);
        }

        private Track TrackAt(int trackIndex)
        {
            if (trackIndex < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(trackIndex));
            }
            while (tracks.Count <= trackIndex)
            {
                tracks.Add(new Track());
            }
            return tracks[trackIndex];
        }

        private void Begin(Track track, TrackEntry entry, bool fresh)
        {
            track.Current = entry;
            entry.Fresh = fresh;
            Start?.Invoke(entry);
        }

        private static bool ReachedEnd(TrackEntry entry)
        {
            float duration = entry.Animation.Duration;
            if (!entry.Loop)
            {
                return entry.Completions == 0 && entry.Time >= duration;
            }
            if (duration <= 0f)
            {
                return true;
            }
            return (int)(entry.Time / duration) > entry.Completions;
        }

        private sealed class Track
        {
            public TrackEntry Current;
            public readonly Queue<TrackEntry> Queue = new Queue<TrackEntry>();
        }
    }

    /// <summary>
    /// One animation played (or queued) on a track.
    /// </summary>
    public class TrackEntry
    {
        internal readonly Animation Animation;
        internal readonly bool Loop;
        internal readonly float Delay;
        internal float Time;
        internal int Completions;
        internal bool Fresh;

        internal TrackEntry(Animation animation, bool loop, float delay)
        {
            Animation = animation;
            Loop = loop;
            Delay = delay;
        }
    }

    /// <summary>
    /// A timeline event of an animation; the stand-in reads no timelines, so none is raised.
    /// </summary>
    public class Event
    {
        public EventData Data { get; }
    }

    public class EventData
    {
        public string Name { get; }
    }
}
