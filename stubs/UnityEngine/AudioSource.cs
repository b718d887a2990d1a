// Stands in for the Unity engine: an audio source (keeps its clip and settings, plays nothing).
// While playing, its time runs with the game's clock (times pitch) from where it was set; at the end
// of a clip with a length it stops (or starts over when looping). isPlaying tells whether Play was
// called since the last Stop or Pause and the clip has not run out.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float sourceVolume = 1f;
        bool playing;
        float offset;
        float startedAt;

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public float pitch { get; set; } = 1f;

        public float time
        {
            get
            {
                if (!playing)
                {
                    return offset;
                }
                float t = offset + (Time.time - startedAt) * pitch;
                float length = clip != null ? clip.length : 0f;
                if (length > 0f && t >= length)
                {
                    if (loop)
                    {
                        return t % length;
                    }
                    playing = false;
                    offset = 0f;
                    return 0f;
                }
                return t;
            }
            set
            {
                offset = value;
                startedAt = Time.time;
            }
        }

        public float volume
        {
            get { return sourceVolume; }
            set { sourceVolume = Mathf.Clamp01(value); }
        }

        public bool isPlaying
        {
            get
            {
                float unused = time;
                return playing;
            }
        }

        public void Play()
        {
            playing = clip != null;
            startedAt = Time.time;
        }

        public void PlayOneShot(AudioClip clip)
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void Pause()
        {
            offset = time;
            playing = false;
        }

        public void Stop()
        {
            playing = false;
            offset = 0f;
        }
    }
}
