/// <summary>
/// Only one solo type, Normal, with the value 0.
/// </summary>
public enum EDanceSoloType
{
    EDanceSoloType_Normal = 0,
}
