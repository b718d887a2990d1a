// Stands in for the Unity engine: how the engine finds and calls a script's methods by name
// (life cycle, SendMessage, Invoke), logging what they throw as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo> lifeCycle = new Dictionary<(Type, string), MethodInfo>();

        // The method of that name on the class or its bases: with one parameter when a value is
        // sent and such a method exists, else without.
        internal static MethodInfo Find(Type type, string name, object value)
        {
            MethodInfo none = null;
            MethodInfo one = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    int count = m.GetParameters().Length;
                    if (count == 0 && none == null)
                    {
                        none = m;
                    }
                    else if (count == 1 && one == null && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
                    {
                        one = m;
                    }
                }
            }
            return value != null ? (one ?? none) : (none ?? one);
        }

        internal static object Argument(MethodInfo method, object value)
        {
            Type type = method.GetParameters()[0].ParameterType;
            return value == null && type.IsValueType ? Activator.CreateInstance(type) : value;
        }

        // Calls the named method on the script, with the value where it takes one; false when it has none.
        internal static bool Send(MonoBehaviour target, string name, object value)
        {
            MethodInfo method = Find(target.GetType(), name, value);
            if (method == null)
            {
                return false;
            }
            Call(target, method, method.GetParameters().Length == 0 ? null : new object[] { Argument(method, value) });
            return true;
        }

        // Calls a method; an IEnumerator it returns runs as a coroutine of the script.
        internal static void Call(MonoBehaviour target, MethodInfo method, object[] args)
        {
            try
            {
                object result = method.Invoke(target, args);
                IEnumerator routine = result as IEnumerator;
                if (routine != null)
                {
                    target.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        internal static void CallLifeCycle(MonoBehaviour target, string name)
        {
            MethodInfo method = LifeCycleMethod(target.GetType(), name);
            if (method != null)
            {
                Call(target, method, null);
            }
        }

        static MethodInfo LifeCycleMethod(Type type, string name)
        {
            (Type, string) key = (type, name);
            MethodInfo method;
            if (!lifeCycle.TryGetValue(key, out method))
            {
                method = Find(type, name, null);
                if (method != null && method.GetParameters().Length != 0)
                {
                    method = null;
                }
                lifeCycle[key] = method;
            }
            return method;
        }
    }
}
