// Stands in for the Unity engine: UnityEngine.AndroidJavaClass. There is no Java here: a class is
// reached only where a stand-in of its SDK is loaded under the Java class's full name (namespace and
// class), and CallStatic then calls its public static method of that name and argument count; any
// other class answers nothing, as AndroidJavaObject does.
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

        object Invoke(string methodName, object[] args)
        {
            if (standIn != null)
            {
                foreach (MethodInfo method in standIn.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if (method.Name == methodName && method.GetParameters().Length == args.Length)
                    {
                        return method.Invoke(null, args);
                    }
                }
            }
            return null;
        }
    }
}
