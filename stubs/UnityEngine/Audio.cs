// Stand-in for Unity's UnityEngine.AudioSource and UnityEngine.AudioClip (the host engine is not
// rebuilt): no sound is played; the source holds its clip, volume, pitch and loop values and is
// never playing.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        [field: SerializeField]
        public AudioClip clip { get; set; }

        [field: SerializeField]
        public bool loop { get; set; }

        [SerializeField]
        private float volumeValue = 1f;

        [field: SerializeField]
        public float pitch { get; set; } = 1f;

        public float volume
        {
            get { return volumeValue; }
            set { volumeValue = Mathf.Clamp01(value); }
        }

        public bool isPlaying
        {
            get { return false; }
        }

        public void PlayOneShot(AudioClip clip)
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void PlayDelayed(float delay)
        {
        }

        public void Stop()
        {
        }
    }
}
