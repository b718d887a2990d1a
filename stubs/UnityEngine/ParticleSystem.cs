// Stands in for the Unity engine: a particle system (keeps its settings, emits nothing).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        float size = 1f;

        public float startSize
        {
            get { return size; }
            set { size = value; }
        }

        public void Play()
        {
        }

        public void Clear()
        {
        }
    }
}
