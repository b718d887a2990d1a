// Room dance modes played in teams, as the room member view names them; the values are the room's EDanceMode.
public enum EMatchMode
{
    EMatchMode_Group = (int)EDanceMode.DANCE_MODE_LOVERS_DYNAMIC,
    EMatchMode_Wedding = (int)EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL,
    EMatchMode_Forward = (int)EDanceMode.DANCE_MODE_BATTLE,
}
