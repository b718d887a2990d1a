// Whom a camera of the song follows (CameraData.nFocusSubType): the own dancer, the dancer at a
// stand position (1-4), or the winners.
public enum ECameraFocusType
{
    Self = 0,
    Player1 = 1,
    Player2 = 2,
    Player3 = 3,
    Player4 = 4,
    Winner_Multi = 5,
}
