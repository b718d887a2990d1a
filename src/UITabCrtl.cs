/*
 * Collects a UITabItem from each UITabcrtlContents below this object and highlights one tab at a
 * time by name. Select first returns every tab to its normal sprite and color, then gives the
 * matching tab its selected sprite and press color. Empty sprite names leave the sprite unchanged,
 * and colors are applied only when mEnableColor is set. ReflushChild has to be called again if
 * tabs are added after Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITabCrtl : MonoBehaviour {
	public class UITabItem
	{
		public UISprite sprite;
		public string name;
		public string spriteNameSelect;
		public string spriteNameNormal;
	}

	public bool mEnableColor = false;
	public Color mPressColor = Color.white;
	public Color mNormalColor = Color.white;

	private List<UITabItem> m_lstChilds = new List<UITabItem>();
	private UISprite[] m_Childs = null;
	
	void Start () 	{ ReflushChild();}

	public void ReflushChild()
	{
		// Without an argument this skips inactive objects and also checks this object itself.
		UITabcrtlContents[] childs = gameObject.GetComponentsInChildren<UITabcrtlContents>();
		
		m_lstChilds.Clear();
		
		if(null != childs)
		{
			for(int i = 0 ; i < childs.Length ; i ++)
			{
				if(null == childs[i]) continue;
				
				// Null items are kept here and skipped by Reset and GetTabItem.
				m_lstChilds.Add(childs[i].TabItem);
			}
		}
	}
	
	public void Reset()
	{
		for(int i = 0 ; i < m_lstChilds.Count ; i ++)
		{
			if(m_lstChilds[i] == null || null == m_lstChilds[i].sprite) continue;

			if(!string.IsNullOrEmpty(m_lstChilds[i].spriteNameNormal))
			m_lstChilds[i].sprite.spriteName = m_lstChilds[i].spriteNameNormal;

			if(this.mEnableColor)
			m_lstChilds[i].sprite.color = mNormalColor;
		}
	}

	public void Select(string strName)
	{
		// Resetting first leaves only one tab highlighted; an unknown name leaves every tab
		// normal.
		Reset();
		UITabItem item = GetTabItem(strName);
		if(item != null && null != item.sprite)
		{
			if(!string.IsNullOrEmpty(item.spriteNameSelect))
			item.sprite.spriteName = item.spriteNameSelect;

			if(this.mEnableColor)
			item.sprite.color = mPressColor;
		}
	}

	private UITabItem GetTabItem(string strName)
	{
		for(int i = 0 ; i < m_lstChilds.Count ; i ++)
		{
			if(m_lstChilds[i] == null) continue;
			// The first match wins, so a later tab with a duplicate name is never highlighted.
			if(m_lstChilds[i].name ==strName)
			{
				return m_lstChilds[i];
			}
		}
		return null;
	}
}
