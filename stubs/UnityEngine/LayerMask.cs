// Stands in for the Unity engine: UnityEngine.LayerMask. Unity's built-in layers keep their
// numbers; the game's own layer names (kept in a Unity project's settings, which are not here)
// get the free user layers from 8 up, in the order they are first asked for.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly List<string> layerNames = new List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", ""
        };

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
            {
                return -1;
            }
            int layer = layerNames.IndexOf(layerName);
            if (layer < 0 && layerNames.Count < 32)
            {
                layerNames.Add(layerName);
                layer = layerNames.Count - 1;
            }
            return layer;
        }
    }
}
