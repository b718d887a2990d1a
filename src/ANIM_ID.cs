// Animation ids are the rows of the animation table (1001 is the first dance action).
public enum ANIM_ID
{
}
