/*
 * Drives the random quick-match roll display through one shared instance. SendReqRandList asks the
 * server for a pool of candidates, and RecvRandList stores that pool without the local player and
 * opens the match UI. Init, which returns early unless the match UI exists, fixes the local player
 * in slot 0 and sets slots 1 to 3 rolling over the pool, with GetNextData cycling through it. When
 * the real match arrives, RecvMsg_QuickDanceEnterInfo puts the local player first and stops each
 * slot on its matched dancer.
 */
using System;
using System.Collections.Generic;
public class RandMatchPlayer
{
    private static readonly RandMatchPlayer s_Insance = new RandMatchPlayer();
    public static RandMatchPlayer Instance
    {
        get { return s_Insance; }
    }
    private int m_nListIndex;
    private List<ZenmeTec.QuickMatchDancer> m_lstMatch = new List<ZenmeTec.QuickMatchDancer>();
    private List<ZenmeTec.QuickMatchDancer> m_lstRand = new List<ZenmeTec.QuickMatchDancer>();

    public void OpenUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.RandMatchPlayer, GUIBase.EUIShowType.Loading);
        return;
    }
    public void CloseUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.RandMatchPlayer);
    }
    // 初始化
    public void Init()
    {
        DynamicUI _UIMgr = GlobalScriptInstanceMgr.Instance._DynamicUI;
        if (_UIMgr.MatchPlayerUI == null)
            return;
        // Resetting the cursor here means the first GetNextData after Init returns pool entry 1,
        // not 0 (entry 0 when the pool holds a single item).
        m_nListIndex = 0;
        ZenmeTec.QuickMatchDancer info = new ZenmeTec.QuickMatchDancer();
        info.HeadIconId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.HeadIconId; // 头像ID
        info.Name = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName;  // 昵称
        info.Sex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;    // 性别
        
        // 复制玩家VIP贴花
        info.PlayerBaseInfo = new ZenmeTec.PlayerBaseInfo();
        info.PlayerBaseInfo.VipDecalIds = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetVipDecal();

        // Slot 0 is stopped on a dancer built from the local player's own data, so it does not
        // roll with the others.
        _UIMgr.MatchPlayerUI.StopRoll(0, info, true);

        for (int i = 1; i < 4; ++i)			// 滚动
        {
            _UIMgr.MatchPlayerUI.InitRollData(i, m_lstRand);
            _UIMgr.MatchPlayerUI.Roll(i);
        }
    }

    // 收到匹配消息
    public void RecvMsg_QuickDanceEnterInfo(ZenmeTec.SCQuickDanceEnterInfoMsg MsgData)
    {
        if (MsgData == null)
            return;

        m_lstMatch = MsgData.DancerList;

        // 本人放第一个位置
        ZenmeTec.QuickMatchDancer player = null;
        // Players are matched by display name; only the first entry with that name is moved to
        // index 0, so slot 0 shows the local player whatever order the server sent.
        for (int i = 0; i < m_lstMatch.Count; ++i)
        {
            if (m_lstMatch[i].Name == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName)
            {
                player = m_lstMatch[i];
                m_lstMatch.RemoveAt(i);
                break;
            }
        }

        if (player != null && m_lstMatch != null)
        {
            m_lstMatch.Insert(0, player);
        }

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchPlayerUI != null)
        {
            // Each entry is stopped in the slot whose index equals its list position.
            for (int i = 0; i < m_lstMatch.Count; ++i)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.MatchPlayerUI.StopRoll(i, m_lstMatch[i], true);
            }
        }
    }

    // 得到一个随机值
    public ZenmeTec.QuickMatchDancer GetNextData()
    {
        if (m_lstRand == null || m_lstRand.Count <= 0)
            return null;

        // The cursor advances before reading. With 3 entries: 0 becomes 1, 1 becomes 2, and 2
        // becomes 3, which wraps to 0. The negative branch catches an int overflow wrap and
        // restarts at the last entry.
        ++m_nListIndex;

        if(m_nListIndex < 0)
        {
            m_nListIndex = m_lstRand.Count - 1;
        }

        if (m_nListIndex >= m_lstRand.Count)
        {
            m_nListIndex = 0;
        }

        return m_lstRand[m_nListIndex];
    }

    // 请求随机匹配玩家列表
    public void SendReqRandList()
    {
        ZenmeTec.CSRandQuickMatchCharListMsg msg = new ZenmeTec.CSRandQuickMatchCharListMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    // 得到随机匹配列表信息
    public void RecvRandList(ZenmeTec.SCQuickMatchCharList msg)
    {
        if (msg == null)
            return;

        m_lstRand = msg.QuickMatchCharList;

        // A null pool becomes an empty list, so GetNextData returns null instead of throwing.
        if(m_lstRand == null)
        {
            m_lstRand = new List<ZenmeTec.QuickMatchDancer>();
        }

        // 剔除自己
        for (int i = 0; i < m_lstRand.Count; ++i)
        {
            // Null entries are skipped, and the loop stops after the first name match, so at most
            // one entry is removed and the index shift after RemoveAt never comes into play.
            ZenmeTec.QuickMatchDancer dancer = m_lstRand[i];
            if (dancer == null)
                continue;
            if(dancer.Name == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerName)
            {
                m_lstRand.RemoveAt(i);
                break;
            }
        }    

        // 打开界面
        Instance.OpenUI();
    }
}
