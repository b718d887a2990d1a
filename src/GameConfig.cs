/*
 * The game config file (XML): switches of the client set per release.
 */
public class GameConfig
{
    public bool bDisableUMTrackReport;

    public bool DisableUMTrackReport()
    {
        return bDisableUMTrackReport;
    }
}
