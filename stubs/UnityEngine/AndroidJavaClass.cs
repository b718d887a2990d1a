// Stands in for the Unity engine: UnityEngine.AndroidJavaClass. There is no Java here: a class is
// reached only where a stand-in of its SDK is loaded under the Java class's full name (namespace and
// class), and CallStatic then calls its public static method of that name and argument count, and
// GetStatic hands out its public static field (an object, wrapped for its calls); any other class
// answers nothing, as AndroidJavaObject does.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly Type standIn;

        public AndroidJavaClass(string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                standIn = standIn ?? assembly.GetType(className);
            }
        }

        public override void CallStatic(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public override ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            object result = Invoke(methodName, args);
            return result is ReturnType ? (ReturnType)result : default(ReturnType);
        }

        public override FieldType GetStatic<FieldType>(string fieldName)
        {
            FieldInfo field = standIn == null ? null : standIn.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
            object value = field == null ? null : field.GetValue(null);
            if (value != null && typeof(FieldType) == typeof(AndroidJavaObject))
            {
                value = new AndroidJavaObject(value);
            }
            return value is FieldType ? (FieldType)value : default(FieldType);
        }

        object Invoke(string methodName, object[] args)
        {
            return Invoke(null, standIn, BindingFlags.Static, methodName, args);
        }
    }
}
