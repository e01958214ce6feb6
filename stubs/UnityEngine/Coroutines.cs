// Stand-in for Unity's coroutine and async types (the host engine is not rebuilt): Coroutine,
// YieldInstruction, WaitForSeconds, WaitForFixedUpdate, WaitForEndOfFrame, AsyncOperation and
// ResourceRequest. HostLoop steps coroutines; the wait objects only say what to wait for.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait
        {
            NextFrame,
            Seconds,
            FixedUpdate,
            EndOfFrame,
            Routine,
            Operation,
        }

        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal Wait wait;
        internal float resumeAt;
        internal int yieldFrame;
        internal Coroutine awaited;
        internal AsyncOperation operation;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Push(routine);
        }

        internal void Stop()
        {
            done = true;
            stack.Clear();
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    // The stand-in's operations finish when created.
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone
        {
            get { return true; }
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object loaded;

        public Object asset
        {
            get { return loaded; }
        }
    }
}
