/*
 * The animations of the models on the create player screen.
 */
public enum ECP_AnimType
{
    IDLE,
    LEISURE,
    SHOW,
    STATIC
}
