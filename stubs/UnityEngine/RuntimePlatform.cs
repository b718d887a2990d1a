// Stands in for the Unity engine: UnityEngine.RuntimePlatform.
namespace UnityEngine
{
    /// <summary>
    /// Only some of Unity's platform values are named here; others, such as OSXDashboardPlayer at
    /// 4, are absent.
    /// </summary>
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        XBOX360 = 10,
        PS3 = 9,
        Android = 11,
        LinuxPlayer = 13,
        MetroPlayerX86 = 18,
        MetroPlayerX64 = 19,
        MetroPlayerARM = 20,
        WP8Player = 21
    }
}
