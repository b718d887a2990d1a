/*
 * Shows a load tip at the edge of a UIDraggablePanel when its content is dragged past its limits.
 * While the panel is pressed, the overscroll from panelConstraint drives a state machine. Hide
 * becomes ShowTxtTip when any overscroll appears. ShowTxtTip becomes ShowWaiting when the
 * overscroll passes three tip sizes and CanWaiting is set, and it drops back when the overscroll
 * shrinks. Releasing in ShowWaiting moves the tip under the panel, enters Waiting and calls
 * OnWatingLoadCallBack. A later DragPanelLoadTip event carrying the same panel hides the tip and
 * restores its parent.
 */
using UnityEngine;

[AddComponentMenu( "welroro/CommonCtrl/UIDragPanelLoadTip" )]
public class UIDragPanelLoadTip : MonoBehaviour
{
    private enum TipState
    {
        Hide        = 0,
        ShowTxtTip  = 1,
        ShowWaiting = 2,
        Waiting     = 3,
    }

    /// <summary>
    /// The state starts as Waiting so that the Hide assignment in Awake counts as a change and runs
    /// SetState, which hides both children.
    /// </summary>
    TipState currState = TipState.Waiting;
    TipState CurrState
    {
        get { return currState; }
        // SetState runs only on a real change, so assigning the current state again leaves
        // visibility alone.
        set
        {
            if (currState != value)
            {
                currState = value;
                SetState(currState);
            }
        }
    }


    UILabel txtTip;
    public string TipText { set { if (null != txtTip) { txtTip.text = value; } } }
    UISprite spWating;
    bool bCanWaiting;
    public bool CanWaiting { get { return bCanWaiting; } set { bCanWaiting = value; } }

    /// <summary>
    /// These write-only helpers switch the child objects on or off and ignore missing children.
    /// </summary>
    bool showTip { set { if (null != txtTip) { txtTip.gameObject.SetActive( value ); } } }
    bool showWaiting { set { if (null != spWating) { spWating.gameObject.SetActive( value ); } } }

    /// <summary>
    /// The tip's size is measured in Awake and sets both the waiting threshold and how far from the
    /// content edge the tip is placed.
    /// </summary>
    Bounds tipBound = new Bounds( Vector3.zero, Vector3.zero );

    void CheckParent()
    {
        if (null != txtTip)
        {
            txtTip.CheckParent();
        }

        if (null != spWating)
        {
            spWating.CheckParent();
        }
    }

    void Awake()
    {
        txtTip = NGUITools.FindChildComponent<UILabel>( gameObject, "TxtTip" );
        spWating = NGUITools.FindChildComponent<UISprite>( gameObject, "Waiting" );

        tipBound.SetMinMax( Vector3.zero, Vector3.zero );

        cacheTransform = gameObject.transform;
        cacheParentTransform = cacheTransform.parent;
        // dragPanel is read here, so it must be assigned before Awake, for example in the
        // Inspector. Otherwise no press hook is added and most methods return early.
        if ( null != dragPanel )
        {
            panel = dragPanel.gameObject.GetComponent<UIPanel>();
            dragPanel.onPanelPress += OnDragPanelPress;
        }

        // These are the bounds of the tip's widgets relative to itself. A zero width or height
        // makes the threshold zero, so it is logged.
        tipBound = NGUIMath.CalculateRelativeWidgetBounds( gameObject.transform );
        if ( tipBound.size.y == 0 || tipBound.size.x == 0 )
        {
            ClientLog.Instance.LogError( "UIDragPanelLoadTip tipBound Calculat Error" );
        }

        CurrState = TipState.Hide;

        // This registration is paired with the unregister in OnDestroy.
        EventMgr.Instance.RegisterEvent( EEventType.DragPanelLoadTip, OnDataLoadFinished );
    }

    void Start()
    {

    }

    void OnDestroy()
    {
        if ( null != dragPanel )
        {
            dragPanel.onPanelPress -= OnDragPanelPress;
        }
        EventMgr.Instance.UnRegisterEvent( EEventType.DragPanelLoadTip, OnDataLoadFinished );
    }
    
    /// <summary>
    /// 状态更新
    /// </summary>
    /// <param name="state"></param>
    void SetState(TipState state)
    {
        if ( state == TipState.Hide )
        {
            showTip = false;
            showWaiting = false;
        }
        else if ( state == TipState.ShowTxtTip )
        {
            showTip = true;
            showWaiting = false;
        }
        else if ( state == TipState.ShowWaiting )
        {
            showTip = false;
            showWaiting = true;
        }
        else if ( state == TipState.Waiting )
        {
            showTip = false;
            showWaiting = true;
        }
        else
        {
            ClientLog.Instance.LogErrorEx( "Invliad TipState..." );
        }
    }

    void OnDataLoadFinished( object param )
    {
        // The event reaches every tip, and only the tip bound to the given panel reacts.
        UIDraggablePanel dPanel = param as UIDraggablePanel;
        if ( null == dPanel || dPanel != dragPanel )
        {
            return;
        }

        CurrState = TipState.Hide;
        AttachToPanel( false );
        Vector3 constraint = panelConstraint;
        // Asks the panel to restrict its content to its bounds once loading is done and the tip
        // has been hidden.
        dragPanel.RestrictWithinBounds( false, true );
    }

    bool isPanelPressed = false;
    UIPanel panel;
    public UIDraggablePanel dragPanel;
    public delegate void OnWatingLoad();
    public OnWatingLoad OnWatingLoadCallBack;
    public bool showForward = false;

    Transform cacheTransform;
    Transform cacheParentTransform;
    /// <summary>
    /// UIDragPanel的 press状态改变
    /// </summary>
    /// <param name="pressed"></param>
    void OnDragPanelPress( bool pressed )
    {
        isPanelPressed = pressed;
        if ( pressed )
        {
            // A new press outside Waiting returns the tip to its own parent so ResetTipPos can
            // place it. During Waiting it stays attached to the panel.
            if ( CurrState != TipState.Waiting )
            {
                AttachToPanel( false );
            }
        }
        else
        {
            if ( CurrState == TipState.ShowWaiting || CurrState == TipState.Waiting )
            {
                // Only the step from ShowWaiting fires the callback. Releasing while already
                // Waiting keeps the tip attached, so each pull asks for one load.
                bool bStartLoad = CurrState == TipState.ShowWaiting;
                AttachToPanel( true );
                CurrState = TipState.Waiting;

                if ( bStartLoad && OnWatingLoadCallBack != null )
                {
                    OnWatingLoadCallBack();
                }
            }
            else if ( CurrState == TipState.ShowTxtTip )
            {
                CurrState = TipState.Hide;
            }
        }
    }

    void OnDragPanelMove( ref Vector3 offset, int nFlag )
    {
        // Each panel move repositions the tip and updates its state through UpdateTipPos.
        UpdateTipPos();
    }

    void UpdateTipPos()
    {
        if ( null == dragPanel || null == panel )
        {
            return;
        }

        // State and position change only while the panel is held, so after release the tip holds
        // still until the next press or event.
        if ( !isPanelPressed )
        {
            return;
        }

        Vector3 constraint = panelConstraint;
        if (  CurrState == TipState.Hide )
        {
            if ( readyOutOfPanel( constraint ) )
            {
                CurrState = TipState.ShowTxtTip;
            }
        }
        else if ( CurrState == TipState.ShowTxtTip )
        {
            if ( CanWaiting && isOutOfPanel( constraint ) )
            {
                CurrState = TipState.ShowWaiting;
            }
        }
        else if ( CurrState == TipState.ShowWaiting )
        {
            if ( !isOutOfPanel( constraint ) )
            {
                CurrState = TipState.ShowTxtTip;
            }
        }
        else if( CurrState == TipState.Waiting )
        {
            // Waiting returns before ResetTipPos because the tip is then parented to the panel and
            // moves with it.
            return;
        }
        else
        {
            ClientLog.Instance.LogErrorEx( "CurrState =  " + CurrState.ToString() + "   , Invalid TipState..." );
        }

        // Every state except Waiting gets a new position, Hide included.
        ResetTipPos( constraint );
    }

    void LateUpdate()
    {
        // This check runs every frame, but UpdateTipPos is only called while the overscroll in a
        // watched direction is beyond 0.001.
        Vector3 constraint = panelConstraint;
        if ( readyOutOfPanel( constraint ) )
        {
            UpdateTipPos();
        }
    }


    void OnDragPanelFinished()
    {
        CurrState = TipState.Hide;
        AttachToPanel( false );
    }

    Vector3 panelConstraint
    {
        get
        {
            // With no panel the offset is zero, which reads as no overscroll.
            if ( null == dragPanel || null == dragPanel.panel )
            {
                return Vector3.zero;
            }

            Bounds bounds = dragPanel.bounds;
            Vector3 scale = dragPanel.scale;
            // The constrain offset is how far the content bounds would have to move to fit the
            // clip area. It is multiplied by dragPanel.scale per axis, so an axis with scale 0
            // adds nothing.
            Vector3 res = dragPanel.panel.CalculateConstrainOffset( bounds.min, bounds.max );
            res = new Vector3( res.x * scale.x, res.y * scale.y, res.z );
            return res;
        }
    }

    bool isOutOfPanel( Vector3 constraint )
    {
        if ( null == dragPanel || null == dragPanel.panel )
        {
            return false;
        }

        // The horizontal test comes first. A panel with scale.x above zero never checks y. One
        // direction per axis is always watched, and the opposite one only with showForward.
        if ( dragPanel.scale.x > 0 )
        {
            // For a tip 40 wide, the threshold is 120 units of overscroll.
            if ( constraint.x < -tipBound.size.x * 3 && showForward )
            {
                return true;
            }
            if ( constraint.x > tipBound.size.x * 3 )
            {
                return true;
            }
        }
        else if ( dragPanel.scale.y > 0 )
        {
            if ( constraint.y > tipBound.size.y * 3 && showForward )
            {
                return true;
            }
            if ( constraint.y < -tipBound.size.y * 3 )
            {
                return true;
            }
        }

        return false;
    }

    bool readyOutOfPanel( Vector3 constraint )
    {
        if ( null == dragPanel || null == dragPanel.panel )
        {
            return false;
        }

        if ( dragPanel.scale.x > 0 )
        {
            // The 0.001 margin treats very small offsets as no overscroll.
            if ( constraint.x < -0.001f && showForward )
            {
                return true;
            }
            if ( constraint.x > 0.001f )
            {
                return true;
            }
        }
        else if ( dragPanel.scale.y > 0 )
        {
            if ( constraint.y > 0.001f && showForward )
            {
                return true;
            }
            if ( constraint.y < -0.001f )
            {
                return true;
            }
        }

        return false;
    }

    void Deattach()
    {
        // Detaching is handled exactly like a load-finished event for this tip's own panel.
        OnDataLoadFinished( dragPanel );
    }

    /// <summary>
    /// true puts the tip under the drag panel and false restores the parent cached in Awake.
    /// CheckParent refreshes the widgets' panel after either move.
    /// </summary>
    void AttachToPanel( bool attach )
    {
        if ( null == panel || null == dragPanel )
        {
            return;
        }

        Transform pTransfrom = dragPanel.transform;
        if ( attach )
        {
            if ( cacheTransform.parent != pTransfrom )
            {
                cacheTransform.parent = pTransfrom;
                CheckParent();
            }
        }
        else
        {
            if ( cacheTransform.parent != cacheParentTransform )
            {
                cacheTransform.parent = cacheParentTransform;
                CheckParent();
            }
        }
    }

    void ResetTipPos( Vector3 constraint )
    {
        if ( null == cacheTransform || null == dragPanel || null == dragPanel.panel )
        {
            return;
        }    

        Transform pTransfrom = dragPanel.transform;
        // While the tip is attached to the panel, its position is not recalculated.
        if ( cacheTransform.parent == pTransfrom )
        {
            return;
        }

        Vector3 newPos = cacheTransform.localPosition;
        if ( dragPanel.scale.x > 0 )
        {
            if ( constraint.x < 0 && showForward )
            {
                // The tip is placed half its size beyond the content edge, in the parent's space,
                // by adding the panel's local position. For example, bounds.max.x 500 with the
                // panel at x 20 and a tip 40 wide gives x 540.
                Vector3 min = dragPanel.bounds.min + pTransfrom.localPosition;
                newPos.x = min.x - tipBound.size.x * 0.5f;
            }
            else if ( constraint.x > 0 )
            {
                Vector3 max = dragPanel.bounds.max + pTransfrom.localPosition;
                newPos.x = max.x + tipBound.size.x * 0.5f;
            }

            cacheTransform.localPosition = newPos;
        }
        else if ( dragPanel.scale.y > 0 )
        {
            if ( constraint.y > 0 && showForward )
            {
                Vector3 max = dragPanel.bounds.max + pTransfrom.localPosition;
                newPos.y = max.y + tipBound.size.y * 0.5f;
            }
            else if ( constraint.y < 0 )
            {
                Vector3 min = dragPanel.bounds.min + pTransfrom.localPosition;
                newPos.y = min.y - tipBound.size.y * 0.5f;
            }

            // With a zero offset on the axis the coordinate stays the same, but the position is
            // still written back.
            cacheTransform.localPosition = newPos;
        }
    }


}
