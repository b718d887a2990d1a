// Stands in for the Unity engine: a camera (keeps its settings, renders nothing). Its projection
// maps world points to the screen with real arithmetic (perspective or orthographic).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// The field of view stays fixed at 60 degrees in this stub. Unity's fieldOfView also
        /// starts at 60 but can be set, and Unity's projections follow the set value.
        /// </summary>
        const float fov = 60f;
        float orthoSize = 5f;
        Rect viewRect = new Rect(0f, 0f, 1f, 1f);

        // The first enabled camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                {
                    if (((Camera)o).gameObject.tag == "MainCamera")
                    {
                        return (Camera)o;
                    }
                }
                return null;
            }
        }

        public bool orthographic { get; set; }

        // Where rays from the screen start (orthographic); NGUI's 2D UI camera puts it behind its widgets.
        public float nearClipPlane { get; set; } = 0.3f;

        public float orthographicSize
        {
            get { return orthoSize; }
            set { orthoSize = value; }
        }

        public Rect rect
        {
            get { return viewRect; }
            set { viewRect = value; }
        }

        public RenderTexture targetTexture { get; set; }

        Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width;
                float h = targetTexture != null ? targetTexture.height : Screen.height;
                return new Rect(viewRect.x * w, viewRect.y * h, viewRect.width * w, viewRect.height * h);
            }
        }

        float aspect
        {
            get
            {
                Rect r = pixelRect;
                return r.height > 0f ? r.width / r.height : 1f;
            }
        }

        /// <summary>
        /// This stub renders nothing, while Unity draws the camera's view once when this is called.
        /// </summary>
        public void Render()
        {
        }

        public bool RenderToCubemap(Cubemap cubemap)
        {
            // This stub always returns false and leaves the cubemap untouched, while Unity renders
            // into it and returns true on success.
            return false;
        }

        Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Rect r = pixelRect;
            float vx = r.width > 0f ? (position.x - r.x) / r.width : 0.5f;
            float vy = r.height > 0f ? (position.y - r.y) / r.height : 0.5f;
            float halfHeight = orthographic ? orthoSize : position.z * (float)System.Math.Tan(fov * 0.5f * Mathf.Deg2Rad);
            Vector3 local = new Vector3((vx * 2f - 1f) * halfHeight * aspect, (vy * 2f - 1f) * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        // The ray from the camera through a screen point (orthographic: straight ahead from the near plane).
        public Ray ScreenPointToRay(Vector3 position)
        {
            if (orthographic)
            {
                return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.rotation * Vector3.forward);
            }
            Vector3 through = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            return new Ray(transform.position, (through - transform.position).normalized);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = orthographic ? orthoSize : v.z * (float)System.Math.Tan(fov * 0.5f * Mathf.Deg2Rad);
            if (halfHeight == 0f)
            {
                return new Vector3(0.5f, 0.5f, v.z);
            }
            return new Vector3(v.x / (halfHeight * aspect) * 0.5f + 0.5f, v.y / halfHeight * 0.5f + 0.5f, v.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            Rect r = pixelRect;
            return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
        }
    }
}
