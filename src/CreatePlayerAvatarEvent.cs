/*
 * Forwards a press on this object to the creation logic so that this object's player's sex is
 * selected with facade index 0.
 */
using UnityEngine;
using System.Xml.Serialization;

using ZenmeTec;

public class CreatePlayerAvatarEvent : MonoBehaviour
{
    PlayerControl m_PlayerControl = null;
    bool bPressed = false;
    Vector2 m_PressPos;
	public DancePlayer player;
    Vector3 m_v3Axis = new Vector3(0.0F, 1.0F, 0.0F);

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            // When no player is assigned, sex 1 is used, which the creation logic maps to the
            // female setting list.
            CreatePlayerLogic.Instance.SelectPlayer(player ? player.PlayerSex : (byte)1, 0);
        }
    }

    void Update()
    {
    }
}
