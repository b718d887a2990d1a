// The stand positions of the dancers on a dance stage.
public enum EDanceDanceIndex
{
}
