/*
 * Sets up the update prompt. Init finds the skip-allowed and update-now groups plus two labels. It
 * then shows exactly one group depending on whether the config forces an update, and fills the
 * message and day-count text from the message table.
 */
using UnityEngine;

public class GUIUpdateMessageBox :  GUIBase
{
    private GameObject m_objSkipUpdateGroup;
    private GameObject m_objImmUpdateGroup;

    private UILabel m_UpdateInfoLabel;
    private UILabel m_UpdateCheckLabel;

    public override void OnInitMainUI( AssetBundle AssetData )
    {
        if ( null == m_UIObject )
        {
            return;
        }

        GameObject tmpObj = null;

        m_objSkipUpdateGroup = GameObject.Find (m_strUIRoot + "/Main/SkipUpdateGroup");
        m_objImmUpdateGroup = GameObject.Find (m_strUIRoot + "/Main/UpdateNowGroup");

        tmpObj = GameObject.Find (m_strUIRoot + "/Main/Message");
        if (null != tmpObj)
        {
            m_UpdateInfoLabel = tmpObj.GetComponent<UILabel>();
        }

        tmpObj = GameObject.Find(m_strUIRoot + "/Main/SkipUpdateGroup/Checkbox/Label");
        if (null != tmpObj)
        {
            m_UpdateCheckLabel = tmpObj.GetComponent<UILabel>();
        }
        
        // If either group is missing, neither is toggled and no label text is set.
        if (null != m_objSkipUpdateGroup
            && null != m_objImmUpdateGroup
            )
        {
            if (ConfigUpdate.Instance.ForceUpdate)
            {
                m_objSkipUpdateGroup.SetActive (false);
				m_objImmUpdateGroup.SetActive (true);

                if(null != m_UpdateInfoLabel)
                {
                    m_UpdateInfoLabel.text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.UPDATE_FORCE);
                }
            }
            else
            {
                m_objSkipUpdateGroup.SetActive (true);
                m_objImmUpdateGroup.SetActive (false);

                BaseCfg basecfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
                // The day count defaults to 0 when there is no update config. For example,
                // ShowUpdateDay 3 makes the label read 3 followed by the UPDATE_SHOW_DAY text.
                int iTmpDay = (basecfg.UpdateCfg == null ? 0 : basecfg.UpdateCfg.ShowUpdateDay);

                if (null != m_UpdateCheckLabel)
                { 
                    m_UpdateCheckLabel.text = iTmpDay.ToString() + GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.UPDATE_SHOW_DAY);
                }

                if(null != m_UpdateInfoLabel)
                {
                    m_UpdateInfoLabel.text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.UPDATE_NO_FORCE);
                }
            }
        }
    }
    /// <summary>
    /// Drops the cached references so the destroyed objects aren't held.
    /// </summary>
    public override void OnDestroyUI()
    {
        m_objSkipUpdateGroup = null;
        m_objImmUpdateGroup = null;

        m_UpdateInfoLabel = null;
        m_UpdateCheckLabel = null;
    }
    public override void OnFocus( object obj )
    {

    }
}
