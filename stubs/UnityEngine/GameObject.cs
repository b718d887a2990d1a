// Stands in for the Unity engine: GameObject, a named node of the scene holding components,
// with active flags, tags, layers, Find and SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool inScene = true;
        Transform ownTransform;
        string ownTag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            ownTransform = new Transform();
            Attach(ownTransform);
            if (inScene)
            {
                Transform.AddRoot(ownTransform);
            }
        }

        // A GameObject of a loaded asset (a prefab): outside the scene, its scripts never run
        // until it is instantiated.
        internal static GameObject CreateAsset(string name)
        {
            return new GameObject(name, false);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Transform transform
        {
            get { return ownTransform; }
        }

        public string tag
        {
            get { return ownTag; }
            // Any string is kept as the tag here, whereas Unity throws for a tag that is not
            // defined in the project's tag list.
            set { ownTag = value; }
        }

        /// <summary>
        /// Any int is kept here, whereas Unity accepts only layers 0 to 31 and logs an error for
        /// others.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf
        {
            get { return activeSelfFlag; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = ownTransform.parent;
                return activeSelfFlag && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        // True when the scripts on this object take part in the life cycle.
        internal bool Runs
        {
            get { return inScene && !destroyed && activeInHierarchy; }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value)
            {
                return;
            }
            activeSelfFlag = value;
            Refresh();
        }

        public void SetActiveRecursively(bool state)
        {
            activeSelfFlag = state;
            for (int i = 0; i < ownTransform.childCount; i++)
            {
                ownTransform.GetChild(i).gameObject.SetActiveRecursively(state);
            }
            Refresh();
        }

        public Animation animation
        {
            get { return this.GetComponent<Animation>(); }
        }

        public Renderer renderer
        {
            get { return this.GetComponent<Renderer>(); }
        }

        public Collider collider
        {
            get { return this.GetComponent<Collider>(); }
        }

        // Brings the scripts of this object and its children in line with their active state
        // (Awake, OnEnable, OnDisable), parents before children as Unity does.
        internal void Refresh()
        {
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    mb.Refresh();
                }
            }
            for (int i = 0; i < ownTransform.childCount; i++)
            {
                ownTransform.GetChild(i).gameObject.Refresh();
            }
        }

        internal void SetInScene(bool value)
        {
            inScene = value;
            for (int i = 0; i < ownTransform.childCount; i++)
            {
                ownTransform.GetChild(i).gameObject.SetInScene(value);
            }
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(string className)
        {
            Type type = FindType(className);
            if (type == null)
            {
                Debug.LogError("AddComponent: no script class named " + className);
                return null;
            }
            return AddComponent(type);
        }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type needed in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (needed != null && GetComponent(needed) == null)
                    {
                        AddComponent(needed);
                    }
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                mb.Refresh();
            }
            return c;
        }

        // Finds a class by name in the loaded assemblies (scripts are found by class name).
        internal static Type FindType(string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(className, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && c.GetType().Name == type)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            Collect(typeof(T), false, true, found);
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(typeof(T), true, false, found);
            return found.Count > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(typeof(T), true, includeInactive, found);
            return found.ToArray();
        }

        void Collect<T>(Type type, bool children, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                {
                    found.Add((T)(object)c);
                }
            }
            if (children)
            {
                for (int i = 0; i < ownTransform.childCount; i++)
                {
                    ownTransform.GetChild(i).gameObject.Collect(type, true, includeInactive, found);
                }
            }
        }

        // ---- messages ----

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = activeInHierarchy && Deliver(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        // Calls the named method on every script of this object (disabled ones too, as Unity does).
        bool Deliver(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.destroyed && Messages.Send(mb, methodName, value))
                {
                    received = true;
                }
            }
            return received;
        }

        // ---- find ----

        public static GameObject Find(string name)
        {
            if (name.StartsWith("/"))
            {
                string[] parts = name.Substring(1).Split('/');
                foreach (Transform root in Transform.SceneRoots())
                {
                    Transform t = root.name == parts[0] ? ActiveAt(root, parts, 1) : null;
                    if (t != null)
                    {
                        return t.gameObject;
                    }
                }
                return null;
            }
            string[] path = name.Split('/');
            foreach (Transform root in Transform.SceneRoots())
            {
                GameObject found = FindByPath(root, path);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // The active object below t at path[i..], as Unity finds only active ones: of children of one name, the first
        // active one on whose side the rest of the path is found (the copies of a list's hidden template share its name).
        static Transform ActiveAt(Transform t, string[] path, int i)
        {
            if (!t.gameObject.activeInHierarchy)
            {
                return null;
            }
            if (i == path.Length)
            {
                return t;
            }
            for (int c = 0; c < t.childCount; c++)
            {
                Transform child = t.GetChild(c);
                Transform end = child.name == path[i] && !child.gameObject.destroyed ? ActiveAt(child, path, i + 1) : null;
                if (end != null)
                {
                    return end;
                }
            }
            return null;
        }

        static GameObject FindByPath(Transform t, string[] path)
        {
            if (!t.gameObject.activeInHierarchy)
            {
                return null;
            }
            Transform end = t.name == path[0] ? ActiveAt(t, path, 1) : null;
            if (end != null)
            {
                return end.gameObject;
            }
            for (int i = 0; i < t.childCount; i++)
            {
                GameObject found = FindByPath(t.GetChild(i), path);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // ---- destroy ----

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            bool wasRunning = Runs;
            if (wasRunning)
            {
                activeSelfFlag = false;
                Refresh();
                activeSelfFlag = true;
            }
            ownTransform.Detach();
            DestroyTree();
        }

        void DestroyTree()
        {
            for (int i = ownTransform.childCount - 1; i >= 0; i--)
            {
                ownTransform.GetChild(i).gameObject.DestroyTree();
            }
            foreach (Component c in components.ToArray())
            {
                c.Release();
            }
            destroyed = true;
        }
    }
}
