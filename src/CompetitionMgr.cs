/*
 * Keeps the business-card record for the competition popup and passes it to the UI.
 * ShowCompetitionUI stores the record, then either creates the popup or, when the popup is already
 * active, fires the update event directly. The newly created popup calls OnUIInit from its init,
 * which fires that same event. The stored record is shared state, so it must be set before
 * OnUIInit runs.
 */
using ZenmeTec;

public class CompetitionMgr
{
    private static CompetitionMgr mIntance = null;
    public static CompetitionMgr Instance
    {
        get
        {
            if(mIntance == null)
            {
                mIntance = new CompetitionMgr();
            }
            
            return mIntance;
        }
    }

    private ZenmeTec.BusinessCardInfo businessCardInfo;

    bool firstLogin = true;

    public void ShowCompetitionUI(ZenmeTec.BusinessCardInfo info)
    {
        businessCardInfo = info;

        if (!isUIActive)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.CompetitionUI, GUIBase.EUIShowType.PopChild);
        }
        else
        {
            OnUIInit();
        }
    }

    public void CloseUI()
    {
        if (isUIActive)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CompetitionUI);
        }
    }

    public void OnUIInit()
    {
        EventMgr.Instance.FireEvent(EEventType.Competition_UpdateCompetitionInfo, businessCardInfo);
    }

    #region utils

    /// <summary>
    /// True only when the dynamic UI holds a competition UI instance and that instance reports
    /// itself active.
    /// </summary>
    private bool isUIActive
    {
        get
        {
            var ui = GlobalScriptInstanceMgr.Instance._DynamicUI.CompetitionUI;
            return ui != null && ui.IsActive();
        }
    }

    #endregion
}
