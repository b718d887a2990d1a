// Stands in for the Unity engine: a collider (keeps its settings, collides with nothing).
namespace UnityEngine
{
    public class Collider : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
    }
}
