// Stands in for the Unity engine: Component, a part attached to a GameObject, with the
// GameObject's shortcuts (transform, components, messages).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner != null ? owner.transform : null; }
        }

        public Animation animation
        {
            get { return owner.GetComponent<Animation>(); }
        }

        public Renderer renderer
        {
            get { return owner.GetComponent<Renderer>(); }
        }

        public Collider collider
        {
            get { return owner.GetComponent<Collider>(); }
        }

        public Camera camera
        {
            get { return owner.GetComponent<Camera>(); }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return owner.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return owner.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return owner.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return owner.GetComponentsInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return owner.GetComponentsInChildren<T>(includeInactive);
        }

        public void SendMessage(string methodName)
        {
            owner.SendMessage(methodName);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            owner.SendMessage(methodName, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            owner.SendMessage(methodName, value, options);
        }

        internal override void DestroyNow()
        {
            // Destroying a Transform does nothing here and gives no message, while Unity also
            // keeps the Transform but logs an error.
            if (destroyed || this is Transform)
            {
                return;
            }
            MonoBehaviour mb = this as MonoBehaviour;
            if (mb != null)
            {
                mb.Stop();
            }
            Release();
            owner.components.Remove(this);
        }

        // Ends this component's life: OnDestroy for a script that woke, then marks it destroyed.
        internal virtual void Release()
        {
            destroyed = true;
        }
    }
}
