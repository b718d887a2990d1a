// Stands in for NGUI: UIAtlas, a material plus the named rectangles (sprites) cut from its texture.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    [System.Serializable]
    public class Sprite
    {
        public string name = "Unity Bug";
        public Rect outer = new Rect(0f, 0f, 1f, 1f);
        public Rect inner = new Rect(0f, 0f, 1f, 1f);
    }

    public enum Coordinates
    {
        Pixels,
        TexCoords,
    }

    [SerializeField] Material material;
    [SerializeField] List<Sprite> sprites = new List<Sprite>();
    [SerializeField] Coordinates mCoordinates = Coordinates.Pixels;

    public Material spriteMaterial
    {
        get { return material; }
        set { material = value; }
    }

    public List<Sprite> spriteList
    {
        get { return sprites; }
        set { sprites = value; }
    }

    public Coordinates coordinates
    {
        get { return mCoordinates; }
        set { mCoordinates = value; }
    }

    /// <summary>
    /// The texture of the atlas material.
    /// </summary>
    public Texture MaterialTexture
    {
        get { return (material != null) ? material.mainTexture : null; }
    }

    public Sprite GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (Sprite s in sprites)
        {
            if (s.name == name) return s;
        }
        return null;
    }
}
