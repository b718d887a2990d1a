// Stands in for the Unity engine: a box collider (keeps its center and size).
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        Vector3 boxSize = Vector3.one;

        public Vector3 center { get; set; }

        public Vector3 size
        {
            get { return boxSize; }
            set { boxSize = value; }
        }
    }
}
