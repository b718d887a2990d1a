// Stands in for the Unity engine: an audio source (keeps its clip and settings, plays nothing;
// isPlaying tells whether Play was called since the last Stop or Pause).
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float sourceVolume = 1f;
        bool playing;

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public float pitch { get; set; } = 1f;

        public float time { get; set; }

        public float volume
        {
            get { return sourceVolume; }
            set { sourceVolume = Mathf.Clamp01(value); }
        }

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play()
        {
            playing = clip != null;
        }

        public void PlayOneShot(AudioClip clip)
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void Pause()
        {
            playing = false;
        }

        public void Stop()
        {
            playing = false;
            time = 0f;
        }
    }
}
