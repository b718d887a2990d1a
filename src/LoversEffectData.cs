/// <summary>
/// Holds a character ID, a TheOneID value and an EffectUID, all starting at zero.
/// </summary>
public class LoversEffectData
{
    public long charId = 0;
    public long TheOneID = 0;
    public int EffectUID = 0;
    public LoversEffectData()
    { 
       charId = 0;
       EffectUID = 0;
    }
}
