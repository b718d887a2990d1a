// Stands in for the Unity engine: UnityEngine.UserAuthorization.
namespace UnityEngine
{
    [System.Flags]
    public enum UserAuthorization
    {
        WebCam = 1,
        Microphone = 2
    }
}
