/*
 * A number stepper made of a text input holding an integer plus add and minus buttons.
 * UIInputCrtlEvent on each button forwards presses to OnPressAdd. A held button repeats its step
 * every 0.15 seconds of real time from Update. InputCount is read by parsing the input text,
 * giving 0 when it cannot be parsed or the input is missing. Setting it notifies mUpdateCount.
 */
using System;
using UnityEngine;

public class UIInputCrtl : MonoBehaviour
{
    public delegate void UpdateCount( int nCount );

    public int mMaxCounnt;
    public int mInitCount;
    public UpdateCount mUpdateCount = null;
    public bool mBanInput = false;

    private bool m_IsAdd = false;
    private bool m_bPress = false;
    private float m_fTick = 0;
    /// <summary>
    /// This is the repeat interval in seconds for a held add or minus button.
    /// </summary>
    private float DEFAULT = 0.15f;
    private UIInput m_Input;
    private GameObject m_objAdd;
    private GameObject m_objDec;

    void Start()
    {
        m_objAdd = NGUITools.FindChild( gameObject, "AddButton" );
        m_objDec = NGUITools.FindChild( gameObject, "MinuseButton" );
        m_Input = NGUITools.FindChildComponent<UIInput>( gameObject, "Number/Input" );

        // The initial value also goes to mUpdateCount if a callback was already assigned.
        InputCount = mInitCount;

        SetBanInput( mBanInput );

        if ( null != m_Input )
        {
            // When the input loses focus, the current count is reported so that typed values reach
            // the callback.
            m_Input.onFocus = new UIInput.OnFocus( OnFocus );
        }
    }

    public void OnFocus( bool bIsSelect, string input )
    {
        if ( bIsSelect )
            return;

        if ( mUpdateCount != null )
            mUpdateCount( InputCount );
    }
    
    void Update()
    {
        // Typed values above the maximum are capped each frame, and each cap notifies the
        // callback. No lower bound is applied here.
        if ( InputCount > mMaxCounnt )
        {
            InputCount = mMaxCounnt;
        }

        if ( m_bPress )
        {
            float time = Time.realtimeSinceStartup;
            // The first repeat comes 0.15 seconds after the press, because Press sets m_fTick
            // ahead.
            if ( time > m_fTick )
            {
                m_fTick = time + DEFAULT;

                Press( true );
            }
        }
    }

    public void OnPressAdd( bool bPress, bool bAdd )
    {
        m_IsAdd = bAdd;

        Press( bPress );
    }

    void Press( bool bPress )
    {
        m_bPress = bPress;

        if ( bPress )
        {
            m_fTick = Time.realtimeSinceStartup + DEFAULT;
            if ( m_IsAdd )
            {
                Add();
            }
            else
            {
                Dec();
            }
        }
    }


    void Add()
    {
        int n = InputCount;
        n++;
        // With a maximum of 10, 9 becomes 10 and 10 stays 10.
        if ( n >= mMaxCounnt )
        {
            n = mMaxCounnt;
        }
        InputCount = n;
    }

    void Dec()
    {
        int n = InputCount;
        n--;
        // The decrement stops at 1. A value of 1 stays 1, and text that cannot be parsed reads as
        // 0 and becomes 1.
        if ( n < 1 )
        {
            n = 1;
        }
        InputCount = n;
    }

    public int InputCount
    {
        get
        {
            if ( null == m_Input )
            {
                return 0;
            }
            
            int nCount = 0;
            // If parsing fails, nCount stays 0.
            Int32.TryParse( m_Input.text, out nCount );

            return nCount;
        }
        set
        {
            if ( null != m_Input )
            {
                m_Input.text = value.ToString();
            }

            if ( mUpdateCount != null )
                mUpdateCount( value );
        }
    }


    public void SetBanInput( bool bBan )
    {
        // Banning input disables typing and hides both buttons. Lifting the ban turns them back
        // on.
        if ( null != m_Input )
        {
            m_Input.enabled = !bBan;
        }
        if ( null != m_objAdd )
        {
            m_objAdd.SetActive( !bBan );
        }
        if ( null != m_objDec )
        {
            m_objDec.SetActive( !bBan );
        }
    }
}


/// <summary>
/// Goes on an add or minus button. mAdd picks the direction and mInputCrtl is the stepper that
/// receives the presses.
/// </summary>
public class UIInputCrtlEvent : MonoBehaviour
{
    public bool mAdd = false;

    public UIInputCrtl mInputCrtl = null;

    void OnPress( bool bPress )
    {
        if ( null == mInputCrtl )
            return;

        mInputCrtl.OnPressAdd( bPress, mAdd );
    }
}
