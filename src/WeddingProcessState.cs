// 婚礼流程阶段，与 ZenmeTec.WeddingStep 同值
public enum WeddingProcessState
{
    /// <summary>
    /// Zero is the value an unassigned field of this enum type holds.
    /// </summary>
    WPS_NONE = 0,
    WPS_STARTWEDDING = 1,
    WPS_LEADSADMISSION = 2,
    WPS_DECLARATION = 3,
    WPS_EXCHANGEWEDDINGRING = 4,
    WPS_BLESSING = 5,
    WPS_THANKGUEST = 6,
    WPS_FINISHWEDDING = 7,
}
