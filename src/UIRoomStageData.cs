// One dance stage offered in the room settings' stage list.
public class UIRoomStageData : OptListCtrl.OptListItem
{
    private StageCfg m_Stage;

    public UIRoomStageData(StageCfg stage)
    {
        m_Stage = stage;
    }

    public StageCfg Stage
    {
        get { return m_Stage; }
    }

    public long UniqueId
    {
        get { return null == m_Stage ? 0 : m_Stage.StageId; }
    }
}
