// Stands in for the Unity engine: UnityEngine.GUIUtility. There is no system clipboard here: the
// copy buffer holds what the host or the game puts in it.
namespace UnityEngine
{
    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }
}
