/*
 * Holds the data for one round of the dance-step minigame. The start index and solo count are
 * fixed at construction. A read cursor starts at the start index and callers can move it freely. A
 * list of action ids can be read or replaced by callers.
 */
using System.Collections.Generic;
/// <summary>
/// 备战轮数对应数据
/// </summary>
public class SlotDanceStepData
{

    /// <summary>
    /// 开始下标
    /// </summary>
    private int m_nBeginIndex;
    /// <summary>
    /// 单人数量
    /// </summary>
    private int m_nSoloCount;
    /// <summary>
    /// 取数据下标
    /// </summary>
    private int m_nCurrIndex;

    private List<int> m_lstActionID = new List<int>();

    public SlotDanceStepData(int nBeginIndex, int nCount)
    {
        m_nBeginIndex = nBeginIndex;
        m_nSoloCount = nCount;
        m_nCurrIndex = nBeginIndex;
    }

    public int CurrIndex
    {
        get { return m_nCurrIndex; }
        set { m_nCurrIndex = value; }
    }

    public int SoloCount
    {
        get { return m_nSoloCount; }
    }
    public int BeginIndex
    {
        get { return m_nBeginIndex; }
    }
    public List<int> lisAction
    {
        get { return m_lstActionID; }
        set { m_lstActionID = value; }
    }

    /// <summary>
    /// Shows only the solo count and start index; it leaves out the cursor and the action list.
    /// </summary>
    public override string ToString()
    {
        return StringFormat.Format("[SlotDanceStepData: SoloCount={0}, BeginIndex={1}]", SoloCount, BeginIndex);
    }
}
