/*
 * Extension forms of NGUITools.FindChild and FindChildComponent, so a lookup reads
 * parent.FindChild(path). Both pass straight through to NGUITools.
 */
using UnityEngine;

// GameObject 上按路径查找子节点/子节点组件的扩展写法（同 NGUITools.FindChild/FindChildComponent）
public static class GameObjectExtension
{
    public static GameObject FindChild(this GameObject parent, string path)
    {
        return NGUITools.FindChild(parent, path);
    }

    public static T FindChildComponent<T>(this GameObject parent, string path) where T : Component
    {
        return NGUITools.FindChildComponent<T>(parent, path);
    }
}
