// The kinds of input a note of the dynamic mode asks for.
public enum EActiveInputType
{
    EAIT_Click = 0,
    EAIT_Press = 1,
    EAIT_Slide = 2,
    EAIT_LongSlide = 3,
    EAIT_DJ = 4,
    EAIT_ConsecutiveHits = 5,
}
