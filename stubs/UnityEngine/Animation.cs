// Stand-in for Unity's UnityEngine.Animation, Animator, ParticleSystem and Collider (the host
// engine is not rebuilt): nothing is animated, emitted or hit; they take the calls and hold the
// state asked for.
namespace UnityEngine
{
    public sealed class Animation : Behaviour
    {
        public bool Play(string animation)
        {
            return true;
        }
    }

    public sealed class Animator : Behaviour
    {
        public void Play(string stateName)
        {
        }

        public void SetTrigger(string name)
        {
        }
    }

    public sealed class ParticleSystem : Component
    {
        private bool playing;

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = true;
        }

        public void Play(bool withChildren)
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    public class Collider : Component
    {
        [field: SerializeField]
        public bool enabled { get; set; } = true;
    }
}
