/*
 * Chooses the layout mode for the whole UI and converts between screen pixels and the virtual root
 * size. GetMatchAlignIndex compares the screen's width-to-height ratio with ScreenRates and caches
 * the result in a static that every UIAutoAlign reads; UpdateAlign forces a recount only when the
 * screen size changes at runtime. In edit mode the inspector's m_AlignMode instead sets the NGUI
 * root height and makes every child UIAutoAlign restore that mode's slot. UIParticleAlign rescales
 * a particle system's start size whenever the object's world scale changes.
 */
using System;
using UnityEngine;
/// <summary>
/// UI自适应组件，所处挂点未UIpanel
/// </summary>
/// 
[ExecuteInEditMode]
[AddComponentMenu("UIExpand/UIAuto Align Root")]
public class UIAutoAlignRoot :  MonoBehaviour
{
    /// <summary>
    /// At runtime UpdateAlign overwrites it with the detected mode; in edit mode it is chosen in
    /// the inspector. It also indexes ManualHeights and ManualWidths.
    /// </summary>
    public UIAutoAlign.AlignResolution m_AlignMode;

    /// <summary>
    /// Not serialized, so each load starts from RES_3P2 and Update reacts to the first differing
    /// inspector choice.
    /// </summary>
    [NonSerialized]
    private UIAutoAlign.AlignResolution m_LastAlignMode = UIAutoAlign.AlignResolution.RES_3P2;

    /// <summary>
    /// Static, so every root shares the last seen size; UpdateAlign stores the larger screen
    /// dimension as width and the smaller as height.
    /// </summary>
    static int m_iSaveScreenW = 0;
    static int m_iSaveScreenH = 0;

    /// <summary>
    /// Cached result of GetMatchAlignIndex; -1 means not yet computed.
    /// </summary>
    static int m_iMatchIndex = -1;

    static bool m_bPerfectMatch = false;

    /// <summary>
    /// Indexed by AlignResolution value, like ManualWidths and ScreenRates; for example RES_4P3 (1)
    /// gives a 1024 by 768 root.
    /// </summary>
    public static int[] ManualHeights = {
                                         640,   //3P2         
                                         768,   //4P3                                        
                                         640,   //16P9                                        
                                         640,   //16P10
                                         640    //16P9_6
                                        };
    public static int[] ManualWidths = {
                                        960,
                                        1024,
                                        1136,
                                        1024,
                                        1066
                                       };

    public static float[] ScreenRates = 
                                  {
                                       1.5f,
                                       1.3333f,
                                       1.7777f,
                                       1.6f,
                                       1.666f
                                  };


    static UIAutoAlign.AlignResolution m_EditorInitAlignMode = UIAutoAlign.AlignResolution.RES_3P2;

    public static UIAutoAlign.AlignResolution EditorInitAlignMode
    {
        get { return UIAutoAlignRoot.m_EditorInitAlignMode; }
        set { UIAutoAlignRoot.m_EditorInitAlignMode = value; }
    }

    public static int CurrentScreenWidth
    {
        set { m_iSaveScreenW = value; }

        get { return m_iSaveScreenW;  }
    }

    public static int CurrentScreenHeight
    {
        set { m_iSaveScreenH = value; }

        get { return m_iSaveScreenH; }

    }

    public static bool PerfectMatchAlign
    {
        get { return m_bPerfectMatch; }
    }

    public static int GetMatchAlignIndex()
    {
       return GetMatchAlignIndex(false);
    }

    /// <summary>
    /// Returns the cached index unless bForceRecal is set or nothing is cached yet. Otherwise it
    /// scans ratios in the order 4P3, 3P2, 16P10, 16P9, 16P9_6: a ratio within 0.03 of an entry
    /// stops the scan as a perfect match, and each entry the ratio exceeds that is larger than the
    /// candidate so far becomes the candidate.
    /// Example: 1136 by 640 gives about 1.775, close to 1.7777, so the result is RES_16P9 with
    /// PerfectMatchAlign true.
    /// </summary>
    public static int GetMatchAlignIndex(bool bForceRecal)
    {
        if(!bForceRecal && m_iMatchIndex >= 0)
        {
            return m_iMatchIndex;
        }

        float ratio = (float)Screen.width / (float)Screen.height;

        float RatioError = 0.03f;

        //iphone4优先级提高
        float[] RatioTable = { 
                               ScreenRates[(int)UIAutoAlign.AlignResolution.RES_4P3],
                               ScreenRates[(int)UIAutoAlign.AlignResolution.RES_3P2],
                               ScreenRates[(int)UIAutoAlign.AlignResolution.RES_16P10],
                               ScreenRates[(int)UIAutoAlign.AlignResolution.RES_16P9],
                               ScreenRates[(int)UIAutoAlign.AlignResolution.RES_16P9_6],
                              };

        // Maps a position in RatioTable back to its AlignResolution value, since the table is
        // ordered differently from the enum.
        int [] IndexIgnorePriority = {
                                      (int)UIAutoAlign.AlignResolution.RES_4P3,
                                      (int)UIAutoAlign.AlignResolution.RES_3P2,
                                      (int)UIAutoAlign.AlignResolution.RES_16P10,
                                      (int)UIAutoAlign.AlignResolution.RES_16P9,
                                      (int)UIAutoAlign.AlignResolution.RES_16P9_6,
                             };

        int seekIndex = 0;

        m_bPerfectMatch = false;

        // Example: a ratio of 1.4 matches nothing and exceeds only 1.3333 at position 0, so
        // RES_4P3 results with no perfect match. A ratio of 2.0 exceeds every entry and the
        // largest, 1.7777, wins, giving RES_16P9. A ratio below 1.3333, including any portrait
        // screen, keeps position 0.
        for (int index = 0; index < RatioTable.Length; index++)
        {
            if (Mathf.Abs(ratio - RatioTable[index]) < RatioError)
            {
                seekIndex = index;
                m_bPerfectMatch = true;
                break;
            }

            if (ratio > RatioTable[index] && RatioTable[index] > RatioTable[seekIndex])
            {
                m_bPerfectMatch = false;
                seekIndex = index;
            }
        }

        m_iMatchIndex = IndexIgnorePriority[seekIndex];

        return m_iMatchIndex;
    }

    # region Unity Event

    // Use this for initialization
    void Start()
    {
        // Runs the size check once, then in edit mode sets the NGUI root named UI Root (2D) to the
        // mode's manual height.
        UpdateAlign();
        if (Application.isEditor && !Application.isPlaying)
        {
            int newRootHeight = GetRootHeight(); 
            GameObject UIRoot = GameObject.Find("UI Root (2D)");

            if(null != UIRoot)
            {
                UIRoot root = UIRoot.GetComponent<UIRoot>();
                if(null != root)
                {
                    root.manualHeight = newRootHeight;
                }
            } 
        }
    }

    void Update()
    {
        UpdateAlign();

        if(Application.isEditor && !Application.isPlaying)
        {
            // Only a changed inspector mode resizes the root and makes every child UIAutoAlign
            // restore its slot for that mode; children whose slot is unrecorded stay as they are.
            if (m_LastAlignMode != m_AlignMode)
            {
                m_LastAlignMode = m_AlignMode;

                int newRootHeight = GetRootHeight(); GameObject UIRoot = GameObject.Find("UI Root (2D)");

                if (null != UIRoot)
                {
                    UIRoot root = UIRoot.GetComponent<UIRoot>();
                    if (null != root)
                    {
                        root.manualHeight = newRootHeight;

                    }
                }  

                UpdateAlignByMode();
            }

            // Published on every edit-mode frame so UIAutoAlign components woken later in the
            // editor start from the same mode.
            EditorInitAlignMode = m_AlignMode;

            // On the next edit-mode frame each toggle records the children's align data and is cleared.
            if (Record)
            {
                Record = false;
                RecordAlign(gameObject);
            }

            if (RecordZAllMode)
            {
                RecordZAllMode = false;
                RecordAllModeZ(gameObject);
            }
        }
    }
    #endregion

    #region publc function
    public void RecordSingleUIAlign(GameObject obj)
    {
    }

    public void RecordSingleUIZAllMode(GameObject obj)
    {
    }

    #endregion

    public bool Record = false;
    public bool RecordZAllMode = false;

    #region Private function

    /// <summary>
    /// GetComponentsInChildren includes this GameObject and, with no argument, only active objects.
    /// </summary>
    void UpdateAlignByMode()
    {
        UIAutoAlign[] AutoAlignList = gameObject.GetComponentsInChildren<UIAutoAlign>();

        foreach(UIAutoAlign CurAlign in AutoAlignList)
        {
            CurAlign.UpdateAlignByMode(m_AlignMode);
        }
    }

    /// <summary>
    /// Does nothing while the size matches the stored pair or while in edit mode. The stored pair
    /// is max then min, so a screen taller than wide never equals it and the match is recomputed
    /// every frame there.
    /// </summary>
    void UpdateAlign()
    {
        if (Screen.width == m_iSaveScreenW && Screen.height == m_iSaveScreenH)
        {
            return;
        }
           
        if (Application.isEditor && !Application.isPlaying)
        {
            return;
        }

        m_iSaveScreenW = Mathf.Max(Screen.width, Screen.height);
        m_iSaveScreenH = Mathf.Min(Screen.width, Screen.height);
        m_AlignMode = (UIAutoAlign.AlignResolution)GetMatchAlignIndex(true);
    }

    void RecordAlign(GameObject obj)
    {
        UIAutoAlign[] AutoAlignList = obj.GetComponentsInChildren<UIAutoAlign>();

        foreach (UIAutoAlign CurAlign in AutoAlignList)
        {
            CurAlign.RecordAlignData(m_AlignMode);
        }
    }

    void RecordAllModeZ(GameObject obj)
    {
        UIAutoAlign[] AutoAlignList = obj.GetComponentsInChildren<UIAutoAlign>();

        foreach (UIAutoAlign CurAlign in AutoAlignList)
        {
            CurAlign.RecordAllAlignDataZ();
        }
        
    }

    public int GetRootHeight()
    {
        return ManualHeights[(int)m_AlignMode];
    }

    public int GetRootWidth()
    {
       return ManualWidths[(int)m_AlignMode];
    }
    #endregion

    #region  publc src->rcs

    /// <summary>
    /// Scales by screen height over the mode's root height. Example: RES_4P3 (root height 768) on a
    /// 1536-pixel-high screen gives a ratio of 2, so 100 root units become 200 pixels. The
    /// Screen2Root methods use the inverse ratio.
    /// </summary>
    public float Root2ScreenH(float rootHValue)
    {
        float ScreenH = (float)Screen.height;

        float ratio = ScreenH / (float)GetRootHeight();

        return ratio * rootHValue;
    }

    public float Root2ScreenW(float rootWValue)
    {
        float ScreenW = (float)Screen.width;

        float ratio = ScreenW / (float)GetRootWidth();

        return ratio * rootWValue;
    }
    public Vector2 Root2Screen(Vector2 rootVec)
    {
        rootVec.x = Root2ScreenW(rootVec.x);
        rootVec.y = Root2ScreenH(rootVec.y);
        return rootVec;
    }

    public float Screen2RootH(float screenHValue)
    {
        float ScreenH = (float)Screen.height;

        float ratio = (float)GetRootHeight() / ScreenH;

        return ratio * screenHValue;
    }

    public float Screen2RootW(float screenWValue)
    {
        float ScreenW = (float)Screen.width;

        float ratio = (float)GetRootWidth() / ScreenW;

        return ratio * screenWValue;
    }

    public Vector2 Screen2Root(Vector2 screenVec)
    {
        screenVec.x = Screen2RootW(screenVec.x);
        screenVec.y = Screen2RootH(screenVec.y);

        return screenVec;
    }

    #endregion
}


/// <summary>
/// Keeps a particle system's size proportional to the object's world x scale: Start caches the
/// authored start size once, and Update rescales it whenever the scale changes.
/// </summary>
public class UIParticleAlign : MonoBehaviour
{
    private float m_StartSize = -1;
    /// <summary>
    /// -1 differs from any positive scale, so the first playing frame always triggers a rescale.
    /// </summary>
    private float m_ScaleSize = -1;

    // Use this for initialization
	void Start () 
    {
        if(Application.isPlaying)
        {
            ParticleSystem effectCom = gameObject.GetComponent<ParticleSystem>();

            if (null != effectCom )
            {
                if (m_StartSize < 0)
                {
                    m_StartSize = effectCom.startSize;
                }
            }
        } 
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Application.isPlaying)
        {
            // Changes smaller than 0.01 are ignored. Example: a cached size of 2 and a scale of
            // 0.5 give a start size of 1; the system is cleared and restarted so existing
            // particles do not keep the old size.
            if (Math.Abs(m_ScaleSize - gameObject.transform.lossyScale.x) >= 0.01)
            {
                m_ScaleSize = gameObject.transform.lossyScale.x;

                ParticleSystem ParNode = gameObject.GetComponent<ParticleSystem>();

                if (null != ParNode && m_StartSize > 0)
                {
                    ParNode.Clear();
                    ParNode.startSize = m_StartSize * m_ScaleSize;
                    ParNode.Play();
                    ClientLog.Instance.LogWarning("UIParticleAlign!!!   " + ParNode.startSize);
                }
            }
        } 
	}
}
