// Stands in for the Unity engine: UnityEngine.AndroidJavaObject. There is no Android device or
// Java VM here: calls reach nothing, and those that return a value return the type's default.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public void Call(string methodName, params object[] args)
        {
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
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

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return default(FieldType);
        }

        public void Dispose()
        {
        }
    }
}
