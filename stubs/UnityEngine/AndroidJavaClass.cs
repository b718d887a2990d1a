// Stands in for the Unity engine: UnityEngine.AndroidJavaClass, a Java class that is never
// reached here (see AndroidJavaObject).
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
