// Stands in for the Unity engine: flags that hide an object or keep it from being saved.
using System;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideAndDontSave = 13
    }
}
