/*
 * Lets the player spin a character model by dragging horizontally, and treats a short press as a
 * tap on a body part. OnPress starts and ends the drag. Update rotates the model about the Y axis
 * by each frame's mouse movement, and on release a press that barely moved raycasts for a
 * PlayerBodyTouchCtrl and fires PlayerBodyTouch.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerRotationSliderEvent : MonoBehaviour {

    /// <summary>
    /// If left unset, the model rotated is PlayerControl.ControlPlayer, found under
    /// /CommonScript/GameLogic.
    /// </summary>
    public DancePlayer  player;
    /// <summary>
    /// Total drag distance in pixels, per axis, below which a release counts as a click.
    /// </summary>
    public float clickThreshold = 30.0f;

    private PlayerControl m_PlayerControl;

    private bool m_bPress = false;
    private Vector2 m_PressPos = new Vector2();
    /// <summary>
    /// Sums the absolute per-frame movement, so a drag that goes back and forth still counts its
    /// full length.
    /// </summary>
    private Vector2 dragDelta = Vector2.zero;

    private Vector3 m_v3Axis = new Vector3();
    
    // Use this for initialization
    private void Start () {
        GameObject gameObject = GameObject.Find("/CommonScript/GameLogic");
        if( null != gameObject )
        {
            m_PlayerControl = gameObject.GetComponent<PlayerControl>();
        }
        

        m_v3Axis.x = 0;
        m_v3Axis.y = 1;
        m_v3Axis.z = 0;
    }
	
	// Update is called once per frame
	private void Update () {
        if( !m_bPress )
        {
            return ;
        }

        // The press position is reset at the end of every frame, so fX is the movement since the
        // last frame.
        float fX = Input.mousePosition.x - m_PressPos.x;
        float fY = Input.mousePosition.y - m_PressPos.y;

        dragDelta.x += Mathf.Abs(fX);
        dragDelta.y += Mathf.Abs(fY);

        if (player == null)
        {
            if (fX > 0)
            {
                // The angle is fX × deltaTime × -100; for example, 5 px right in a 0.02 s frame
                // rotates by -10 degrees. No movement gives no rotation.
                m_PlayerControl.ControlPlayer.gameObject.transform.Rotate(m_v3Axis, fX * Time.deltaTime * -100);
            }
            else if (fX < 0)
            {
                m_PlayerControl.ControlPlayer.gameObject.transform.Rotate(m_v3Axis, fX * Time.deltaTime *-100);
            }

            m_PressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        else
        {
            if (fX > 0)
            {
                player.gameObject.transform.Rotate(m_v3Axis, fX * Time.deltaTime * -100);
            }
            else if (fX < 0)
            {
                player.gameObject.transform.Rotate(m_v3Axis, fX * Time.deltaTime * -100);
            }

            m_PressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
    }
    
    /// <summary>
    /// NGUI press callback. The press state is set first, then the accumulated movement is cleared
    /// on press and checked on release.
    /// </summary>
    private void OnPress(bool bPress)
    {
        m_bPress = bPress;

        if( bPress )
        {
            dragDelta = Vector2.zero;
            m_PressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        else if(dragDelta.x < clickThreshold && dragDelta.y < clickThreshold)
        {
            CastBodyTouch();
        }
    }

    // 射线接收点击
    private void CastBodyTouch()
    {
        List<RaycastHit> hitList = UICamera.RaycastAll( Input.mousePosition );
        if( null == hitList )
        {
            return ;
        }

        // Among the hits that carry a PlayerBodyTouchCtrl, the one with the smallest world z wins.
        // Hits without the component never change the minimum.
        float fMinPosZ = float.MaxValue;
        PlayerBodyTouchCtrl curPlayerBodyTouchCtrl;
        PlayerBodyTouchCtrl choosenPlayerBodyTouchCtrl = null;

        for( int j = 0; j < hitList.Count; j++ )
        {
            RaycastHit raycastHit = hitList[j];
            if( null == raycastHit.transform )
            {
                continue;
            }

            if( raycastHit.transform.position.z < fMinPosZ )
            {
                curPlayerBodyTouchCtrl = raycastHit.transform.GetComponent< PlayerBodyTouchCtrl >();
                if( null != curPlayerBodyTouchCtrl )
                {
                    fMinPosZ = raycastHit.transform.position.z;
                    choosenPlayerBodyTouchCtrl = curPlayerBodyTouchCtrl;
                }
            }
        }

        if( null != choosenPlayerBodyTouchCtrl )
        {
            EventMgr.Instance.FireEvent(EEventType.PlayerBodyTouch, choosenPlayerBodyTouchCtrl);
        }
    }
}
