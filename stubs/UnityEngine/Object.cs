// Stands in for the Unity engine: UnityEngine.Object, the base of every engine object
// (identity, name, destroyed-object null semantics, Instantiate as a deep copy, Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        static int nextInstanceId;
        static readonly List<WeakReference<Object>> everyObject = new List<WeakReference<Object>>();
        static int pruneAt = 1024;

        [NonSerialized] int instanceId;
        [NonSerialized] string objectName = "";
        [NonSerialized] internal bool destroyed;
        [NonSerialized] HideFlags flags;

        public Object()
        {
            instanceId = ++nextInstanceId;
            if (everyObject.Count >= pruneAt)
            {
                everyObject.RemoveAll(w => !w.TryGetTarget(out Object o) || o.destroyed);
                pruneAt = Math.Max(1024, everyObject.Count * 2);
            }
            everyObject.Add(new WeakReference<Object>(this));
        }

        public string name
        {
            get
            {
                Component c = this as Component;
                return c != null && c.owner != null ? c.owner.name : objectName;
            }
            set
            {
                Component c = this as Component;
                if (c != null && c.owner != null)
                {
                    c.owner.name = value;
                }
                else
                {
                    objectName = value;
                }
            }
        }

        public HideFlags hideFlags
        {
            get { return flags; }
            set { flags = value; }
        }

        public int GetInstanceID()
        {
            return instanceId;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && ReferenceEquals(o, null))
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && !exists.destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null) || x.destroyed;
            bool yNull = ReferenceEquals(y, null) || y.destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        // ---- Destroy ----

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj)
            {
                EngineLoop.QueueDestroy(obj, Time.time + t);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            // allowDestroyingAssets is ignored in this stub, so any live object is released; Unity
            // refuses to destroy an asset unless that argument is true.
            if (obj)
            {
                obj.DestroyNow();
            }
        }

        // Releases the object at once; GameObject and Component run the life cycle's end.
        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        // ---- Find ----

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (Transform root in Transform.SceneRoots())
            {
                CollectActive(root, type, found);
            }
            return found.ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] found = FindObjectsOfType(typeof(T));
            T[] result = new T[found.Length];
            Array.Copy(found, result, found.Length);
            return result;
        }

        // The older name of FindObjectsOfType; the array is of the asked type, as callers cast it.
        public static Object[] FindSceneObjectsOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            Object[] result = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return result;
        }

        // Every live object of the type, in the scene or not (loaded assets, textures, ...).
        public static Object[] FindObjectsOfTypeIncludingAssets(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (WeakReference<Object> w in everyObject)
            {
                Object o;
                if (w.TryGetTarget(out o) && !o.destroyed && type.IsInstanceOfType(o))
                {
                    found.Add(o);
                }
            }
            return found.ToArray();
        }

        static void CollectActive(Transform t, Type type, List<Object> found)
        {
            GameObject go = t.gameObject;
            if (!go.activeInHierarchy)
            {
                return;
            }
            if (type.IsInstanceOfType(go))
            {
                found.Add(go);
            }
            foreach (Component c in go.components)
            {
                if (type.IsInstanceOfType(c))
                {
                    Behaviour b = c as Behaviour;
                    if (b == null || b.enabled)
                    {
                        found.Add(c);
                    }
                }
            }
            for (int i = 0; i < t.childCount; i++)
            {
                CollectActive(t.GetChild(i), type, found);
            }
        }

        // ---- Instantiate ----

        public static Object Instantiate(Object original)
        {
            return Clone(original);
        }

        static Object Clone(Object original)
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceGo = original as GameObject;
            if (sourceGo == null && original is Component)
            {
                sourceGo = ((Component)original).gameObject;
            }
            if (sourceGo == null)
            {
                // A plain object (not a GameObject or Component) is copied field by field here, so
                // the copy shares its arrays, lists and referenced objects with the original;
                // Unity instead copies such an object's serialized fields through its serializer,
                // which gives the copy its own lists and arrays.
                Object plain = (Object)original.MemberwiseClone();
                plain.instanceId = ++nextInstanceId;
                everyObject.Add(new WeakReference<Object>(plain));
                plain.objectName = original.name + "(Clone)";
                return plain;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(sourceGo, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map, 0);
                }
            }
            copy.name = sourceGo.name + "(Clone)";
            Transform t = copy.transform;
            t.position = sourceGo.transform.position;
            t.rotation = sourceGo.transform.rotation;
            copy.SetInScene(true);
            Transform.AddRoot(t);
            copy.Refresh();
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, false);
            map[source] = copy;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfFlag = source.activeSelf;
            copy.hideFlags = source.hideFlags;
            foreach (Component c in source.components)
            {
                if (c.destroyed)
                {
                    continue;
                }
                Transform st = c as Transform;
                if (st != null)
                {
                    map[st] = copy.transform;
                    copy.transform.localPosition = st.localPosition;
                    copy.transform.localRotation = st.localRotation;
                    copy.transform.localScale = st.localScale;
                    continue;
                }
                Component added = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(added);
                map[c] = added;
            }
            Transform tr = source.transform;
            for (int i = 0; i < tr.childCount; i++)
            {
                Transform child = tr.GetChild(i);
                if (child.gameObject.destroyed)
                {
                    continue;
                }
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform.AttachTo(copy.transform);
            }
            return copy;
        }

        // Copies the fields Unity would serialize (public or [SerializeField]); the engine's own
        // components (declared here) keep all their state.
        static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = source.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool allFields = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (!allFields && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
                    {
                        continue;
                    }
                    object value;
                    if (CopyValue(f.GetValue(source), allFields, map, depth, out value))
                    {
                        f.SetValue(target, value);
                    }
                }
            }
        }

        static bool CopyValue(object value, bool allFields, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = value;
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return true;
            }
            Object obj = value as Object;
            if (obj != null)
            {
                Object mapped;
                if (map.TryGetValue(obj, out mapped))
                {
                    result = mapped;
                }
                return true;
            }
            if (value is Delegate || depth > 7)
            {
                return false;
            }
            Type type = value.GetType();
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object item;
                    if (CopyValue(array.GetValue(i), allFields, map, depth + 1, out item))
                    {
                        copy.SetValue(item, i);
                    }
                }
                result = copy;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object element in (IList)value)
                {
                    object item;
                    list.Add(CopyValue(element, allFields, map, depth + 1, out item) ? item : null);
                }
                result = list;
                return true;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && !(value is IEnumerable))
            {
                object copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(type, true)
                    : RuntimeHelpers.GetUninitializedObject(type);
                CopyFields(value, copy, map, depth + 1);
                result = copy;
                return true;
            }
            return allFields;
        }
    }
}
