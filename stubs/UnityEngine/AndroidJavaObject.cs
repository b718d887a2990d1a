// Stands in for the Unity engine: UnityEngine.AndroidJavaObject. There is no Android device or
// Java VM here: an object reaches a stand-in only when it wraps one (a stand-in's static field that
// AndroidJavaClass.GetStatic hands out), and Call then calls its public method of that name and
// argument count; other calls reach nothing, and those that return a value return the type's default.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly object instance;

        public AndroidJavaObject()
        {
        }

        internal AndroidJavaObject(object instance)
        {
            this.instance = instance;
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(instance, instance == null ? null : instance.GetType(), BindingFlags.Instance, methodName, args);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            object result = Invoke(instance, instance == null ? null : instance.GetType(), BindingFlags.Instance, methodName, args);
            return result is ReturnType ? (ReturnType)result : default(ReturnType);
        }

        public void Set<FieldType>(string fieldName, FieldType val)
        {
        }

        public virtual void CallStatic(string methodName, params object[] args)
        {
        }

        public virtual ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }

        public virtual FieldType GetStatic<FieldType>(string fieldName)
        {
            return default(FieldType);
        }

        public void Dispose()
        {
        }

        internal static object Invoke(object target, Type type, BindingFlags kind, string methodName, object[] args)
        {
            if (type != null)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | kind))
                {
                    if (method.Name == methodName && method.GetParameters().Length == args.Length)
                    {
                        return method.Invoke(target, args);
                    }
                }
            }
            return null;
        }
    }
}
