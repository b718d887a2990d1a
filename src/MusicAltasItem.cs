/*
 * Holds one loaded atlas object and the sprites waiting to use it. Callers queue sprites with
 * AddSprite, set AtlasObj once the atlas is loaded, then call FlushAll to point every queued
 * sprite at it and empty the queue. Destory releases the atlas object, lowers the asset's
 * reference count in AssetInfoMgr and drops any queued sprites.
 */
using UnityEngine;
using System.Collections.Generic;

public class MusicAltasItem
{
    public class SpriteName
    {
        public string strName; // 名称
        public UISprite sprite; // 控件
    }
    private string m_strAssetName; // 资源名称
    private GameObject m_objAtlas; // 图集对象
    private int m_nRef; // 引用
    private UIAtlas m_Atlas; // 当前图集
    private List<SpriteName> m_lstSprite = new List<SpriteName>(); // 使用该图集的控件

    public void Destory()
    {
        if (null != m_objAtlas)
        {
            GameObject.DestroyImmediate(m_objAtlas);
            m_objAtlas = null;
            // The count is lowered only when an atlas object existed, so a second Destory call
            // does not decrement it again.
            AssetInfoMgr.Instance.DecRefCount(m_strAssetName, true);
        }

        m_lstSprite.Clear();
    }

    public string AssetName { get { return m_strAssetName; } set { m_strAssetName = value; } }

    public GameObject AtlasObj
    {
        get { return m_objAtlas; }
        set
        {
            m_objAtlas = value;
            // The value must not be null, since its UIAtlas component is read at once.
            m_Atlas = m_objAtlas.GetComponent<UIAtlas>();
        }
    }

    // 添加使用该图集的控件
    public void AddSprite(UISprite sprite, string strSpriteName)
    {
        SpriteName item = new SpriteName();

        item.sprite = sprite;
        item.strName = strSpriteName;

        m_lstSprite.Add(item);
    }

    // 图集的替换
    public void Flush(UISprite sprite, string strSpriteName)
    {
        // A sprite flushed before AtlasObj is set is left unchanged.
        if (null == sprite || null == m_Atlas)
        {
            return;
        }

        sprite.atlas = m_Atlas;
        sprite.spriteName = strSpriteName;
    }

    // 全部图集的替换
    public void FlushAll()
    {
        foreach (SpriteName item in m_lstSprite)
        {
            Flush(item.sprite, item.strName);
        }

        // Sprites are flushed once; later atlas changes do not reach them.
        m_lstSprite.Clear();
    }

    /// <summary>
    /// A plain counter: this class only stores it and never changes it.
    /// </summary>
    public int Ref { get { return m_nRef; } set { m_nRef = value; } }
}
