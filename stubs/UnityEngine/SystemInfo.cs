// Stands in for the Unity engine: UnityEngine.SystemInfo, describing this machine.
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceName
        {
            get { return System.Environment.MachineName; }
        }
    }
}
