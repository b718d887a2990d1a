/// <summary>
/// Maps stage indices to camera target indices as ints. Dance and match-room stages always give -1,
/// while main-stage values fold onto one target per group: the four character-creation slots give
/// CreatePlayer, and the three wardrobe tabs of each gender give that gender's wardrobe target.
/// </summary>
public class StageCameraIndex
{
	public static int GetCameraIndex(EDanceDanceIndex eType)
    {
        return -1;
	}
    public static int GetCameraIndex(EMatchRoomIndex eType)
    {
        return -1;
    }
    public static int GetCameraIndex(EMainStageIndex eType)
	{
        // Any main-stage value not listed keeps Max, so callers receive (int)Max for it.
        EMainCameraTargetIndex eIndex = EMainCameraTargetIndex.Max;
		
		switch ( eType )
		{
			case EMainStageIndex.CreatPlayer1:
			case EMainStageIndex.CreatPlayer2:
			case EMainStageIndex.CreatPlayer3:
			case EMainStageIndex.CreatPlayer4:
            {
                eIndex = EMainCameraTargetIndex.CreatePlayer;
				break;
            }
			case EMainStageIndex.Boy:
            {
                eIndex = EMainCameraTargetIndex.Boy;
				break;
            }
			case EMainStageIndex.BoyWardrobeCloth:
			case EMainStageIndex.BoyWardrobeItem:
			case EMainStageIndex.BoyWardrobeShop:
            {
                eIndex = EMainCameraTargetIndex.BoyWardrobe;
				break;
            }
			case EMainStageIndex.Girl:
            {
                eIndex = EMainCameraTargetIndex.Girl;
				break;
            }
			case EMainStageIndex.GirlWardrobeCloth:
			case EMainStageIndex.GirlWardrobeItem:
			case EMainStageIndex.GirlWardrobeShop:
            {
                eIndex = EMainCameraTargetIndex.GirlWardrobe;
				break;
            }
		}

        return (int)eIndex;
	}
}

/// <summary>
/// Read-only pair of stage type and start index that travels with a load request as a
/// BaseLoadParam.
/// </summary>
internal class LoadStageParam : BaseLoadParam
{
    private EStageType m_eType;
    private int m_nStartIndex;

    public LoadStageParam(EStageType eType, int nIndex)
    {
        m_eType = eType;
        m_nStartIndex = nIndex;
    }

    public EStageType StageType
    {
        get
        {
            return m_eType;
        }
    }

    public int StartIndex
    {
        get
        {
            return m_nStartIndex;
        }
    }
}
