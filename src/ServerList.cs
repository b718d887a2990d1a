/*
 * Models the data used to choose where to log in. A game server groups its lines, each with a
 * state code, a player count and flags, and it holds a list of login servers, each with an
 * address, a port and an open flag. GetCanLoginSrv, GetGameLineInfo and IsOpen scan these lists,
 * skipping null entries and tolerating null lists. SaveUserData bundles a user-info message with
 * the chosen server name, the line name and id, and the account and password.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZenmeTec;

/// <summary>
/// šŅĚŚ≠ėÁĒ®śą∑šŅ°śĀĮ
/// </summary>
public class SaveUserData
{
    /// <summary>
    /// All string fields start empty rather than null, and the message stays null until a caller
    /// sets it.
    /// </summary>
    public ZenmeTec.SCUserInfoMsg _SaveMsg = null;
    public string _szServerName = string.Empty;
    public string _szLineName = string.Empty;
    public string _szLineGsId = string.Empty;
    public string _szAccount = string.Empty;
    public string _szPassword = string.Empty;
}

public class GameServerInfo
{
    private string _szServerName = string.Empty; // śēįśćģŚļďŚźćŚ≠ó
    private string _szDomain = string.Empty; // śēįśćģŚļďťÖ?śöāśó∂šłćÁłļŚģě)
    private List<GameLineInfo> _LineLst = new List<GameLineInfo>();//ÁĶÄśěúťõÜ
    private List<LoginServerInfo> _LoginSrvLst = new List<LoginServerInfo>();// šł?ś°ÜśėĮťöŹśúļÁöĄ)
    

    public string SrvName
    {
        get
        {
            return _szServerName;
        }
        set
        {
            _szServerName = value;
        }
    }

    public string Domain
    {
        get
        {
            return _szDomain;
        }
        set
        {
            _szDomain = value;
        }
    }
    /// <summary>
    /// ÁöįśúćŚĆļŤģ∑ŤÄ?
    /// </summary>
    public List<GameLineInfo> LineLst
    {
        get
        {
            return _LineLst;
        }
        // May be set to null; GetGameLineInfo and IsOpen treat that as having no lines.
        set
        {
            _LineLst = value;
        }
    }
    /// <summary>
    /// ÁôĽŚÖ•ŚĆļŤģ∑ŤÄ?
    /// </summary>
    public List<LoginServerInfo> LoginSrvLst
    {
        get
        {
            return _LoginSrvLst;
        }
        // Accepts null; GetCanLoginSrv then returns a new empty list.
        set
        {
            _LoginSrvLst = value;
        }
    }

    /// <summary>
    /// Ťé∑ŚŹĖŚŹĮšĽ•ÁôĽŚÖ•ÁöĄśúćŚä°Śô?
    /// </summary>
    /// <returns></returns>
    public List<LoginServerInfo> GetCanLoginSrv()
    {
        // Collects open, non-null login servers in list order; for example, the entries [closed,
        // open A, null, open B] give [A, B].
        List<LoginServerInfo> newLst = new List<LoginServerInfo>();

        if (_LoginSrvLst == null)
        {
            return newLst;
        }

        for (int i = 0; i < _LoginSrvLst.Count; i++)
        {
            if (_LoginSrvLst[i] == null)
                continue;

            if( !_LoginSrvLst[i].LoginSrvIsOpen )
                continue;

            newLst.Add(_LoginSrvLst[i]);
        }

        // If none is open, the stored list itself is returned rather than a copy, so it may hold
        // closed or null entries, and changes to it affect this object.
        if (newLst.Count <= 0)
        {
            newLst = _LoginSrvLst;
        }

        return newLst;
    }

    /// <summary>
    /// ŤŅĒŚõěGsIdŚĮĻŚļĒÁöĄśúćŚä°Śô®šŅ°śĀ?
    /// </summary>
    /// <param name="szGsId"></param>
    /// <returns></returns>
    public GameLineInfo GetGameLineInfo(string szGsId)
    {
        if (_LineLst == null)
        {
            return null;
        }
        // A linear scan returns the first line whose id matches exactly, so when ids repeat, the
        // later lines are never found; null means no match.
        for (int i = 0; i < _LineLst.Count; i++)
        {
            if (_LineLst[i] == null || _LineLst[i].LineGsId != szGsId)
            {
                continue;
            }
            return _LineLst[i];
        }
        return null;
    }

    /// <summary>
    /// Returns true as soon as any non-null line reports open; an empty or null list gives false.
    /// </summary>
    public bool IsOpen()
    {
        bool bIsOpen = false;
        if (_LineLst != null)
        {
            for (int i = 0; i < _LineLst.Count; i++)
            {
                if (_LineLst[i] == null)
                {
                    continue;
                }
                if (_LineLst[i].IsOpen())
                {
                    bIsOpen = true;
                    break;
                }
            }
        }
        return bIsOpen;
    }
}


/// <summary>
/// śćģś†ášļöŚĆļś°?
/// </summary>
public class GameLineInfo
{
    private string _szGsId = string.Empty;
    private string _szLineName = string.Empty;
    private int _iOnlinePlayerNum = 0;
    /// <summary>
    /// A new line starts with state 3 until a caller sets LineState.
    /// </summary>
    private int _iState = 3; // śúćŚä°ŚĆļÁöĄÁä∂śÄāťĽėŤģ§Áä∂śÄĀšłļšłćŚŹĮÁĒ®
    private bool _bNew = false;
    private bool _bRecommend = false;

    public string LineGsId
    {
        get {
            return _szGsId;
        }
        set
        {
            _szGsId = value;
        }
    }

    public string LineName
    {
        get
        {
            return _szLineName;
        }
        set
        {
            _szLineName = value;
        }
    }

    public int OnLinePlayerNum
    {
        get
        {
            return _iOnlinePlayerNum;
        }
        set
        {
            _iOnlinePlayerNum = value;
        }
    }

    public int LineState
    {
        get
        {
            return _iState;
        }
        set
        {
            _iState = value;
        }
    }

    public bool IsNewLine
    {
        get
        {
            return _bNew;
        }
        set
        {
            _bNew = value;
        }
    }

    public bool IsRecommend
    {
        get
        {
            return _bRecommend;
        }
        set
        {
            _bRecommend = value;
        }
    }

    /// <summary>
    /// Open means the state equals one of three LineDefine values; any other code counts as closed.
    /// </summary>
    public bool IsOpen()
    {
        if (_iState == (int) LineDefine.GameServer_OpenSrv      ||
            _iState == (int)LineDefine.GameServer_NewSrv        ||
            _iState == (int)LineDefine.GameServer_OpeningSrv)
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// ÁôĽŚÖ•śúćŚä°ŚĆļś°?
/// </summary>
public class LoginServerInfo
{
    private string _szIp = string.Empty;
    private short _sPort = 0;
    /// <summary>
    /// Login servers start closed, so GetCanLoginSrv skips them until LoginSrvIsOpen is set.
    /// </summary>
    private bool _bIsOpen = false;

    public string LoginSrvIp
    {
        get
        {
            return _szIp;
        }
        set {
            _szIp = value;
        }
    }

    public short LoginSrvPort
    {
        get {
            return _sPort;
        }
        set {
            _sPort = value;
        }
    }

    public bool LoginSrvIsOpen
    {
        get
        {
            return _bIsOpen;
        }
        set
        {
            _bIsOpen = value;
        }
    }
}
