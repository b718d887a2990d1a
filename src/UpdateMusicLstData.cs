/*
 * Pairs an index, default 0, with an UpdateMusicLstType, default Scrollbar.
 */
using UnityEngine;

public class UpdateMusicLstData
{
    public int iIndex = 0;
    public UpdateMusicLstType bType = UpdateMusicLstType.Scrollbar;
}
