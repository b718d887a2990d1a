/*
 * Drives a loading screen made of a progress bar and a top label. The bar is updated from the
 * UpdateLoadingProgress event, and the label cycles random tips read from the default ini.
 * Visiable shows the screen by restoring its position, hides it by moving it 3000 units right, and
 * turns tip rotation on or off. Update, called by the owner, shows a new tip once per interval.
 * Init registers the event handler and Destory removes it.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoadingWaitUI
{
    GameObject m_objLoadingWait;
    private Vector3 m_vOldPos;
    UISlider m_LoadingProgressBar;

    private bool m_bVisialbe;

    private UILabel m_TipLabel;
    private List<int> m_lstTips = new List<int>();
    private bool m_bStartShowTip;
    private float m_fStartTime;
    /// <summary>
    /// Seconds between tips; replaced by the ini value each time the tip list is rebuilt.
    /// </summary>
    private float m_fUpdateTime = 5.0f;

    public  LoadingWaitUI()
    {
    }

    public void Init(string strRoot)
    {
        EventMgr.Instance.RegisterEvent(EEventType.UpdateLoadingProgress, UpdateLoadingProgress);

        m_objLoadingWait = GameObject.Find(strRoot);

        if (null != m_objLoadingWait)
        {
            m_vOldPos = m_objLoadingWait.transform.localPosition;
        }

        GameObject child = null;

        child = GameObject.Find(strRoot + "/LoadingProgress/ProgressBar");
        if(null != child)
        {
            m_LoadingProgressBar = child.GetComponent<UISlider>();
        }

        child = GameObject.Find(strRoot + "/TopTip");
        if (null != child)
        {
            m_TipLabel = child.GetComponent<UILabel>();
        }
    }

    public void Destory()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateLoadingProgress, UpdateLoadingProgress);
    }

    /// <summary>
    /// Draws tips without repeats: each shown id is removed, and the list is rebuilt from the ini
    /// only when it is empty. If no ids are configured, nothing changes.
    /// </summary>
    void ShowOneTip()
    {
        if(m_lstTips.Count <= 0)
        {
            BuildTipList();
        }
        if(m_lstTips.Count <= 0)
        {
            return;
        }

        int index = Random.Range(0, m_lstTips.Count);

        string sTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt((MESSAGE_ID)m_lstTips[index]);

        m_lstTips.RemoveAt(index);

        TipLabel = sTip;
    }

    public void Update()
    {
        if(!m_bStartShowTip)
        {
            return;
        }

        float fheTime = Time.realtimeSinceStartup;

        // With a 5-second interval, a tip shown at 12.0 s is replaced at or after 17.0 s.
        if(fheTime - m_fStartTime >= m_fUpdateTime)
        {
            m_fStartTime = fheTime;

            ShowOneTip();
        }
    }

    void BuildTipList()
    {
        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            // Comma-separated ids; entries that fail to parse are skipped, so "3,x,7" yields 3 and
            // 7.
            string sValue = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetString("tip", "tipmessageid", string.Empty);

            m_fUpdateTime = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("tip", "tiprefurbishtime", 5.0f);

            m_lstTips.Clear();

            if (!string.IsNullOrEmpty(sValue))
            {
                char[] sp = { ',' };
                string[] sArr = sValue.Split(sp);

                for (int i = 0; i < sArr.Length; i++)
                {
                    int id = 0;
                    if (int.TryParse(sArr[i], out id))
                    {
                        m_lstTips.Add(id);
                    }
                }
            }
        }
    }

    private string TipLabel
    {
        set
        {
            // An empty message text leaves the previous tip on screen.
            if (null == m_TipLabel || string.IsNullOrEmpty(value))
            {
                return;
            }
            m_TipLabel.text = value;
        }
    }

    public void UpdateLoadingProgress(object obj)
    {
        // Progress that arrives while the screen is hidden is dropped; obj must be a boxed float.
        if (!m_bVisialbe)
        {
            return;
        }

        if(null == m_LoadingProgressBar)
        {
            return;
        }

        m_LoadingProgressBar.sliderValue = (float)obj;
    }

    public void Visiable(bool bVisiable)
    {
        if(null ==m_objLoadingWait)
        {
            return;
        }

        m_bVisialbe = bVisiable;
        
        if (bVisiable)
        {
            m_objLoadingWait.transform.localPosition = m_vOldPos;
            m_bStartShowTip = true;
            // A zero start time makes the next Update show a tip at once, unless less than one
            // interval has passed since startup.
            m_fStartTime = 0;
        }
        else
        {
            m_objLoadingWait.transform.localPosition = new Vector3(m_vOldPos.x + 3000, m_vOldPos.y, m_vOldPos.z);
            m_bStartShowTip = false;
        }
    }
}
