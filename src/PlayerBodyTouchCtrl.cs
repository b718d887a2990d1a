/*
 * Marks a body collider with a part number and the dancer it belongs to;
 * PlayerAvatarBodyDoubleCtrl fills both from the collider name.
 */
using UnityEngine;

// 角色身体的碰撞监测器
[AddComponentMenu("rrmusic/CommonCtrl/PlayerBodyTouchCtrl")]
public class PlayerBodyTouchCtrl : MonoBehaviour {
    public int PartId = 0;   // 身体部位ID 用来区分摸哪个部位
    private DancePlayer player = null;
    public DancePlayer TouchPlayer {
        get { return player; }
        set { player = value; }
    }
}
