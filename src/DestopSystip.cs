/*
 * Shows up to three floating system tips at once under a UI root. AddTip clones a template item,
 * fills its label through TipInfo, drops the oldest tip when a fourth arrives, and restacks every
 * tip downward from the TopPos marker. Update, called repeatedly by the owner, removes tips whose
 * age reaches FADEOUT. Init must run first, since it looks up the template, parent, grid and top
 * marker by path and sets the static FADEOUT and WIDTH values that every TipInfo reads.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 桌面飘出系统消息
/// 一般消息
/// </summary>
class DestopSystip
{
    /// <summary>
    /// One on-screen tip: it owns its cloned GameObject, measures the label's displayed size once
    /// in Init and records the real time it was added for expiry checks.
    /// </summary>
    public class TipInfo
    {
        private UILabel m_Label;
        private string m_strInfo;
        private float m_fAddTime;
        private GameObject m_Obj;
        private float m_fHeight;

        private int m_nCount = 1; //占居多少行
        public TipInfo()
        {

        }
        /// <summary>
        /// Looks the label up by path rather than on obj, so strRoot must name obj in the
        /// hierarchy; if no label is found, height stays 0 and the line count stays 1, but the
        /// object is still owned and the add time still recorded.
        /// </summary>
        public void Init(GameObject obj, string strInfo, string strRoot)
        {
            if (null == obj)
            {
                return;
            }
            float fw = 0;
            m_Obj = obj;
            GameObject obj1 = null;
            obj1 = GameObject.Find(strRoot + "/Label0");
            if (null != obj1)
            {
                m_Label = obj1.GetComponent<UILabel>();
            }

            if (null != m_Label)
            {
                m_Label.text = strInfo;
                // Width and height are the label's relative size times its local scale, i.e. its
                // size in the parent's units.
                fw = m_Label.relativeSize.x * m_Label.gameObject.transform.localScale.x;
                m_fHeight = m_Label.relativeSize.y * m_Label.gameObject.transform.localScale.y;
                if (fw > DestopSystip.WIDTH) //超过一行的 所以为多行
                {
                    // Example: a 1700-wide label with WIDTH 800 gives 1700 / 800 = 2.125,
                    // truncated to 2, plus 1 = 3 lines.
                    m_nCount = (int)(fw / DestopSystip.WIDTH) + 1;
                }
            }

            // Real time rather than scaled game time, so tips keep expiring while the time scale
            // is slowed or zero.
            m_fAddTime = Time.realtimeSinceStartup;

        }

        /// <summary>
        /// DestroyImmediate removes the object at once, so a replaced tip disappears within the
        /// same AddTip call.
        /// </summary>
        public void Destroy()
        {
            if (null != m_Obj)
            {
                GameObject.DestroyImmediate(m_Obj);
            }
        }

        public int LineCount
        {
            get { return m_nCount; }
        }

        public float Height { get { return m_fHeight; } }

        /// <summary>
        /// True once at least FADEOUT seconds have passed; FADEOUT is static, so a later Init that
        /// changes it also affects tips already shown.
        /// </summary>
        public bool IsOverTime(float fCurrTime)
        {
            if (fCurrTime - m_fAddTime >= FADEOUT)
            {
                return true;
            }

            return false;
        }
        public void SetName(string strName)
        {
            if (null == m_Obj)
            {
                return;
            }
            m_Obj.name = strName;
        }

        public void SetPos(Vector3 pos)
        {
            if (null == m_Obj)
            {
                return;
            }
            m_Obj.transform.localPosition = pos;
        }
    }

    /// <summary>
    /// Both statics are shared by all instances: Init overwrites FADEOUT from the ini (default 5
    /// when the reader exists) and WIDTH with the root panel's clip width.
    /// </summary>
    public static float FADEOUT = 3.0f;
    public static float WIDTH = 800.0f;
    GameObject m_objLabelCopy;
    UIGrid m_Grid;
    GameObject m_objParent;
    string m_strRoot;
    GameObject m_objTop;
    GameObject m_objFirstPos;

    /// <summary>
    /// Caps the number of tips kept, regardless of how many lines each one occupies.
    /// </summary>
    private const int MAX_LINES = 3;

    List<TipInfo> m_lstTips = new List<TipInfo>();
    /// <summary>
    /// Every lookup is by absolute path under strRoot; missing parts are left null, and AddTip then
    /// does nothing if the template, root or TopPos is absent.
    /// </summary>
    public void Init(string strRoot)
    {
        if(GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            FADEOUT = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("sysinfo_tip_time", "lev1", 5.0f);
        }
        m_strRoot = strRoot;
        m_lstTips.Clear();
        GameObject obj = null;
        obj = GameObject.Find(strRoot + "/Grid");
        m_objParent = GameObject.Find(strRoot);
        if (null != obj)
        {
            m_Grid = obj.GetComponent<UIGrid>();
        }

        m_objLabelCopy = GameObject.Find(strRoot + "/Item");
        m_objTop = GameObject.Find(strRoot + "/TopPos");
        m_objFirstPos = GameObject.Find(strRoot + "/FirstPos");

        obj = GameObject.Find(strRoot);
        if (null != obj)
        {
            UIPanel panel = obj.GetComponent<UIPanel>();
            if (null != panel)
            {
                // clipRange.z is the panel's clipping width, used by TipInfo as the width of one
                // line.
                WIDTH = panel.clipRange.z;
            }
        }
    }


    public void AddTip(string strTip)
    {
        if (null == m_objLabelCopy || null == m_objParent || null == m_objTop)
        {
            return;
        }
        // The clone is activated before TipInfo.Init because that method locates the label with
        // GameObject.Find, which skips inactive objects.
        GameObject obj = GameObject.Instantiate(m_objLabelCopy) as GameObject;
        if (null == obj)
        {
            return;
        }
        obj.SetActive(true);
        obj.transform.parent = m_objParent.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = m_objLabelCopy.transform.localScale;

        TipInfo newInfo = new TipInfo();

        // The path uses the clone's current name, before the renaming loop below changes it.
        newInfo.Init(obj, strTip, m_strRoot + "/" + obj.name);
        m_lstTips.Add(newInfo);

        // Adding a fourth tip destroys and drops the oldest, index 0, so the list holds at most
        // three.
        if (m_lstTips.Count > MAX_LINES)
        {
            m_lstTips[0].Destroy();
            m_lstTips.RemoveAt(0);
        }

        // Stacks tips downward from TopPos, oldest first, each centred on its own height with a
        // 10-unit gap; e.g. from y 100 with heights 30 and 40, the centres land at 85 and 40.
        Vector3 pos = m_objTop.transform.localPosition;

        for (int i = 0; i < m_lstTips.Count; i++)
        {
            if (m_lstTips[i] == null)
            {
                continue;
            }
            pos.y -= (m_lstTips[i].Height / 2);
            m_lstTips[i].SetPos(pos);
            pos = new Vector3(pos.x, pos.y - m_lstTips[i].Height / 2 - 10, pos.z);
        }

        for (int i = 0; i < m_lstTips.Count; i++)
        {
            if (m_lstTips[i] == null)
            {
                continue;
            }
            // Names count from the newest: with three tips the newest is item1 and the oldest
            // item3.
            m_lstTips[i].SetName("item" + (m_lstTips.Count - i).ToString());
        }

        if (null != m_Grid)
        {
            m_Grid.repositionNow = true;
        }

    }

    /// <summary>
    /// Removes at most one expired tip per call and then stops, because RemoveAt shifts the
    /// remaining entries under the loop's fixed count n; other expired tips go on later calls.
    /// Remaining tips are not restacked here.
    /// </summary>
    public void Update()
    {
        int n = m_lstTips.Count;
        if (n <= 0)
        {
            return;
        }

        float fCurrTime = Time.realtimeSinceStartup;
        for (int i = 0; i < n; i++)
        {
            if (m_lstTips[i] == null)
            {
                continue;
            }
            if (m_lstTips[i].IsOverTime(fCurrTime))
            {
                m_lstTips[i].Destroy();
                m_lstTips.RemoveAt(i);
                break;
            }
        }

    }
}
