/*
 * Builds a vertical list of text rows from the description of the currently selected VIP diamond.
 * Init must run first: it finds the hidden row template and the grid parent by path, and records
 * the template label's height in the static DefaultTextHeight. SetRedRightInfo then clears the old
 * rows and clones the template once per description line. It stacks the rows downward using each
 * row's measured height plus a gap. Destory clears the rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class DiamondRedRightPanel
{
    /// <summary>
    /// Hidden template row found under the root. Each description line gets its own clone of it.
    /// </summary>
    private GameObject m_objClone;
    private GameObject m_objParent;
    private UIGrid m_Grid;
    /// <summary>
    /// Kept so each row can find its children by full hierarchy path after it is parented under the
    /// grid.
    /// </summary>
    private string m_strRoot;

    private List<RightItem> m_lstItems = new List<RightItem>();
    /// <summary>
    /// Static, so every RightItem reads it as a fallback height and as the background padding. It
    /// stays 1 until some Init finds the template label, and it is shared by all panel instances.
    /// </summary>
    public static float DefaultTextHeight = 1f;

    /// <summary>
    /// If the template or grid is not found, the field stays null and SetRedRightInfo later returns
    /// before building anything. Hiding the template keeps it from showing among its clones.
    /// </summary>
    public void Init(string strRoot)
    {
        m_strRoot = strRoot;
        m_objClone = GameObject.Find(strRoot + "/PanelItem");
        m_objParent = GameObject.Find(strRoot + "/Panel/Grid");
        GameObject obj = null;
        obj = GameObject.Find(strRoot + "/PanelItem/Info");
        if (null != obj)
        {
            UILabel label = obj.GetComponent<UILabel>();
            if (null != label)
            {
                // The label's height in its parent's units is its relative size times its vertical
                // scale.
                DefaultTextHeight = label.textRelativeSize.y * obj.transform.localScale.y;
            }
        }
        if (null != m_objParent)
        {
            m_Grid = m_objParent.GetComponent<UIGrid>();
        }

        if (null != m_objClone)
        {
            m_objClone.SetActive(false);
        }
    }

    /// <summary>
    /// 设置右边信息
    /// </summary>
    public void SetRedRightInfo()
    {
        // Clearing first keeps repeated calls from stacking rows, so the panel is left empty even
        // when a check below returns early.
        ClearRightInfo();

        if (null == m_objClone ||
             null == m_objParent)
        {
            return;
        }

        BaseItem itm = DiamondMemberMgr.Instance.
            GetBaseItem(DiamondMemberMgr.Instance.CurrSelectVipDiamond);
        if (null == itm || null == itm.SzDescription)
        {
            return;
        }

        // Splits on the two-character text backslash then n, not on a real newline.
        // StringSplitOptions.None keeps empty parts, so adjacent separators give empty rows and an
        // empty description gives one empty row.
        string[] split = { "\\n" };
        string[] szResultArr = itm.SzDescription.Split(split, System.StringSplitOptions.None);
        if (null == szResultArr)
        {
            return;
        }
        float fPosy = 0.0f;
        for (int i = 0; i < szResultArr.Length; i++)
        {
            GameObject newObj = UnityEngine.Object.Instantiate(m_objClone) as GameObject;
            if ( null == newObj )
            {
                continue;
            }
            newObj.transform.parent = m_objParent.transform;
            newObj.transform.localScale = Vector3.one;

            newObj.SetActive(true);
            // Zero-padded names such as item0003 stay unique per line, and RightItem.Init uses
            // this name in the path it searches.
            newObj.name = "item" + i.ToString().PadLeft(4, '0');
            RightItem right = new RightItem();
            string szTemp = szResultArr[i];
            right.Init(newObj, m_strRoot + "/Panel/Grid/" + newObj.name, szTemp);
            // The row's centre sits half its height below the running top. For example, with a
            // first row of height 20 the row goes to y = -10 and fPosy becomes -25; a next row of
            // height 30 then goes to y = -40 and fPosy becomes -60.
            newObj.transform.localPosition = new Vector3(0.0f, fPosy - right.GetTextHeight() / 2, 0.0f);
            m_lstItems.Add(right);

            fPosy = fPosy - right.GetTextHeight() - 5;// 行距
        }
    }

    /// <summary>
    /// Destroys each row's object at once, skipping null entries, then empties the list.
    /// </summary>
    private void ClearRightInfo()
    {
        for (int i = 0; i < m_lstItems.Count; i++)
        {
            if (null == m_lstItems[i])
            {
                continue;
            }

            m_lstItems[i].Destory();
        }
        m_lstItems.Clear();
    }

    public void Destory()
    {
        ClearRightInfo();
    }

    public class RightItem
    {
        private GameObject m_Obj;
        private UILabel m_InfoLabel;
        private UISlicedSprite m_BackSprite;
        private float m_fTextHeight = 0;    // 文本的高度
        /// <summary>
        /// The background's scale before stretching; its x and z are kept when only y is changed.
        /// </summary>
        private Vector3 m_oldScale = new Vector3();

        /// <summary>
        /// The text must be set before CalcTextHeight so the measured height matches the new line.
        /// The background is then stretched to that height plus DefaultTextHeight.
        /// </summary>
        public void Init(GameObject obj, string strRoot, string strInfo)
        {
            m_Obj = obj;

            GameObject temp = null;
            temp = GameObject.Find(strRoot + "/Info");
            if (null != temp)
            {
                m_InfoLabel = temp.GetComponent<UILabel>();
            }

            if (null != m_InfoLabel)
            {
                m_InfoLabel.text = strInfo;
            }
            CalcTextHeight();

            temp = GameObject.Find(strRoot + "/BlueBack");
            if (null != temp)
            {
                m_BackSprite = temp.GetComponent<UISlicedSprite>();
                if (null != m_BackSprite)
                {
                    m_oldScale = m_BackSprite.gameObject.transform.localScale;
                    m_BackSprite.gameObject.transform.localScale = new Vector3(m_oldScale.x, m_fTextHeight + DefaultTextHeight, m_oldScale.z);
                }
            }
        }

        // 计算文本的高度 
        private void CalcTextHeight()
        {
            if (null == m_InfoLabel)
            {
                m_fTextHeight = 0f;
                return;
            }
            // Relative size times vertical scale gives the height in parent units.
            m_fTextHeight = m_InfoLabel.relativeSize.y * m_InfoLabel.transform.localScale.y;
        }

        // 获取文本占用的高度
        public float GetTextHeight()
        {
            if (null == m_BackSprite)
            {
                return DefaultTextHeight;
            }
            return m_BackSprite.transform.localScale.y;
        }

        /// <summary>
        /// DestroyImmediate removes the row within the same call, so a new row created right after
        /// with the same name is not confused with the old one by GameObject.Find.
        /// </summary>
        public void Destory()
        {
            if (null != m_Obj)
            {
                UnityEngine.Object.DestroyImmediate(m_Obj);
            }
        }
    }
}
