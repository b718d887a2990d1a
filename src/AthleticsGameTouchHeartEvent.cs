/*
 * Turns the player's input on the heart panel into a heart position. OnPress counts clicks, and
 * Update adds up drag distance or device shake; the total is divided by the panel's
 * PerMoveNeedValue to give Index. Whenever Index passes the panel's RightHeartIndex, Update plays
 * the move effect, raises RightHeartIndex and queues a gas end time. Nothing happens unless the
 * shared GUIAthleticsGameTouchHeart exists and is in its TouchHeart state. The counters only grow,
 * so ResetData must be called before a fresh round.
 */
using System;
using UnityEngine;

public class AthleticsGameTouchHeartEvent : MonoBehaviour
{

    /// <summary>
    /// Raw backing value; setting it directly skips the clamp in Index.
    /// </summary>
    public byte m_bIndex;

    /// <summary>
    /// Chooses which kind of input is counted; ResetData sets it back to Click.
    /// </summary>
    public ETouchHeartType m_eType = ETouchHeartType.Click;

    public byte Index
    {
        get { return m_bIndex; }
        set
        {
            // Values above the panel's MoveMax are clamped, e.g. MoveMax 5 and value 7 give 4, and
            // MoveMax 1 gives 0; with no panel the value is stored unchanged.
            byte bReal = value;
            if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart != null)
            {
                byte bMax = (byte)GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart.MoveMax;
                if (bMax < bReal)
                {
                    if (bMax > 1)
                        bReal = (byte)(bMax - 1);
                    else
                        bReal = 0;
                }
            }
            m_bIndex = bReal;
        }
    }

    /// <summary>
    /// Running totals that only grow until ResetData; Index is always derived from them by
    /// division, so progress never goes backwards.
    /// </summary>
    private float m_fSliderX = 0.0f;
    private Vector3 m_vLastTouchPos = Vector3.zero;
    private bool m_bTouch = false;
    private float m_fSliderY = 0.0f;
    private int m_ClickTimes = 0;

    /// <summary>
    /// Absolute acceleration from the previous frame, kept so that shaking is measured as change
    /// per frame.
    /// </summary>
    private float m_fLastAccelerationX = 0.0f;
    private float m_fLastAccelerationY = 0.0f;
    private float m_fShake = 0.0f;

    /// <summary>
    /// NGUI press callback on this collider; observers and sessions without a controlled player are
    /// ignored, so their input never moves the heart.
    /// </summary>
    void OnPress(bool bPress)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart == null) return;
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer || GlobalScriptInstanceMgr.Instance._PlayerControl.IsObserver(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)) return;
        GUIAthleticsGameTouchHeart TouchHeart = GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart;
        if (TouchHeart.State != GUIAthleticsGameTouchHeart.ETouchHeartState.TouchHeart) return;

        if (bPress)
        {
            switch (m_eType)
            {
                case ETouchHeartType.Horizontal_Slider:
                    {
                        // The press point is kept as the reference that Update measures drag
                        // distance from.
                        m_vLastTouchPos = Input.mousePosition;
                        break;
                    }
                case ETouchHeartType.Vertical_Slider:
                    {
                        m_vLastTouchPos = Input.mousePosition;
                        break;
                    }
                case ETouchHeartType.Click:
                    {
                        // Guards against dividing by zero; with PerMoveNeedValue 3 the third click
                        // makes Index 1 and the sixth makes 2.
                        if (TouchHeart.PerMoveNeedValue != 0)
                            Index = (byte)(++m_ClickTimes / TouchHeart.PerMoveNeedValue);
                        break;
                    }
                case ETouchHeartType.Shake:
                default:
                    break;
            }
        }
        // Set on both press and release, so the slider totals in Update only grow while the finger
        // or button is down.
        m_bTouch = bPress;
    }

    void Update()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart == null) return;
        GUIAthleticsGameTouchHeart TouchHeart = GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart;
        if (TouchHeart.State != GUIAthleticsGameTouchHeart.ETouchHeartState.TouchHeart) return;

        float fCurValue = 0.0f;
        switch (m_eType)
        {
            case ETouchHeartType.Horizontal_Slider:
                {
                    if (m_bTouch)
                    {
                        // Distance is taken from the press point, not from the last frame, so
                        // holding 40 px away for three frames adds 120.
                        float fX = Mathf.Abs(m_vLastTouchPos.x - Input.mousePosition.x);
                        m_fSliderX += fX;
                        if (TouchHeart.PerMoveNeedValue != 0)
                            Index = (byte)(m_fSliderX / TouchHeart.PerMoveNeedValue);
                    }
                    fCurValue = m_fSliderX;
                    break;
                }
            case ETouchHeartType.Vertical_Slider:
                {
                    if (m_bTouch)
                    {
                        float fY = Mathf.Abs(m_vLastTouchPos.y - Input.mousePosition.y);
                        m_fSliderY += fY;
                        if (TouchHeart.PerMoveNeedValue != 0)
                            Index = (byte)(m_fSliderY / TouchHeart.PerMoveNeedValue);
                    }
                    fCurValue = m_fSliderY;
                    break;
                }
            // Clicks are counted in OnPress instead, so there is no per-frame work.
            case ETouchHeartType.Click:
                break;
            case ETouchHeartType.Shake:
                // Runs every frame while the panel is active, touched or not. The change in the
                // absolute x and y readings is scaled by 10, so y moving from 0.2 to 0.5 with x
                // steady adds 3.
                float fCurAcceY = Mathf.Abs(Input.acceleration.y);
                float fDisY = Mathf.Abs(m_fLastAccelerationY - fCurAcceY);

                float fCurAcceX = Mathf.Abs(Input.acceleration.x);
                float fDisX = Mathf.Abs(m_fLastAccelerationX - fCurAcceX);

                m_fShake += (fDisY + fDisX) * 10;

                if (TouchHeart.PerMoveNeedValue != 0)
                    Index = (byte)(m_fShake / TouchHeart.PerMoveNeedValue);

                m_fLastAccelerationY = fCurAcceY;
                m_fLastAccelerationX = fCurAcceX;
                fCurValue = m_fShake;
                break;
        }

        // Only forward steps trigger the effect and the gas entry, once for each new highest
        // index.
        if (Index > TouchHeart.RightHeartIndex)
        {
            TouchHeart.PlayMoveHeartEff(false);
            TouchHeart.RightHeartIndex = Index;
            // The end time is the current special music time plus a fixed duration; nothing is
            // queued when the list is absent.
            if(null != TouchHeart.RightAddGasEndTimeLst)
                TouchHeart.RightAddGasEndTimeLst.Add(GlobalScriptInstanceMgr.Instance._MusicMain.SpecialMuiscTime + CommonHeader.TOUCHHEART_MOVE_HEART_DURTIME);
        }
    }
    

    /// <summary>
    /// Clears all totals and the acceleration baseline so the next round starts from zero; Index
    /// goes through the clamp, which leaves 0 unchanged.
    /// </summary>
    public void ResetData()
    {
        m_eType = ETouchHeartType.Click;
        Index = 0;
        m_fSliderX = 0.0f;
        m_vLastTouchPos = Vector3.zero;
        m_bTouch = false;
        m_fSliderY = 0.0f;
        m_ClickTimes = 0;
        m_fShake = 0.0f;
        m_fLastAccelerationX = 0.0f;
        m_fLastAccelerationY = 0.0f;
    }
}
