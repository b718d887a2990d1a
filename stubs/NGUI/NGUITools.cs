// Stands in for NGUI: NGUITools, helpers for finding, adding and switching UI objects, colour
// codes, the layer and the sound volume setting.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    static float mGlobalVolume = 1f;
    static bool mLoaded = false;

    /// <summary>
    /// Volume of the sounds NGUI plays, kept in PlayerPrefs as "Sound".
    /// </summary>
    public static float soundVolume
    {
        get
        {
            if (!mLoaded)
            {
                mLoaded = true;
                mGlobalVolume = PlayerPrefs.GetFloat("Sound", 1f);
            }
            return mGlobalVolume;
        }
        set
        {
            if (mGlobalVolume != value)
            {
                mLoaded = true;
                mGlobalVolume = value;
                PlayerPrefs.SetFloat("Sound", value);
            }
        }
    }

    /// <summary>
    /// The object at the path (names joined by '/') below the parent, or null; a path from the
    /// scene's root ("/UI Root (2D)/...", as screens pass their m_strUIRoot) is looked up from there.
    /// </summary>
    public static GameObject FindChild(GameObject parent, string path)
    {
        if (parent == null) return null;
        if (path.StartsWith("/")) return GameObject.Find(path);
        Transform t = parent.transform.Find(path);
        return (t != null) ? t.gameObject : null;
    }

    /// <summary>
    /// The component T on the object at the path below the parent, or null.
    /// </summary>
    public static T FindChildComponent<T>(GameObject parent, string path) where T : Component
    {
        GameObject go = FindChild(parent, path);
        return (go != null) ? go.GetComponent<T>() : null;
    }

    /// <summary>
    /// The component T on the object or the nearest of its parents.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }

    /// <summary>
    /// Every active component of type T in the scene.
    /// </summary>
    public static T[] FindActive<T>() where T : Component
    {
        List<T> list = new List<T>();
        foreach (T comp in UnityEngine.Object.FindObjectsOfType<T>())
        {
            if (comp.gameObject.activeInHierarchy) list.Add(comp);
        }
        return list.ToArray();
    }

    public static T EnsureComponent<T>(GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        return comp;
    }

    /// <summary>
    /// Adds a copy of the template under the parent, keeping the template's local placement,
    /// name and active state, on the parent's layer.
    /// </summary>
    public static GameObject AddCloneChild(GameObject parent, GameObject template)
    {
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(template);
        go.name = template.name;
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = template.transform.localPosition;
            t.localRotation = template.transform.localRotation;
            t.localScale = template.transform.localScale;
            go.layer = parent.layer;
        }
        return go;
    }

    public static void Destroy(UnityEngine.Object obj)
    {
        if (obj == null) return;
        GameObject go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        UnityEngine.Object.Destroy(obj);
    }

    public static bool GetActive(GameObject go)
    {
        return go != null && go.activeInHierarchy;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    /// <summary>
    /// Empties the label and turns the widget off; its object stays active, so the text set next is found.
    /// </summary>
    public static void ClearAndDeactiveLabel(UILabel label)
    {
        if (label == null) return;
        label.text = "";
        label.enabled = false;
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++) SetLayer(t.GetChild(i).gameObject, layer);
    }

    /// <summary>
    /// The colour as an NGUI colour code: six hexadecimal digits RRGGBB.
    /// </summary>
    public static string EncodeColor(Color c)
    {
        int i = 0xFFFFFF & (ColorToInt(c) >> 8);
        return i.ToString("X6");
    }

    static int ColorToInt(Color c)
    {
        int retVal = 0;
        retVal |= Mathf.RoundToInt(c.r * 255f) << 24;
        retVal |= Mathf.RoundToInt(c.g * 255f) << 16;
        retVal |= Mathf.RoundToInt(c.b * 255f) << 8;
        retVal |= Mathf.RoundToInt(c.a * 255f);
        return retVal;
    }

    /// <summary>
    /// Reads six hexadecimal digits RRGGBB at the offset as an opaque colour.
    /// </summary>
    public static Color ParseColor(string text, int offset)
    {
        int r = (HexToDecimal(text[offset]) << 4) | HexToDecimal(text[offset + 1]);
        int g = (HexToDecimal(text[offset + 2]) << 4) | HexToDecimal(text[offset + 3]);
        int b = (HexToDecimal(text[offset + 4]) << 4) | HexToDecimal(text[offset + 5]);
        float f = 1f / 255f;
        return new Color(f * r, f * g, f * b);
    }

    static int HexToDecimal(char ch)
    {
        if (ch >= '0' && ch <= '9') return ch - '0';
        if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
        if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
        return 0xF;
    }

    /// <summary>
    /// Stable sort of the list in place (equal items keep their order).
    /// </summary>
    public static void InsertionSort<T>(IList<T> list, Comparison<T> comparer)
    {
        for (int i = 1; i < list.Count; i++)
        {
            T item = list[i];
            int j = i - 1;
            while (j >= 0 && comparer(list[j], item) > 0)
            {
                list[j + 1] = list[j];
                j--;
            }
            list[j + 1] = item;
        }
    }

    /// <summary>
    /// Puts the sprites into the atlas, replacing those of the same name.
    /// </summary>
    public static void AddSpriteListToAtlas(List<UIAtlas.Sprite> sprites, UIAtlas atlas)
    {
        if (sprites == null || atlas == null) return;
        foreach (UIAtlas.Sprite sp in sprites)
        {
            UIAtlas.Sprite old = atlas.GetSprite(sp.name);
            if (old != null) atlas.spriteList.Remove(old);
            atlas.spriteList.Add(sp);
        }
    }

    /// <summary>
    /// The loaded TrueType font of that name, or the system font of that name.
    /// </summary>
    public static Font FindTTFFont(string name)
    {
        foreach (UnityEngine.Object obj in UnityEngine.Object.FindObjectsOfTypeIncludingAssets(typeof(Font)))
        {
            if (obj.name == name) return (Font)obj;
        }
        return new Font(name);
    }
}
