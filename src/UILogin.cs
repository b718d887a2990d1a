/*
 * Wraps server-selection widgets for a login screen. Each SrvInfoBaseUI entry builds four
 * LineInfoBaseUI rows from its children ServerName0 to ServerName3. Each row attaches a LoginEvent
 * that points back to the row and carries that line's server name, line name and gs id.
 * SetLineData fills and shows a row and resets its background to unselected; SetSelBack picks the
 * background from the selection flag and the stored state. Clear either hides the rows for reuse
 * or destroys the rows and the server object.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class LineInfoBaseUI
{
    private GameObject _MainObj;             // 线控件
    private UILabel _labLineName;           // 线路名
    private UISprite _sprLineState;         // 线路状态
    private GameObject _objNew;              // 新注册账号(新线路)
    private LoginEvent _Event;              // 消息事件

    private UISlicedSprite _sprBack;        // 背景   用于处理选中状态
    /// <summary>
    /// Line state code kept from SetLineData; SetSelBack reads it to choose the gray background for
    /// state 3.
    /// </summary>
    private int _iState = 0;                // 当前线路的状态

    public LineInfoBaseUI(GameObject obj)
    {
        _MainObj = obj;
        _labLineName = NGUITools.FindChildComponent<UILabel>(_MainObj, "Label");
        _sprLineState = NGUITools.FindChildComponent<UISprite>(_MainObj, "ServerState");
        _objNew = NGUITools.FindChild(_MainObj, "New");
        // AddComponent attaches a new LoginEvent on each construction, so wrapping the same object
        // twice leaves two event components on it.
        _Event = _MainObj.AddComponent<LoginEvent>();
        _Event.BaseUI = this;
        _sprBack = NGUITools.FindChildComponent<UISlicedSprite>(_MainObj, "SliceBack");
    }

    /// <summary>
    /// Reparents under transRoot, resets local position and scale, and activates the object. A null
    /// object returns early, leaving every field null.
    /// </summary>
    public LineInfoBaseUI(GameObject obj, Transform transRoot)
    {
        if (null == obj)
            return;

        _MainObj = obj;
        _MainObj.transform.parent = transRoot;
        _MainObj.transform.localPosition = Vector3.zero;
        _MainObj.transform.localScale = Vector3.one;
        _MainObj.SetActive(true);

        _labLineName = NGUITools.FindChildComponent<UILabel>(_MainObj, "Label");
        _sprLineState = NGUITools.FindChildComponent<UISprite>(_MainObj, "ServerState");
        _objNew = NGUITools.FindChild(_MainObj, "New");
        _Event = _MainObj.AddComponent<LoginEvent>();
        _Event.BaseUI = this;
        _sprBack = NGUITools.FindChildComponent<UISlicedSprite>(_MainObj, "SliceBack");
    }

    public void SetLineData(string szSrvName, string szLineName, string szGsId, int iState, bool bNew)
    {
        // Shows the row first, so filling any row also makes it visible.
        Visble(true);
        if (null != _Event)
        {
            _Event.SrvName = szSrvName;
            _Event.LineName = szLineName;
            _Event.LineGsId = szGsId;
        }
        if (null != _labLineName)
        {
            _labLineName.text = szLineName;
        }
        if (null != _sprLineState)        // 设置线 状态
        {
            string szPic = "NormalFont";
            // Only codes 0, 1, 3 and 6 have their own sprite; any other code falls back to
            // "NormalFont".
            switch (iState)
            {
                case 0: szPic = "FullFont"; break;
                case 1: szPic = "NormalFont"; break;
                case 3: szPic = "Closed"; break;
                case 6: szPic = "SmoothFont"; break;
            }
            _sprLineState.spriteName = szPic;
            // Resizes the sprite to its atlas entry's inner width and height, so each state image
            // keeps its own pixel size.
            _sprLineState.transform.localScale = new Vector3(_sprLineState.sprite.inner.width, _sprLineState.sprite.inner.height, 1);
        }
        if (null != _objNew)
        {
            _objNew.SetActive(bNew);
        }
        // The state must be stored before SetSelBack, which reads it. For example, state 3 gives
        // "SrvBackGray" and state 0 gives "SrvBack".
        _iState = iState;
        SetSelBack(false);
    }

    public void Visble(bool bVis)
    {
        if (null != _MainObj)
        {
            _MainObj.SetActive(bVis);
        }
    }

    public GameObject MainObj
    {
        get { return _MainObj; }
    }

    public LoginEvent EventScript
    {
        get { return _Event; }
    }

    public void SetSelBack(bool bSel)
    {
        string szPic = "SelSrvBack";
        if (!bSel)
        {
            // A selected row always uses "SelSrvBack" whatever its state. Unselected rows go gray
            // only for state 3.
            szPic = (_iState == 3) ? "SrvBackGray" : "SrvBack";
        }
        if (null != _sprBack)
        {
            _sprBack.spriteName = szPic;
        }
    }
}
public class SrvInfoBaseUI
{
    private GameObject _MainObj;                    // 渠道控件
    private UILabel _labSrvName;                   // 渠道名称
    private GameObject _objClosed;                 // 线路是否关闭
    private List<LineInfoBaseUI> _LineLst;          // 对应的线路列表                   
    public SrvInfoBaseUI(GameObject newObj)
    {
        if (null == newObj) return;
        
        _MainObj = newObj;
        _MainObj.SetActive(true);

        _labSrvName = NGUITools.FindChildComponent<UILabel>(_MainObj, "Label");
        _objClosed = NGUITools.FindChild(_MainObj, "State");
        // The closed marker starts hidden for every new server entry.
        SetClosed(false);

        _LineLst = new List<LineInfoBaseUI>();
        // Creates exactly four rows, each hidden until AddLine fills it. AddLine therefore accepts
        // only indexes 0 through 3.
        for (int i = 0; i < 4; i++)
        {
            LineInfoBaseUI obj = new LineInfoBaseUI(NGUITools.FindChild(_MainObj, "ServerName" + i));
            obj.Visble(false);
            _LineLst.Add(obj);
        }       
    }

    public void SetRoot(Transform tranRoot)
    {
        if (null == _MainObj) return;
        _MainObj.transform.parent = tranRoot;
        _MainObj.transform.localPosition = Vector3.zero;
        _MainObj.transform.localScale = Vector3.one;
    }

    public void SetSrvName(string szSrvName)
    {
        if (null != _labSrvName)
        {
            _labSrvName.text = szSrvName;
        }
    }

    public void SetClosed(bool bShow)
    {
        if (null != _objClosed)
        {
            _objClosed.SetActive(bShow);
        }
    }

    public List<LineInfoBaseUI> LineLst
    {
        get { return _LineLst; }
    }

    public void AddLine(int iIndex, string szSrvName, string szLineName, string szLineGsId, int iState, bool bNew)
    {
        // An out-of-range index or a missing list is ignored silently, with no row updated.
        if (null == _LineLst || iIndex < 0 || iIndex >= _LineLst.Count)
            return;
        _LineLst[iIndex].SetLineData(szSrvName, szLineName, szLineGsId, iState, bNew);
    }

    public void Clear(bool bDestroy)
    {
        if (null != _LineLst)
        {
            for (int i = 0; i < _LineLst.Count; i++)
            {
                // Clear(false) only hides the rows so they can be filled again. Clear(true)
                // destroys each row object and then the server object itself.
                if (!bDestroy)
                {
                    _LineLst[i].Visble(false);
                }
                else
                {
                    if (null != _LineLst[i].MainObj) UnityEngine.Object.DestroyImmediate(_LineLst[i].MainObj);
                }
            }
        }
        if (bDestroy)
        {
            if (null != _MainObj) UnityEngine.Object.DestroyImmediate(_MainObj);

        }
    }
}
