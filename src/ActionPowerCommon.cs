/*
 * Shows the player's current and maximum physical points on one label, and a recovery-time or
 * full-points message on a second label, updating both from EventMgr events. Awake finds the
 * labels before Start subscribes the three handlers. Start then fires ActionPower_UpdatePoint once
 * so the first value is drawn at once. OnDestroy removes the same three handlers.
 */
using UnityEngine;

public class ActionPowerCommon : MonoBehaviour {
    private UILabel m_lblPoint;
    private UILabel m_lblPointUpTime;

    void Start () {
        EventMgr.Instance.RegisterEvent( EEventType.ActionPower_UpdatePoint, UpdateActionPowerPoint );
        EventMgr.Instance.RegisterEvent( EEventType.ActionPower_PointUpTime, UpdateActionPowerUpTime );
        EventMgr.Instance.RegisterEvent( EEventType.ActionPower_PointFull, DealPointFull );
        EventMgr.Instance.FireEvent( EEventType.ActionPower_UpdatePoint, null );
    }
    void Awake () {
        m_lblPoint = NGUITools.FindChildComponent<UILabel>( gameObject, "Label" );
        m_lblPointUpTime = NGUITools.FindChildComponent<UILabel>( gameObject, "Tips/Label" );
    }
    void OnDestroy () {
        EventMgr.Instance.UnRegisterEvent( EEventType.ActionPower_UpdatePoint, UpdateActionPowerPoint );
        EventMgr.Instance.UnRegisterEvent( EEventType.ActionPower_PointUpTime, UpdateActionPowerUpTime );
        EventMgr.Instance.UnRegisterEvent( EEventType.ActionPower_PointFull, DealPointFull);
    }

    void UpdateActionPowerPoint( object param ) {
	    int nActionPointCur = PhysicalSystemLogic.Instance.nCurPhysicalPoint;
	    int nActionPointMax = PhysicalSystemLogic.Instance.nPhysicalPointMaxValue;

	    // Builds NGUI colour markup. The current value is red at or below a tenth of the maximum,
	    // green once it reaches the maximum, and white otherwise; for example, 5/50 gives a rate
	    // of 0.1 and red, while 50/50 gives green because the second check runs last.
	    string szValueColor = "FFFFFF";
	    float fRate = (float)nActionPointCur / (float)nActionPointMax;
	    if( fRate <= 0.1 ) {
		    szValueColor = "FF0000";
	    }
	    if( nActionPointCur >= nActionPointMax ) {
		    szValueColor = "00FF00";
	    }
	    string szRet = "[" + szValueColor + "]"
		    + nActionPointCur + "/"
		    + "[-][FFFFFF]"
		    + nActionPointMax + "[-]";

       if( null != m_lblPoint ) {
           m_lblPoint.text = szRet;
       }
    }

    void UpdateActionPowerUpTime( object param ) {
        if( null == param ) {
            return;
        }
        if( null == m_lblPointUpTime ) {
            return;
        }
        // The parameter is the remaining time as text. The message template takes the current
        // points in {0} and that time in {1}.
        string szRestTime = (string)param;
	    string szFormat = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( MESSAGE_ID.ACTIONPOWER_TITLE );
	    szFormat = szFormat.Replace( "{0}", PhysicalSystemLogic.Instance.nCurPhysicalPoint + "" );
	    szFormat = szFormat.Replace( "{1}", szRestTime );

       m_lblPointUpTime.text = szFormat;
    }
    void DealPointFull (object param) {
        if( null == param ) {
            return;
        }
        if( null == m_lblPointUpTime ) {
            return;
        }
        string szFullMsg = (string)param;
        m_lblPointUpTime.text = szFullMsg;
    }
}
