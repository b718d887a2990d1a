// Stands in for iTween's path component: a named list of nodes that GetPath hands to
// iTween.MoveTo. A path is known while its component is enabled.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = string.Empty;
    public List<Vector3> nodes = new List<Vector3>();

    static Dictionary<string, iTweenPath> s_Paths = new Dictionary<string, iTweenPath>();

    void OnEnable()
    {
        s_Paths[pathName.ToLower()] = this;
    }

    void OnDisable()
    {
        s_Paths.Remove(pathName.ToLower());
    }

    public static Vector3[] GetPath(string requestedName)
    {
        iTweenPath path;
        if (null != requestedName && s_Paths.TryGetValue(requestedName.ToLower(), out path))
        {
            return path.nodes.ToArray();
        }
        return new Vector3[0];
    }
}
