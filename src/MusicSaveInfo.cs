/// <summary>
/// Holds a song id, starting at 1, and a difficulty behind plain read-write properties.
/// </summary>
public class MusicSaveInfo
{
    private EMusicLevel Difficulty;
    private short MusicId = 1;

    public MusicSaveInfo()
    {
    }

    public short _MusicId
    {
        get { return MusicId; }
        set { MusicId = value; }
    }

    public EMusicLevel _Difficulty
    {
        get { return Difficulty; }
        set { Difficulty = value; }
    }




};
