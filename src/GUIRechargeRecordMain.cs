/*
 * Builds a list of past recharge transactions and keeps each row's status text and retry button in
 * step with status changes. OnInitMainUI registers for UpdateRechargeRecord events and loads two
 * comma-separated status lists from the "recharge" config section into static lists. InitRecords
 * then clones a hidden template row under the grid once for each stored transaction that is not
 * filtered out. Each row is a RecordItem that finds its own labels by path and maps the numeric
 * status to a message. Incoming events and the per-frame Update are routed to the matching
 * RecordItem, where a row in the checking status becomes failed after five seconds.
 */
using System;
using System.Collections.Generic;
using ZenmeTec;
using UnityEngine;

public class GUIRechargeRecordMain : GUIBase
{
    /// <summary>
    /// Per-row state for one transaction: the cloned GameObject, the TransactionInfo it shows, and
    /// the labels and button found under the row's path. UpdateStatus and Update return early until
    /// Init has stored a non-null info.
    /// </summary>
    public class RecordItem
    {
        GameObject m_Obj;
        TransactionInfo m_Info;
        /// <summary>
        /// Key that UpdateRechargeRecord uses to find the row for an incoming status. An item
        /// without info reports an empty string, and the caller never matches that because it
        /// ignores empty identifiers.
        /// </summary>
        public string TransactionIdentifier
        {
            get
            {
                if (m_Info == null)
                    return string.Empty;

                return m_Info.TransactionIdentfier;
            }
        }

        RechargeEvent m_Event;
        GameObject m_Btn;
        /// <summary>
        /// Real-time moment the row entered status 200000; Update measures the five-second timeout
        /// from here.
        /// </summary>
        float m_fTime;



        UILabel m_NameLabel;
        UILabel m_TimeLabel;
        UILabel m_StatusLabel;
        UILabel m_NumberLabel;

        /// <summary>
        /// strRoot must be the full scene path of this row, and the row must already be active,
        /// because GameObject.Find only returns active objects by absolute path. Any part that is
        /// not found stays null and its step is skipped.
        /// </summary>
        public void Init(GameObject obj, string strRoot, TransactionInfo info)
        {
            m_Obj = obj;
            m_Info = info;

            m_Btn = GameObject.Find(strRoot + "/RechargeAgainBtn/Button");
            if (null != m_Btn)
            {
                m_Event = m_Btn.GetComponent<RechargeEvent>();
            }
            GameObject objTemp = null;
            objTemp = GameObject.Find(strRoot + "/InfoGroup/Name");
            if (null != objTemp)
            {
                m_NameLabel = objTemp.GetComponent<UILabel>();
            }
            objTemp = GameObject.Find(strRoot + "/InfoGroup/Time");
            if (null != objTemp)
            {
                m_TimeLabel = objTemp.GetComponent<UILabel>();
            }
            objTemp = GameObject.Find(strRoot + "/InfoGroup/State");
            if (null != objTemp)
            {
                m_StatusLabel = objTemp.GetComponent<UILabel>();
            }
            objTemp = GameObject.Find(strRoot + "/InfoGroup/OrderNumber/Number");
            if (null != objTemp)
            {
                m_NumberLabel = objTemp.GetComponent<UILabel>();
            }

            //事件更新
            if(null != m_Event)
            {
                // The event component gets the same TransactionInfo reference, so it also sees the
                // status that UpdateStatus later writes into m_Info.
                m_Event.mInfo = info;
            }

            if (m_Info != null)
            {
                //時間
                if (null != m_TimeLabel)
                {
                    // GetTime reads info.Time as seconds since the 1970 epoch and returns local
                    // time; an unparsable value shows the current time instead.
                    DateTime dt = GetTime(info.Time);
                    m_TimeLabel.text = dt.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss");
                }

                //項目
                if (null != m_NameLabel)
                {
                    GameProductData Data = RechargeSystem.Instance.GetGameProductDataByID(info.Identifier);
                    if (Data != null)
                    {
                        // Currency symbol and price are joined with no space, so symbol "$" and
                        // price 0.99 give "$0.99"; a product id with no data clears the label.
                        m_NameLabel.text = Data.symbol + Data.price;
                    }
                    else
                    {
                        m_NameLabel.text = string.Empty;
                    }
                }

                //订单
                if (null != m_NumberLabel)
                {
                    m_NumberLabel.text = m_Info.TransactionIdentfier;
                }


                // Routing through UpdateStatus sets the button and status text the same way later
                // event updates do. It also starts the timeout clock when the stored status is
                // already 200000.
                UpdateStatus(info.Status);
            }
        }

        /// <summary>
        /// Writes nStatus into the shared TransactionInfo before refreshing the UI, so Update and
        /// the retry event component both see the new value.
        /// </summary>
        public void UpdateStatus(int nStatus)
        {
            if (m_Info == null)
                return;

            m_Info.Status = nStatus;

            if (null != m_Btn)
            {
                // Status 200000, which the switch below maps to the checking message, hides the
                // button and restarts the timer. Every other status leaves the decision to
                // IsShowCheckBtn.
                if (m_Info.Status == 200000)
                {
                    m_fTime = Time.realtimeSinceStartup;
                    m_Btn.SetActive(false);
                }
                else
                {
                    m_Btn.SetActive(IsShowCheckBtn(m_Info.Status));
                }

            }

            if (null != m_StatusLabel)
            {
                // Any code not listed in the switch falls back to the failed message, as the
                // default branch does.
                MESSAGE_ID idMsg = MESSAGE_ID.RechargeRecord_Failed;

                switch (m_Info.Status)
                {
                    case 200000:
                        idMsg = MESSAGE_ID.RechargeRecord_Checking;
                        break;
                    case 0:
                        idMsg = MESSAGE_ID.RechargeRecord_Scuessed;
                        break;
                    case 1:
                        idMsg = MESSAGE_ID.RechargeRecord_Failed;
                        break;
                    case 2:
                        idMsg = MESSAGE_ID.RechargeRecord_Invaild;
                        break;
                    case 100000:
                        idMsg = MESSAGE_ID.RechargeRecord_Purchasing;
                        break;
                    default:
                        idMsg = MESSAGE_ID.RechargeRecord_Failed;
                        break;
                }


                string msg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(idMsg);
                // An empty or missing message text leaves the label's previous text in place
                // rather than blanking it.
                if (!string.IsNullOrEmpty(msg))
                {
                    m_StatusLabel.text = msg;
                }
            }
        }

        //更新操作
        public void Update()
        {
            // Called every frame by the outer Update. realtimeSinceStartup ignores the time scale,
            // so the timeout still runs while the game is paused. Example: a row set to 200000 at
            // 10.0 s is switched to status 1 on the first frame after 15.0 s.
            if (m_Info == null)
                return;

            //只有校验状态才判断超時
            if (m_Info.Status != 200000)
                return;

            //多少秒后进入判错
            if(Time.realtimeSinceStartup - m_fTime > 5.0f)
            {
                //state = 1为交易失败
                UpdateStatus(1);
            }
        }

        /// <summary>
        /// DestroyImmediate removes the row at once rather than at the end of the frame, as Destroy
        /// would.
        /// </summary>
        public void Destory()
        {
            if(null != m_Obj)
            {
                GameObject.DestroyImmediate(m_Obj);
            }

        }
    }

    /// <summary>
    /// Appending seven zeros multiplies the seconds by 10,000,000, turning them into the
    /// 100-nanosecond ticks TimeSpan counts. For example, "90" becomes 900000000 ticks, which is 90
    /// seconds after the local-time 1970 epoch. Empty or non-numeric input returns DateTime.Now,
    /// and so does a value long enough that the appended digits overflow long.
    /// </summary>
    static public DateTime GetTime(string timeStamp)
    {
        DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long lTime = 0;
        if (!long.TryParse(timeStamp + "0000000", out lTime))
        {
            return DateTime.Now;
        }
        TimeSpan toNow = new TimeSpan(lTime);
        return dtStart.Add(toNow);
    }

    //显示check按钮的错误号
    static List<int> s_lstErrorID = new List<int>();

    //歷史訂單不顯示的錯誤碼
    static List<int> m_lstNotShow = new List<int>();

    /// <summary>
    /// Refills s_lstErrorID from the comma-separated "check" key of the "recharge" section,
    /// skipping entries that fail int.TryParse, so "1,x,3" yields 1 and 3. With no reader or an
    /// empty key the list stays empty, which switches IsShowCheckBtn to its fallback rule.
    /// </summary>
    public static void InitErrorList()
    {
        s_lstErrorID.Clear();

        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            string strList = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetString("recharge", "check", string.Empty);
            if (!string.IsNullOrEmpty(strList))
            {
                char[] task = new char[] { ',' };
                string[] lstTask = strList.Split(task);

                for (int i = 0; i < lstTask.Length; ++i)
                {
                    int nConfID = 0;

                    if (!int.TryParse(lstTask[i], out nConfID))
                    {
                        continue;
                    }
                    s_lstErrorID.Add(nConfID);
                }
            }
        }
    }


    /// <summary>
    /// With no configured codes, the button shows for any non-zero status; otherwise it shows only
    /// for listed codes. Example: the list {1,2} shows it for 1 and 2 but hides it for 0 and
    /// 100000.
    /// </summary>
    public static bool IsShowCheckBtn(int nStatus)
    {
        if (s_lstErrorID.Count <= 0)
        {
            if (nStatus == 0)
                return false;
            else
                return true;
        }

        for (int i = 0; i < s_lstErrorID.Count; ++i)
        {
            if (s_lstErrorID[i] == nStatus)
                return true;
        }

        return false;
    }

    //不显示错误列表
    private static void InitShowList()
    {
        // Parses the "notshow" key the same way InitErrorList parses "check"; InitRecords skips
        // any transaction whose status appears here.
        m_lstNotShow.Clear();

        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            string strList = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetString("recharge", "notshow", string.Empty);
            if (!string.IsNullOrEmpty(strList))
            {
                char[] task = new char[] { ',' };
                string[] lstTask = strList.Split(task);

                for (int i = 0; i < lstTask.Length; ++i)
                {
                    int nConfID = 0;

                    if (!int.TryParse(lstTask[i], out nConfID))
                    {
                        continue;
                    }
                    m_lstNotShow.Add(nConfID);
                }
            }
        }
    }

    /// <summary>
    /// An empty list hides nothing; a listed status keeps that transaction out of the grid
    /// entirely.
    /// </summary>
    public static bool IsNotShow(int nStatus)
    {
        if (m_lstNotShow.Count <= 0)
        {
            return false;
        }

        for (int i = 0; i < m_lstNotShow.Count; ++i)
        {
            if (m_lstNotShow[i] == nStatus)
                return true;
        }

        return false;
    }




    #region 原来代码

    //物件
    GameObject m_objParent;
    UIGrid m_Grid;
    /// <summary>
    /// m_objClone is the template row copied for every record; m_objParent is the grid object that
    /// receives the copies.
    /// </summary>
    GameObject m_objClone;

    /// <summary>
    /// Holds one entry for each row currently under the grid; InitRecords rebuilds it and
    /// ClearItems empties it.
    /// </summary>
    List<RecordItem> m_lstItems = new List<RecordItem>();

    /// <summary>
    /// Both static lists must be loaded before InitRecords, because it filters by IsNotShow and
    /// each row's button uses IsShowCheckBtn.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;
        
        EventMgr.Instance.RegisterEvent(EEventType.UpdateRechargeRecord, UpdateRechargeRecord);

        InitErrorList();
        InitShowList();

        GameObject objTemp = null;
        m_objParent = GameObject.Find(m_strUIRoot + "/Main/Records/Panel/Grid");
        m_objClone = GameObject.Find(m_strUIRoot + "/Main/Records/RecordClone");

        if (null != m_objParent)
        {
            m_Grid = m_objParent.GetComponent<UIGrid>();
        }
        if (null != m_objClone)
        {
            // Hiding the template keeps it off the list. Copies of an inactive object start
            // inactive as well, which is why InitRecords activates each one.
            m_objClone.SetActive(false);
        }

        InitRecords();
    }


    public override void OnDestroyUI()
    {
        ClearItems();
        // Unregistering pairs with the registration in OnInitMainUI, so later record updates no
        // longer call into this screen.
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateRechargeRecord, UpdateRechargeRecord);
    }

    public override void OnFocus(object obj)
    {
    }

    /// <summary>
    /// Runs every row's timeout check once per frame, skipping null entries.
    /// </summary>
    public override void Update()
    {
        for (int i = 0; i < m_lstItems.Count; ++i)
        {
            if (m_lstItems[i] == null)
                continue;

            m_lstItems[i].Update();
        }

    }

    /// <summary>
    /// The payload is expected to be a TransactionInfo; other types and entries with an empty
    /// identifier are ignored. Only the first row with a matching identifier is updated.
    /// </summary>
    void UpdateRechargeRecord(System.Object obj)
    {
        ZenmeTec.TransactionInfo info = obj as TransactionInfo;
        if (info == null)
            return;

        if (string.IsNullOrEmpty(info.TransactionIdentfier))
            return;

        for (int i = 0; i < m_lstItems.Count; ++i)
        {
            if (m_lstItems[i] == null)
                continue;

            if (m_lstItems[i].TransactionIdentifier == info.TransactionIdentfier)
            {
                m_lstItems[i].UpdateStatus(info.Status);
                break;
            }
        }
    }

    /// <summary>
    /// A missing record set, a null list or zero records return before ClearItems runs, so any rows
    /// already built stay as they were.
    /// </summary>
    void InitRecords()
    {
        if (null == m_objParent || null == m_Grid || null == m_objClone || null == m_lstItems)
            return;

        ZenmeTec.RechargeInfo records = RechargeSystem.Instance.ReadTransactionInfo();

        if (records == null || records.lstInfo == null)
        {
            return;
        }

        if (records.lstInfo.Count <= 0)
        {
            return;
        }

        ClearItems();

        for (int i = 0; i < records.lstInfo.Count; i++)
        {
            ZenmeTec.TransactionInfo info = records.lstInfo[i];
            if (info == null)
                continue;

            if (IsNotShow(info.Status))
                continue;

            // Row names come from the record index i rather than the row count, so skipped records
            // leave gaps but names stay unique; for example, i = 7 gives "0007". The copy is
            // activated and parented before Init because Init finds its children by an absolute
            // path built from this name.
            GameObject objItem = Instantiate(m_objClone) as GameObject;
            if (null == objItem) continue;

            objItem.SetActive(true);

            objItem.transform.parent = m_objParent.transform;
            objItem.transform.localPosition = Vector3.zero;
            objItem.transform.localScale = Vector3.one;
            objItem.name = i.ToString().PadLeft(4, '0');

            RecordItem Item = new RecordItem();
            Item.Init(objItem, m_strUIRoot + "/Main/Records/Panel/Grid/" + objItem.name, info);
            m_lstItems.Add(Item);
        }


        if (null != m_Grid)
        {
            // Asks the NGUI grid to lay out the new children on its next update.
            m_Grid.repositionNow = true;
        }
    }
    
    /// <summary>
    /// Destroys each row's GameObject, skipping null entries, then empties the list.
    /// </summary>
    void ClearItems()
    {
        if(null == m_lstItems)
            return;

        for (int i = 0; i < m_lstItems.Count; ++i)
        {
            if(m_lstItems[i] == null)
                continue;
            
            m_lstItems[i].Destory();
        }
        m_lstItems.Clear();
    }

    #endregion
}
