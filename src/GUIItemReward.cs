/*
 * Shows a popup that lists reward items by ID, with one cloned row per item and a particle effect.
 * OpenAwardItemUI stores the ID list in a static field and then asks the dynamic UI manager to
 * create the panel. OnInitMainUI reads that list back in InitAward, which clones a hidden template
 * row under a grid for each ID. InitEffect then attaches the effect whose ID OnPreLoadUI stored.
 * Each RewardItem owns its row and its icon load, and Clear and OnDestroyUI release both.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class GUIItemReward:GUIBase
{
	/// <summary>
	/// One reward row: the cloned GameObject, its name label and icon, and the item ID needed later
	/// to release the icon.
	/// </summary>
	public class RewardItem
	{
		private GameObject m_Obj;
		private UILabel m_NameLabel;
		private UITexture m_Tex;
		private int m_nItemID;
		
		public RewardItem()
		{
			
		}
		
		/// <summary>
		/// Children are looked up by full scene path, not under obj, so strRoot must be the path of
		/// obj itself; a missing child just leaves that label or icon unset.
		/// </summary>
		public void Init(GameObject obj, string strRoot, int itemID)
		{
            m_nItemID = itemID;
			m_Obj = obj;
			GameObject subObje = null;
			subObje = GameObject.Find(strRoot + "/NewName");
			if (null != subObje)
			{
				m_NameLabel = subObje.GetComponent<UILabel>();
			}
			subObje = GameObject.Find(strRoot + "/Icon");
			if (null != subObje)
			{
				m_Tex = subObje.GetComponent<UITexture>();
			}
            // The bag type picks the table: base items and avatars have names, and any other type
            // leaves the name empty.
            EBagItemType type = Item.GetBagType(itemID);
            string strName = string.Empty;
            if (type == EBagItemType.EBagItemType_BaseItem)
            {
                BaseItem item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(itemID);
                if (item != null)
                {
                    strName = item.SzName;
                }
            }
            else if (type == EBagItemType.EBagItemType_BaseAvatar)
            {
                BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(itemID);
                if (avatar != null)
                {
                    strName = avatar.szName;
                }
            }
            if (null != m_NameLabel)
            {
                m_NameLabel.text = strName;
            }
			ItemIconLoader.Instance.LoadIcon(type, itemID, m_Tex);
		}
		
		/// <summary>
		/// Releases the icon under the same type and ID key that Init loaded it with, then removes
		/// the row at once so the grid no longer counts it.
		/// </summary>
		public void Destory()
		{
			ItemIconLoader.Instance.Delete(Item.GetBagType(m_nItemID), m_nItemID);
			if (null != m_Obj)
			{
				GameObject.DestroyImmediate(m_Obj);
			}
		}
	}
	
	GameObject m_objCopy;
	GameObject m_objParent;
	List<RewardItem> m_lstAward = new List<RewardItem>();
	UIGrid m_Grid = null;
    int m_nEffectID;
    
    private GameObject m_objEffectParent;
    /// <summary>
    /// Static, so it carries the list from OpenAwardItemUI to whichever instance runs InitAward
    /// next.
    /// </summary>
    private static List<int> s_lstItems = new List<int>();
    
    public static void OpenAwardItemUI(List<int> lst)
    {
        // Only the reference is stored, so changes the caller makes to the list before the panel
        // initializes show up in the rows.
        s_lstItems = lst;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ItemReward, GUIBase.EUIShowType.Child);
    }
	
    public override void OnInitMainUI(AssetBundle AssetData)
	{
        m_objEffectParent = GameObject.Find(m_strUIRoot + "/Main/Effect");

		m_objCopy = GameObject.Find(m_strUIRoot + "/Main/Reward/Reward0");
		if (null != m_objCopy)
		{
			m_objCopy.SetActive(false);
		}
		m_objParent = GameObject.Find(m_strUIRoot + "/Main/Reward/Grid");
		if (null != m_objParent)
		{
			m_Grid = m_objParent.GetComponent<UIGrid>();
		}
		InitAward(0);
        InitEffect();
	}
	
	public override void OnDestroyUI()
	{
        EffectTools.Instance.Delete(m_nEffectID);
		Clear();
	}
	
	public override void OnFocus(object obj)
	{
        
	}

    public override int OnPreLoadUI(string strAsset)
    {
        ParticleTabLine par = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ITEM_REWARD);
        if (par == null)
        {
            return 0;
        }
        // Returns 1 once the asset load is requested and 0 when the table has no row for the
        // effect, which leaves m_nEffectID at 0.
        m_nEffectID = EffectTools.LoadAsset(par.M_szPKGName, (EFFECT_ID)par.M_wId,par.M_szName, false, strAsset);
        return 1;
    }
	
	private void InitAward(object obj)
	{
		Clear();
		// With no list or no template objects, the panel shows no rows, though any old rows were
		// already cleared above.
		if (null == s_lstItems || null == m_objCopy || null == m_objParent)
		{
			return;
		}
		for (int i = 0; i < s_lstItems.Count; ++i)
		{
			GameObject cloneObj = Instantiate(m_objCopy) as GameObject;
			if (null == cloneObj)
			{
				continue;
			}
			cloneObj.SetActive(true);
			// Names run item0, item1, and so on, and the path built below depends on them.
			cloneObj.name = "item" + i.ToString();
			cloneObj.transform.parent = m_objParent.transform;
			cloneObj.transform.localPosition  = Vector3.zero;
			cloneObj.transform.localScale = Vector3.one;
			RewardItem item = new RewardItem();
			item.Init(cloneObj, m_strUIRoot + "/Main/Reward/Grid/" + cloneObj.name, s_lstItems[i]);
			m_lstAward.Add(item);
		}
		if (null != m_Grid)
		{
			m_Grid.repositionNow = true;
            // Centers the row strip: with 3 items and cellWidth 100, delta is 300 and x is -150 +
            // 50 = -100, so cells placed at 0, 100 and 200 from the grid sit at -100, 0 and 100.
            float delta = m_lstAward.Count * m_Grid.cellWidth;
            m_Grid.gameObject.transform.localPosition = new Vector3(-0.5f * delta + m_Grid.cellWidth * 0.5f, 0, 0);
		}
	}
	
	private void Clear()
	{
        // Null entries are skipped, and the list is emptied afterwards either way.
        foreach (RewardItem item in m_lstAward)
        {
            if (item == null)
            {
                continue;
            }
            item.Destory();
        }
		m_lstAward.Clear();
	}

    private void InitEffect()
    {
        // Nothing is parented when the effect object or the Effect anchor is missing.
        GameObject objEffect = EffectTools.Instance.CreateEffectObject(m_nEffectID, true);
        if (null == objEffect || null == m_objEffectParent)
        {
            return;
        }

        objEffect.transform.parent = m_objEffectParent.transform;
        objEffect.transform.localPosition = Vector3.zero;
        objEffect.transform.localScale = Vector3.one;
    }
}
