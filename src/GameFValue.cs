/*
 * The installed gamefvalue file: the channel's F value that login and statistics send.
 */
public class GameFValue
{
    public string szGameFValue;
}
