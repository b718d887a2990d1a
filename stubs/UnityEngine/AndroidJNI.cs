// Stands in for the Unity engine: UnityEngine.AndroidJNI. There is no Java VM to attach to.
namespace UnityEngine
{
    public static class AndroidJNI
    {
        public static int AttachCurrentThread()
        {
            return 0;
        }
    }
}
