// Stands in for the Unity engine: a renderer (keeps its materials and flags, draws nothing).
// As in Unity, material/materials hand out this renderer's own copies of the shared materials.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        bool instanced;
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        public bool castShadows { get; set; }

        public bool receiveShadows { get; set; }

        public bool useLightProbes { get; set; }

        public Bounds bounds
        {
            // Here bounds is an empty box at the transform's position; Unity gives the world-space
            // box around what the renderer draws.
            get { return new Bounds(transform.position, Vector3.zero); }
        }

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set { sharedMaterials = new Material[] { value }; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
            set
            {
                shared = value != null ? (Material[])value.Clone() : new Material[0];
                instanced = false;
            }
        }

        public Material material
        {
            get
            {
                MakeOwnCopies();
                return shared.Length > 0 ? shared[0] : null;
            }
            set
            {
                sharedMaterial = value;
                instanced = true;
            }
        }

        public Material[] materials
        {
            get
            {
                MakeOwnCopies();
                return (Material[])shared.Clone();
            }
            set
            {
                sharedMaterials = value;
                instanced = true;
            }
        }

        void MakeOwnCopies()
        {
            if (instanced)
            {
                return;
            }
            instanced = true;
            for (int i = 0; i < shared.Length; i++)
            {
                if (shared[i] != null)
                {
                    Material copy = new Material(shared[i]);
                    copy.name = shared[i].name + " (Instance)";
                    shared[i] = copy;
                }
            }
        }
    }
}
