/*
 * Shows three limited-use props in a grid. Each slot is an AthlItem that loads its icon, shows the
 * bag count and can spend one item. Start builds the slots from the match room's prop ids, then
 * lays the grid out horizontally or vertically under the public UI parent that matches the dance
 * mode. Two global events drive it: a cooldown event runs a fill tween on every slot and blocks
 * clicks until it ends, and a wardrobe item event refreshes the counts. OnDestroy must release the
 * icons and unregister both handlers.
 */
using UnityEngine;

public class AthleticsPropController : MonoBehaviour 
{
    /// <summary>
    /// One prop slot; it expects children named Tex, FilledSprite and Count under its object.
    /// </summary>
    public class AthlItem
    {
        private UITexture m_Tex;
        private GameObject m_objCoolDown;
        private UILabel m_CountLabel;
        private ItemIconLoaderWidget m_Widget;
        private int m_nID;
        private BoxCollider m_Coll;
        private bool EnableColl
        {
            set
            {
                if (null == m_Coll) return;
                m_Coll.enabled = value;
            }
        }

        public void Init(GameObject obj, int id)
        {
            // The id is kept even when the object is missing, so UseItem still works for a slot
            // that has no visuals.
            m_nID = id;
            if (null == obj) return;
            m_Coll = obj.GetComponent<BoxCollider>();
            m_Tex = NGUITools.FindChildComponent<UITexture>(obj, "Tex");
            m_objCoolDown = NGUITools.FindChild(obj, "FilledSprite");
            m_CountLabel = NGUITools.FindChildComponent<UILabel>(obj, "Count");
            m_Widget = ItemIconLoaderWidget.ChangeItemIconWidget(m_Widget, m_nID, m_Tex);
            UpdateCount();
        }

        public void Destory()
        {
            if (null != m_Widget)
                ItemIconLoaderWidget.ReleaseItemIconWidget(m_Widget);
        }

        public void UpdateCount()
        {
            if (null != m_CountLabel)
            {
                m_CountLabel.text = Bag.Instance.GetItemCount(m_nID, true).ToString();
            }
        }

        public void UseItem()
        {
            // Id 0 marks an empty slot; the bag is checked first so a zero count never reaches
            // Bag.UseItem.
            if (0 == m_nID) return;
            int nCount = Bag.Instance.GetItemCount(m_nID,true);
            if(nCount <= 0) return;
            Bag.Instance.UseItem(m_nID, 1);
        }

        public void PropCoolDown(float fTime)
        {
            if(0 == m_nID) return;
            // Turns off the collider so the slot can't be pressed. The fill sprite then tweens
            // from 1 down to 0 over fTime seconds, and CoolDownFinished turns the collider back
            // on.
            EnableColl = false;
            float nSrc = 1;
            MonoTweenValue.Begin(m_objCoolDown, ref nSrc, fTime, 0, new UITweener.OnFinished(CoolDownFinished), null);
        }

        private void CoolDownFinished(UITweener tween)
        {
            EnableColl = true;
        }
    }

    private UIGrid m_Grid;

    private AthlItem[] m_AthlItem = new AthlItem[3];

    private GUIAthleticsPublic m_UI;
	/// <summary>
	/// Slot i is built from the child Grid/Item{i} and MatchRoom.GetAthleticProp(i).
	/// </summary>
	void Start () 
	{
        EventMgr.Instance.RegisterEvent(EEventType.PropStartCollDown, PropCoolDown);
        EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateItemNew, UpdatePropItem);
        for (int i = 0; i < 3;++i )
        {
            m_AthlItem[i] = new AthlItem();
            GameObject obj = NGUITools.FindChild(gameObject, "Grid/Item" + i.ToString());
            m_AthlItem[i].Init(obj, MatchRoom.Instance.GetAthleticProp(i));
        }
        m_Grid = NGUITools.FindChildComponent<UIGrid>(gameObject, "Grid");
        m_UI = GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsPublicUI;
        if (m_UI != null && null != m_Grid)
        {
            // Only the dynamic and traditional modes, solo or lovers, move the grid; any other
            // mode keeps its place and arrangement.
            switch (GlobalScriptInstanceMgr.Instance._MusicMain.DanceMode)
            {
                case EDanceMode.DANCE_MODE_DYNAMIC:
                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                    {
                        m_Grid.arrangement = UIGrid.Arrangement.Horizontal;
                        SetParent(m_UI.DyParent);
                        m_Grid.repositionNow = true;
                    }
                    break;
                case EDanceMode.DANCE_MODE_TRADITIONAL:
                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    {
                        m_Grid.arrangement = UIGrid.Arrangement.Vertical;
                        SetParent(m_UI.TrdtParent);
                        m_Grid.repositionNow = true;
                    }
                    break;
            }
        }
	}

    private void SetParent(Transform trans)
    {
        if (null == trans) return;
        // Position and scale are reset after re-parenting so the panel sits at the new parent's
        // origin at unit scale.
        gameObject.transform.parent = trans;
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Must unregister the same method groups registered in Start, so the event manager keeps no
    /// handler on this destroyed object.
    /// </summary>
    private void OnDestroy()
    {
        for (int i = 0; i < 3; ++i)
        {
            if (m_AthlItem[i] != null)
                m_AthlItem[i].Destory();
        }
        EventMgr.Instance.UnRegisterEvent(EEventType.PropStartCollDown, PropCoolDown);
        EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateItemNew, UpdatePropItem);
    }

    private void UpdatePropItem(object obj)
    {
        for (int i = 0; i < 3; ++i)
        {
            if (m_AthlItem[i] == null) continue;
            m_AthlItem[i].UpdateCount();
        }
    }

    /// <summary>
    /// The event payload must be a boxed float duration, or the cast throws; every slot starts the
    /// same cooldown.
    /// </summary>
    private void PropCoolDown(object obj)
    {
        for (int i = 0; i < 3; ++i)
        {
            if (m_AthlItem[i] == null) continue;
            m_AthlItem[i].PropCoolDown((float)obj);
        }
    }

    /// <summary>
    /// Fixed-index entry points for the three slot buttons.
    /// </summary>
    private void OnUseItem0()
    {
        UseItem(0);
    }

    private void OnUseItem1()
    {
        UseItem(1);
    }

    private void OnUseItem2()
    {
        UseItem(2);
    }

    private void UseItem(int nIndex)
    {
        // Indices outside 0 to 2 and slots that were never built are ignored.
        if (nIndex < 0 || nIndex >= 3) return;
        if (m_AthlItem[nIndex] == null) return;
        m_AthlItem[nIndex].UseItem();
    }



}
