/*
 * Holds the editing state for customizing one selected mall avatar item across three areas, and
 * applies each change live to the shop preview player. OpenDIYUI sets up a session: it restores
 * the item's base avatar, drops any saved entry for it, picks color or pattern mode, reads the
 * slider ranges from the ini reader and creates the DIY UI. Button and slider handlers then update
 * parallel three-element arrays, where index 0..2 is Area1..Area3, and push the results to the
 * DancePlayer; ChangeSelectData keeps the slider, highlight and grid in step with the current mode
 * and area. SaveDIY copies the arrays into a DIYDataManager kept per item ID. ResetByArea_Call
 * reloads the base avatar and raises a flag, and ResetByArea_Deal later uses that flag to reapply
 * the area edits that are still flagged.
 */
using UnityEngine;
using System.Collections.Generic;
using GUIDefines;
using ZenmeTec;


/// <summary>
/// Used as a singleton through Instance; every method below reads and writes the same shared
/// fields, so the order of calls between handlers matters.
/// </summary>
public class DIYLogic
{
    public bool m_bFirst;
    /// <summary>
    /// Picks what the slider and item grid edit: ChangeTexture for decal patterns, ChangeColor for
    /// tints, and NONE only after Init or Reset until DealChangeInfo or a mode button sets it.
    /// </summary>
    public enum ChangeCothesState
    {
        NONE,
        ChangeTexture,
        ChangeColor
    }
    public ChangeCothesState m_ChangeCothesState;
    /// <summary>
    /// All applies one choice to all three areas at once; Area1, Area2 and Area3 map to index 0, 1
    /// and 2 of every per-area array below.
    /// </summary>
    public enum ChangeArea
    {
        All,
        Area1,
        Area2,
        Area3,
    }
    ChangeArea m_ChangeArea;

    /// <summary>
    /// Catalog entries from the data loader, fetched again by each lookup method. Entries with ID
    /// up to 1000 are treated as colors, and entries above 1000 as patterns.
    /// </summary>
    public List<AvatarDIY> m_AvatarDIYDataList;
    public DIYLogic()
    {

    }
    /// <summary>
    /// Captured by DealChangeInfo for the selected item; its bColor and bDecal flags say, per area,
    /// whether that area accepts a color or a decal, and ChangeSelectData branches on them.
    /// </summary>
    public DancePlayer.DecalColorInfo m_DecalColorInfo;
    /// <summary>
    /// Decal name chosen for each area; it stays empty until setAvatarTex assigns one and is
    /// reapplied by ResetByArea_Deal for flagged areas.
    /// </summary>
    string[] m_ChangeDecalName = new string[3];
    /// <summary>
    /// Chosen tint for each area; setAvatarColor overwrites the alpha channel with that area's
    /// brightness before sending it to the player.
    /// </summary>
    Color[] m_ChangeColor = new Color[3];
    /// <summary>
    /// Decal transparency for each area, 1 by default; OnSliderChange writes it in pattern mode,
    /// and every decal call sends all three values together as x, y, z.
    /// </summary>
    float[] m_TexAlpha = new float[3];
    /// <summary>
    /// Per-area brightness written by the slider in color mode and copied into the color's alpha by
    /// setAvatarColor.
    /// </summary>
    float[] m_ColorBrightness = new float[3];

    /// <summary>
    /// Per-area flags set when a pattern or a color is applied; SaveDIY turns them into bChange,
    /// and ResetByArea_Deal uses them to decide which areas to reapply and which to restore to
    /// defaults.
    /// </summary>
    bool[] m_bTexChange = new bool[3];
    bool[] m_bColorChange = new bool[3];
    /// <summary>
    /// Set by setEquipAllColorBrightness; when true, ResetByArea_Deal reapplies the overall
    /// brightness instead of restoring the untouched areas to defaults.
    /// </summary>
    bool m_bChangeAllColorBrightness;

    /// <summary>
    /// False until a color or pattern has been picked; while false, OnSliderChange stores the value
    /// but returns before sending anything to the player.
    /// </summary>
    bool m_bSelect;
    /// <summary>
    /// Page bounds for the item grid: iMaxPage is the number of items counted for the current mode,
    /// and iCurPage is the page last reported by OnMovePage.
    /// </summary>
    int m_iMaxPage;
    int m_iCurPage;
    /// <summary>
    /// Slider ranges read from the AvatarDIY ini section by LoadSliderMaxMin; they stay 0 until
    /// that runs.
    /// </summary>
    int m_ColorBrightnessMax;
    int m_ColorBrightnessMin;
    int m_PicAplhaMax;
    int m_PicAplhaMin;
    int m_BrightnessMax;
    int m_BrightnessMin;

    /// <summary>
    /// Catalog IDs currently chosen per area, with -1 meaning none. This class only reads them, or
    /// resets them to -1, and compares them with LastSelectItemID to toggle a selection.
    /// </summary>
    public int[] m_CurTextureID = new int[3];
    public int[] m_CurColorID = new int[3];
    /// <summary>
    /// Base avatar of the selected item, loaded in OpenDIYUI; every restore path passes it back to
    /// Mall.ChangeAwartar to undo preview edits.
    /// </summary>
    public BaseAvatar m_SourceBaseAvatar;

    /// <summary>
    /// Saved DIY settings, one entry per item ID, because SaveDIY replaces an existing entry
    /// instead of adding a second one.
    /// </summary>
    List<DIYDataManager> m_SaveDataMsglst = new List<DIYDataManager>();

    /// <summary>
    /// Current slider positions; Init, Reset and LoadSliderMaxMin set them to the configured
    /// maximums.
    /// </summary>
    float m_CurTexSliderValue;
    float m_CurColorSliderValue;
    float m_CurAllBrightnessSlierValue;

    /// <summary>
    /// Created lazily by Instance on first access.
    /// </summary>
    private static DIYLogic s_Instance = null;

    /// <summary>
    /// Grid item currently highlighted; picking the same ID again turns the selection off.
    /// bSelectItem only carries a result between steps inside setAvatarColor and setAvatarTex.
    /// </summary>
    int m_LastSelectItemID;
    bool m_bSelectItem;
    public bool bResetDIYArea
    {
        get { return m_bResetDIYArea; }
        set { m_bResetDIYArea = value; }
    }
    public int LastSelectItemID
    {
        get { return m_LastSelectItemID; }
        set { m_LastSelectItemID = value; }
    }
    public bool bSelectItem
    {
        get { return m_bSelectItem; }
        set { m_bSelectItem = value; }
    }
    public float CurTexSliderValue
    {
        get { return m_CurTexSliderValue; }
        set { m_CurTexSliderValue = value; }
    }
    public float CurColorSliderValue
    {
        get { return m_CurColorSliderValue; }
        set { m_CurColorSliderValue = value; }
    }
    public float CurAllBrightnessSlierValue
    {
        get { return m_CurAllBrightnessSlierValue; }
        set { m_CurAllBrightnessSlierValue = value; }
    }
    /// <summary>
    /// The first access constructs the object and runs Init, so the state starts out reset but the
    /// slider ranges are still 0 until LoadSliderMaxMin runs.
    /// </summary>
    public static DIYLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new DIYLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }
    /// <summary>
    /// Sets every per-area value to neutral: white colors, alpha and brightness 1, empty decal
    /// names, IDs -1 and flags off. The slider values copy the range maximums, which are 0 on the
    /// first call from Instance because the ranges have not been loaded yet.
    /// </summary>
    public void Init()
    {
        eChangeCothesState = ChangeCothesState.NONE;
        eChangeArea = ChangeArea.All;
        Color c = new Color(1, 1, 1, 1);
        m_ChangeColor[0] = c;
        m_ChangeColor[1] = c;
        m_ChangeColor[2] = c;
        m_ChangeDecalName[0] = string.Empty;
        m_ChangeDecalName[1] = string.Empty;
        m_ChangeDecalName[2] = string.Empty;
        m_TexAlpha[0] = 1;
        m_TexAlpha[1] = 1;
        m_TexAlpha[2] = 1;
        m_ColorBrightness[0] = 1;
        m_ColorBrightness[1] = 1;
        m_ColorBrightness[2] = 1;
        bSelect = false;
        iMaxPage = 0;
        iCurPage = 0;
        m_bColorChange[0] = false;
        m_bColorChange[1] = false;
        m_bColorChange[2] = false;
        m_bChangeAllColorBrightness = false;
        m_bTexChange[0] = false;
        m_bTexChange[1] = false;
        m_bTexChange[2] = false;
        m_CurTextureID[0] = -1;
        m_CurTextureID[1] = -1;
        m_CurTextureID[2] = -1;
        m_CurColorID[0] = -1;
        m_CurColorID[1] = -1;
        m_CurColorID[2] = -1;
        m_CurTexSliderValue = iPicAplhaMax;
        m_CurColorSliderValue = iBrightnessMax;
        m_CurAllBrightnessSlierValue = iAllBrightnessMax;
        bSelectItem = false;
        LastSelectItemID = -1;
        bResetDIYArea = false;
    }
    /// <summary>
    /// Same reset as Init, called by SaveDIY after storing a snapshot; it leaves the saved list,
    /// the source avatar and the loaded slider ranges untouched.
    /// </summary>
    public void Reset()
    {
        eChangeCothesState = DIYLogic.ChangeCothesState.NONE;
        eChangeArea = ChangeArea.All;
        Color c = new Color(1, 1, 1, 1);
        m_ChangeColor[0] = c;
        m_ChangeColor[1] = c;
        m_ChangeColor[2] = c;
        m_TexAlpha[0] = 1;
        m_TexAlpha[1] = 1;
        m_TexAlpha[2] = 1;
        m_ColorBrightness[0] = 1;
        m_ColorBrightness[1] = 1;
        m_ColorBrightness[2] = 1;
        bSelect = false;
        iMaxPage = 0;
        iCurPage = 0;
        m_bColorChange[0] = false;
        m_bColorChange[1] = false;
        m_bColorChange[2] = false;
        m_bChangeAllColorBrightness = false;
        m_bTexChange[0] = false;
        m_bTexChange[1] = false;
        m_bTexChange[2] = false;
        m_ChangeDecalName[0] = string.Empty;
        m_ChangeDecalName[1] = string.Empty;
        m_ChangeDecalName[2] = string.Empty;
        m_CurTexSliderValue = iPicAplhaMax;
        m_CurColorSliderValue = iBrightnessMax;
        m_CurAllBrightnessSlierValue = iAllBrightnessMax;
        m_CurTextureID[0] = -1;
        m_CurTextureID[1] = -1;
        m_CurTextureID[2] = -1;
        m_CurColorID[0] = -1;
        m_CurColorID[1] = -1;
        m_CurColorID[2] = -1;
        bSelectItem = false;
        LastSelectItemID = -1;
        bResetDIYArea = false;
    }
    public int iBrightnessMax
    {
        get { return m_ColorBrightnessMax; }
        set { m_ColorBrightnessMax = value; }
    }
    public int iBrightnessMin
    {
        get { return m_ColorBrightnessMin; }
        set { m_ColorBrightnessMin = value; }
    }
    public int iPicAplhaMax
    {
        get { return m_PicAplhaMax; }
        set { m_PicAplhaMax = value; }
    }
    public int iPicAplhaMin
    {
        get { return m_PicAplhaMin; }
        set { m_PicAplhaMin = value; }
    }
    public int iAllBrightnessMax
    {
        get { return m_BrightnessMax; }
        set { m_BrightnessMax = value; }
    }
    public int iAllBrightnessMin
    {
        get { return m_BrightnessMin; }
        set { m_BrightnessMin = value; }
    }
    public int iMaxPage
    {
        get { return m_iMaxPage; }
        set { m_iMaxPage = value; }
    }
    public int iCurPage
    {
        get { return m_iCurPage; }
        set { m_iCurPage = value; }
    }
    public bool bSelect
    {
        get { return m_bSelect; }
        set { m_bSelect = value; }
    }
    public ChangeCothesState eChangeCothesState
    {
        get { return m_ChangeCothesState; }
        set { m_ChangeCothesState = value; }
    }
    public ChangeArea eChangeArea
    {
        get { return m_ChangeArea; }
        set { m_ChangeArea = value; }
    }
    /// <summary>
    /// Reads the six range values from the AvatarDIY section, each defaulting to 0 when missing,
    /// and then moves the current slider values to the new maximums. OnSliderChange and
    /// setEquipAllColorBrightness divide by these maximums to build percentages.
    /// </summary>
    void LoadSliderMaxMin()
    {
        iBrightnessMin = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "rgbmin", 0);
        iBrightnessMax = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "rgbmax", 0);
        iPicAplhaMin = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "patternmin", 0);
        iPicAplhaMax = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "patternmax", 0);
        iAllBrightnessMin = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "brightnessmin", 0);
        iAllBrightnessMax = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "brightnessmax", 0);

        m_CurTexSliderValue = iPicAplhaMax;
        m_CurColorSliderValue = iBrightnessMax;
        m_CurAllBrightnessSlierValue = iAllBrightnessMax;
    }
    /// <summary>
    /// Returns at once when no mall item is selected. The base avatar is fetched before
    /// ChangeAwartar so the preview is rebuilt from it, and the saved entry is removed first so the
    /// session starts clean. DealChangeInfo and LoadSliderMaxMin run before CreateUI, so the mode,
    /// page count and ranges are already in place when the UI is built.
    /// </summary>
    public void OpenDIYUI()
    {
        if (Mall.Instance.SelectedMallItem == null)
        {
            return;
        }
        m_SourceBaseAvatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(Mall.Instance.SelectedMallItem.ItemId);
        RemoveDIyDataByID(Mall.Instance.SelectedMallItem.ItemId);
        Mall.Instance.ChangeAwartar(m_SourceBaseAvatar, true);
        m_AvatarDIYDataList = GlobalScriptInstanceMgr.Instance._DataLoader.GetAvatarDIY();
        DealChangeInfo();
        LoadSliderMaxMin();
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.DIYUI, GUIBase.EUIShowType.PopChild);

        // A far-off position, given for both arguments; CloseDiyUI and SaveDIY later pass the shop
        // UI's own stored positions back through the same call.
        Vector3 vetDownPos = new Vector3(99999, 999999, 999999);


        GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.setShopVisbleByDIY(vetDownPos, vetDownPos);

        // Tells the server that the DIY button was used; the message carries no fields set here.
        CSClickDiyButtonMsg mCSClickDiyButtonMsg = new CSClickDiyButtonMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(mCSClickDiyButtonMsg);
    }
    /// <summary>
    /// Only avatar items get a mode; for anything else the previous mode and page count stay. If no
    /// area accepts color, pattern mode is chosen; otherwise, if no area accepts a decal, color
    /// mode; if both kinds exist, pattern mode again. Example: bColor {false,true,false} with
    /// bDecal all false gives ChangeColor and iMaxPage equal to the number of leading catalog IDs
    /// up to 1000.
    /// </summary>
    void DealChangeInfo()
    {
        if (Mall.Instance.SelectedMallItem.ItemType != (int)EMallItemType.Avatar)
        {
            return;
        }
        m_DecalColorInfo = Mall.Instance.ShopPlayer.GetDecalColorInfo(Mall.Instance.SelectedMallItem.ItemId);
        if (!m_DecalColorInfo.bColor[0] && !m_DecalColorInfo.bColor[1] && !m_DecalColorInfo.bColor[2])
        {
            //贴图，花纹
            eChangeCothesState = ChangeCothesState.ChangeTexture;
            iMaxPage = GetPicPageMax();

        }
        else if ((!m_DecalColorInfo.bDecal[0] && !m_DecalColorInfo.bDecal[1] && !m_DecalColorInfo.bDecal[2]))
        {
            //颜色
            eChangeCothesState = ChangeCothesState.ChangeColor;
            iMaxPage = GetColorPageMax();
        }
        else
        {
            //贴图，花纹
            eChangeCothesState = ChangeCothesState.ChangeTexture;
            iMaxPage = GetPicPageMax();
        }
    }
    /// <summary>
    /// The mode is set before ChangeSelectData because that method branches on it; the page count
    /// and current page are then reset for the pattern list.
    /// </summary>
    public void setChangeDesignInfo()
    {
        eChangeCothesState = ChangeCothesState.ChangeTexture;
        ChangeSelectData();
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setDesignBtnSelectPic();
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.LoadDiyPicItemData();
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.SetBtnAreaVisble();
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setSliceBarText();
        iMaxPage = GetPicPageMax();
        iCurPage = 0;
    }
    /// <summary>
    /// Same sequence as the pattern button, but for colors: the mode is set first, then the UI is
    /// refreshed, then the page count is taken from the color entries.
    /// </summary>
    public void setChangeColorInfo()
    {
        eChangeCothesState = ChangeCothesState.ChangeColor;
        ChangeSelectData();
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setColorBtnSelectPic();
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.LoadDiyColorItemData();
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.SetBtnAreaVisble();
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setSliceBarText();
        iMaxPage = GetColorPageMax();
        iCurPage = 0;
    }
    /// <summary>
    /// Each area handler sets the area before ChangeSelectData so that the slider and highlight
    /// come from that area's stored values.
    /// </summary>
    public void setSelectAllAreaInfo()
    {
        eChangeArea = ChangeArea.All;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setAllAreaBtnSelectPic();
        ChangeSelectData();
    }
    public void setSelectArea1Info()
    {
        eChangeArea = ChangeArea.Area1;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setArea1BtnSelectPic();
        ChangeSelectData();
    }
    public void setSelectArea2Info()
    {
        eChangeArea = ChangeArea.Area2;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setArea2BtnSelectPic();
        ChangeSelectData();
    }
    public void setSelectArea3Info()
    {
        eChangeArea = ChangeArea.Area3;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setArea3BtnSelectPic();
        ChangeSelectData();
    }
    /// <summary>
    /// Stores the slider value for the current mode and area, then, if something has been picked,
    /// pushes it to the preview. nValue is the percent of the range shown in the popup text: with
    /// iBrightnessMax 2 and fValue 1.5 it is 75. The early returns also skip the popup timestamp
    /// and text update below.
    /// </summary>
    public void OnSliderChange(float fValue)
    {
        DancePlayer dp = Mall.Instance.ShopPlayer;
        int nValue = 0;
        if (eChangeCothesState == ChangeCothesState.ChangeColor)
        {
            nValue = (int)(fValue / iBrightnessMax * 100);
            if (eChangeArea == ChangeArea.All)
            {
                m_ColorBrightness[0] = fValue;
                m_ColorBrightness[1] = fValue;
                m_ColorBrightness[2] = fValue;
                if (!bSelect)
                {
                    return;
                }

                // Each area keeps its own RGB and gets the new brightness as the fourth component,
                // so All mode changes brightness without unifying the colors.
                Vector4 v = new Vector4(m_ChangeColor[0].r, m_ChangeColor[0].g, m_ChangeColor[0].b, fValue);
                Vector4 v1 = new Vector4(m_ChangeColor[1].r, m_ChangeColor[1].g, m_ChangeColor[1].b, fValue);
                Vector4 v2 = new Vector4(m_ChangeColor[2].r, m_ChangeColor[2].g, m_ChangeColor[2].b, fValue);

                dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 0, v);
                dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 1, v1);
                dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 2, v2);
            }
            else if (eChangeArea == ChangeArea.Area1)
            {
                m_ColorBrightness[0] = fValue;
                if (!bSelect)
                {
                    return;
                }

                Vector4 v = new Vector4(m_ChangeColor[0].r, m_ChangeColor[0].g, m_ChangeColor[0].b, fValue);
                dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 0, v);
            }
            else if (eChangeArea == ChangeArea.Area2)
            {
                m_ColorBrightness[1] = fValue;
                if (!bSelect)
                {
                    return;
                }
                Vector4 v = new Vector4(m_ChangeColor[1].r, m_ChangeColor[1].g, m_ChangeColor[1].b, fValue);
                dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 1, v);
            }
            else if (eChangeArea == ChangeArea.Area3)
            {
                m_ColorBrightness[2] = fValue;
                if (!bSelect)
                {
                    return;
                }
                Vector4 v = new Vector4(m_ChangeColor[2].r, m_ChangeColor[2].g, m_ChangeColor[2].b, fValue);
                dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 2, v);

            }


        }
        else if (eChangeCothesState == ChangeCothesState.ChangeTexture)
        {
            nValue = (int)(fValue / iPicAplhaMax * 100);
            if (eChangeArea == ChangeArea.All)
            {
                m_TexAlpha[0] = fValue;
                m_TexAlpha[1] = fValue;
                m_TexAlpha[2] = fValue;
                if (!bSelect)
                {
                    return;
                }
                // In All mode every area gets the same transparency on all three components; the
                // repeated Set calls rebuild the same vector before each area.
                Vector4 v = new Vector4(fValue, fValue, fValue, 1.0f);
                dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 0, m_ChangeDecalName[0], v);
                v.Set(fValue, fValue, fValue, 1.0f);
                dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 1, m_ChangeDecalName[1], v);
                v.Set(fValue, fValue, fValue, 1.0f);
                dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 2, m_ChangeDecalName[2], v);
            }
            else if (eChangeArea == ChangeArea.Area1)
            {
                m_TexAlpha[0] = fValue;
                if (!bSelect)
                {
                    return;
                }
                // In single-area mode the vector carries all three stored transparencies, but only
                // this area's decal is sent.
                Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1.0f);
                dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 0, m_ChangeDecalName[0], v);
            }
            else if (eChangeArea == ChangeArea.Area2)
            {
                m_TexAlpha[1] = fValue;
                if (!bSelect)
                {
                    return;
                }
                Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1.0f);
                dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 1, m_ChangeDecalName[1], v);
            }
            else if (eChangeArea == ChangeArea.Area3)
            {
                m_TexAlpha[2] = fValue;
                if (!bSelect)
                {
                    return;
                }

                Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1.0f);
                dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 2, m_ChangeDecalName[2], v);
            }
        }
        // Starts the 0.5 s window after which UpdateUp hides the upper value text.
        m_fTimeOutUp = Time.realtimeSinceStartup;
        setUpDisPlayTextVisble(true);
        SetUpDisplayValueText(nValue.ToString());
        FollowChunkUp();
    }
    /// <summary>
    /// Timestamps of the last upper and lower slider changes, in real time since startup, compared
    /// with the 0.5 s constants by UpdateUp and UpdateDown.
    /// </summary>
    float m_fTimeOutUp = 0f;
    float m_fTimeOutDown = 0f;
    const float TIME_OUT_UP = 0.5f;
    const float TIME_OUT_DOWN = 0.5f;
    /// <summary>
    /// Hides the upper value text once at least 0.5 s of real time have passed since OnSliderChange
    /// last updated the timestamp.
    /// </summary>
    public void UpdateUp()
    {
        if (Time.realtimeSinceStartup - m_fTimeOutUp >= TIME_OUT_UP)
        {
            setUpDisPlayTextVisble(false);
        }
    }
    /// <summary>
    /// Applies the color at once, using the area's brightness as alpha, and then toggles the
    /// highlight. If the area's current ID differs from LastSelectItemID, it is highlighted and
    /// recorded. If they were already equal, the pick counts as a second click: the highlight,
    /// flags and IDs are cleared and ResetByArea_Call restores the item. Example: Last -1 and ID 5
    /// highlight 5 and set Last to 5; picking 5 again clears everything back to -1.
    /// </summary>
    public void setAvatarColor(Color c)
    {
        bSelect = true;
        DancePlayer dp = Mall.Instance.ShopPlayer;
        if (eChangeArea == ChangeArea.All)
        {
            m_bColorChange[0] = true;
            m_bColorChange[1] = true;
            m_bColorChange[2] = true;
            m_ChangeColor[0] = c;
            m_ChangeColor[1] = c;
            m_ChangeColor[2] = c;
            m_ChangeColor[0].a = m_ColorBrightness[0];
            m_ChangeColor[1].a = m_ColorBrightness[1];
            m_ChangeColor[2].a = m_ColorBrightness[2];

            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 0, m_ChangeColor[0]);
            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 1, m_ChangeColor[1]);
            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 2, m_ChangeColor[2]);

            // The second test reads LastSelectItemID before the first branch changes it, because
            // bSelectItem defers that update, so only one of the two branches runs.
            if (LastSelectItemID != m_CurColorID[0])
            {
                setSelectItemPic(m_CurColorID[0]);
                bSelectItem = true;
            }

            if (LastSelectItemID == m_CurColorID[0])
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                LastSelectItemID = -1;
                m_bColorChange[0] = false;
                m_bColorChange[1] = false;
                m_bColorChange[2] = false;
                m_CurColorID[0] = -1;
                m_CurColorID[1] = -1;
                m_CurColorID[2] = -1;
                ResetByArea_Call();
            }

            if (bSelectItem)
            {
                LastSelectItemID = m_CurColorID[0];
                bSelectItem = false;
            }
        }
        else if (eChangeArea == ChangeArea.Area1)
        {
            m_bColorChange[0] = true;
            m_ChangeColor[0] = c;
            m_ChangeColor[0].a = m_ColorBrightness[0];
            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 0, m_ChangeColor[0]);

            if (LastSelectItemID != m_CurColorID[0])
            {
                setSelectItemPic(m_CurColorID[0]);
                bSelectItem = true;
            }
            if (LastSelectItemID == m_CurColorID[0])
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                LastSelectItemID = -1;
                m_bColorChange[0] = false;
                m_CurColorID[0] = -1;
                ResetByArea_Call();
            }
            if (bSelectItem)
            {
                LastSelectItemID = m_CurColorID[0];
                bSelectItem = false;
            }
        }
        else if (eChangeArea == ChangeArea.Area2)
        {
            m_bColorChange[1] = true;
            m_ChangeColor[1] = c;
            m_ChangeColor[1].a = m_ColorBrightness[1];
            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 1, m_ChangeColor[1]);

            if (LastSelectItemID != m_CurColorID[1])
            {
                setSelectItemPic(m_CurColorID[1]);
                bSelectItem = true;
            }

            if (LastSelectItemID == m_CurColorID[1])
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                LastSelectItemID = -1;
                m_bColorChange[1] = false;
                m_CurColorID[1] = -1;
                ResetByArea_Call();
            }
            if (bSelectItem)
            {
                LastSelectItemID = m_CurColorID[1];
                bSelectItem = false;
            }

        }
        else if (eChangeArea == ChangeArea.Area3)
        {
            m_bColorChange[2] = true;
            m_ChangeColor[2] = c;
            m_ChangeColor[2].a = m_ColorBrightness[2];
            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 2, m_ChangeColor[2]);

            if (LastSelectItemID != m_CurColorID[2])
            {
                setSelectItemPic(m_CurColorID[2]);
                bSelectItem = true;
            }

            if (LastSelectItemID == m_CurColorID[2])
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                LastSelectItemID = -1;
                m_bColorChange[2] = false;
                m_CurColorID[2] = -1;
                ResetByArea_Call();
            }
            if (bSelectItem)
            {
                LastSelectItemID = m_CurColorID[2];
                bSelectItem = false;
            }
        }
    }
    /// <summary>
    /// Mirrors setAvatarColor for patterns: it sets the decal name, sends it together with all
    /// three stored transparencies, and then runs the same toggle on m_CurTextureID against
    /// LastSelectItemID, restoring the item through ResetByArea_Call on a second pick of the same
    /// ID.
    /// </summary>
    public void setAvatarTex(string texName)
    {
        bSelect = true;
        DancePlayer dp = Mall.Instance.ShopPlayer;
        if (eChangeArea == ChangeArea.All)
        {
            m_bTexChange[0] = true;
            m_bTexChange[1] = true;
            m_bTexChange[2] = true;
            m_ChangeDecalName[0] = texName;
            m_ChangeDecalName[1] = texName;
            m_ChangeDecalName[2] = texName;
            Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1f);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 0, m_ChangeDecalName[0], v);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 1, m_ChangeDecalName[1], v);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 2, m_ChangeDecalName[2], v);

            if (LastSelectItemID != m_CurTextureID[0])
            {
                setSelectItemPic(m_CurTextureID[0]);
                bSelectItem = true;
            }

            if (LastSelectItemID == m_CurTextureID[0])
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                LastSelectItemID = -1;
                m_bTexChange[0] = false;
                m_bTexChange[1] = false;
                m_bTexChange[2] = false;
                m_CurTextureID[0] = -1;
                m_CurTextureID[1] = -1;
                m_CurTextureID[2] = -1;
                ResetByArea_Call();
            }
            if (bSelectItem)
            {
                LastSelectItemID = m_CurTextureID[0];
                bSelectItem = false;
            }
        }
        else if (eChangeArea == ChangeArea.Area1)
        {
            m_bTexChange[0] = true;
            m_ChangeDecalName[0] = texName;
            Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1f);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 0, m_ChangeDecalName[0], v);

            if (LastSelectItemID != m_CurTextureID[0])
            {
                setSelectItemPic(m_CurTextureID[0]);
                bSelectItem = true;
            }
            if (LastSelectItemID == m_CurTextureID[0])
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                LastSelectItemID = -1;
                m_bTexChange[0] = false;
                m_CurTextureID[0] = -1;
                ResetByArea_Call();
            }
            if (bSelectItem)
            {
                LastSelectItemID = m_CurTextureID[0];
                bSelectItem = false;
            }
        }
        else if (eChangeArea == ChangeArea.Area2)
        {
            m_bTexChange[1] = true;
            m_ChangeDecalName[1] = texName;
            Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1f);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 1, m_ChangeDecalName[1], v);

            if (LastSelectItemID != m_CurTextureID[1])
            {
                setSelectItemPic(m_CurTextureID[1]);
                bSelectItem = true;
            }

            if (LastSelectItemID == m_CurTextureID[1])
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                LastSelectItemID = -1;
                m_bTexChange[1] = false;
                m_CurTextureID[1] = -1;
                ResetByArea_Call();
            }
            if (bSelectItem)
            {
                LastSelectItemID = m_CurTextureID[1];
                bSelectItem = false;
            }
        }
        else if (eChangeArea == ChangeArea.Area3)
        {
            m_bTexChange[2] = true;
            m_ChangeDecalName[2] = texName;
            Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1f);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 2, m_ChangeDecalName[2], v);

            if (LastSelectItemID != m_CurTextureID[2])
            {
                setSelectItemPic(m_CurTextureID[2]);
                bSelectItem = true;
            }

            if (LastSelectItemID == m_CurTextureID[2])
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                LastSelectItemID = -1;
                m_bTexChange[2] = false;
                m_CurTextureID[2] = -1;
                ResetByArea_Call();
            }

            if (bSelectItem)
            {
                LastSelectItemID = m_CurTextureID[2];
                bSelectItem = false;
            }
        }
    }
    /// <summary>
    /// Reads fresh decal and color flags for the selected item and returns false only when none of
    /// the three areas accepts either a color or a decal.
    /// </summary>
    public bool UseDIY()
    {
        DancePlayer.DecalColorInfo info = Mall.Instance.ShopPlayer.GetDecalColorInfo(Mall.Instance.SelectedMallItem.ItemId);
        if (!info.bColor[0] && !info.bColor[1] && !info.bColor[2] &&
            !info.bDecal[0] && !info.bDecal[1] && !info.bDecal[2])
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Counts entries from the start of the list and stops at the first ID above 1000, so only the
    /// leading color entries are counted. Example: IDs 1, 2, 3, 1001, 1002 give 3. A null list
    /// gives 0.
    /// </summary>
    public int GetColorPageMax()
    {
        int iResult = 0;
        m_AvatarDIYDataList = GlobalScriptInstanceMgr.Instance._DataLoader.GetAvatarDIY();
        if (m_AvatarDIYDataList == null)
        {
            return 0;
        }

        for (int i = 0; i < m_AvatarDIYDataList.Count; ++i)
        {
            if (m_AvatarDIYDataList[i].ID > 1000)
            {
                break;
            }
            ++iResult;
        }
        return iResult;
    }
    /// <summary>
    /// Counts every entry with an ID above 1000, wherever it sits in the list. With IDs 1, 2, 3,
    /// 1001, 1002 the result is 2.
    /// </summary>
    public int GetPicPageMax()
    {
        int iResult = 0;
        m_AvatarDIYDataList = GlobalScriptInstanceMgr.Instance._DataLoader.GetAvatarDIY();
        if (m_AvatarDIYDataList == null)
        {
            return 0;
        }
        for (int i = 0; i < m_AvatarDIYDataList.Count; ++i)
        {
           
            if (m_AvatarDIYDataList[i].ID <= 1000)
            {
                continue;
            }
            ++iResult;
        }
        return iResult;
    }
    /// <summary>
    /// Records the page the grid reports; the arrow handlers step from this value.
    /// </summary>
    public void OnMovePage(int nSmallPage)
    {
        iCurPage = nSmallPage;

    }
    /// <summary>
    /// Steps two pages back and ignores the click when that would go below 0. Example: iCurPage 3
    /// moves the grid to 1, and iCurPage 1 does nothing.
    /// </summary>
    public void OnLeftBtnClick()
    {
        int nPage = iCurPage - 2;
        if (nPage < 0)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(nPage);
    }
    /// <summary>
    /// Steps two pages forward unless that would pass iMaxPage. Example: with iMaxPage 10, page 8
    /// moves to 10 and page 9 does nothing. iCurPage itself changes only through OnMovePage or a
    /// mode switch.
    /// </summary>
    public void OnRightBtnClick()
    {
        int nPage = iCurPage + 2;
        if (nPage > iMaxPage)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(nPage);
    }
    /// <summary>
    /// Restores the base avatar, returns the per-area colors, transparencies, brightness and flags
    /// to neutral, and drops any saved entry for the item. Unlike Reset, it leaves the chosen IDs,
    /// decal names, LastSelectItemID, mode and area as they were.
    /// </summary>
    public void ResetDIY()
    {
        Mall.Instance.ChangeAwartar(m_SourceBaseAvatar,true);
        bSelect = false;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setChangeAplhaBrightnessObjVisble(false);
        Color c = new Color(1, 1, 1, 1);
        m_ChangeColor[0] = c;
        m_ChangeColor[1] = c;
        m_ChangeColor[2] = c;
        m_TexAlpha[0] = 1;
        m_TexAlpha[1] = 1;
        m_TexAlpha[2] = 1;
        m_ColorBrightness[0] = 1;
        m_ColorBrightness[1] = 1;
        m_ColorBrightness[2] = 1;
        m_bColorChange[0] = false;
        m_bColorChange[1] = false;
        m_bColorChange[2] = false;
        m_bTexChange[0] = false;
        m_bTexChange[1] = false;
        m_bTexChange[2] = false;
        m_bChangeAllColorBrightness = false;
        RemoveDIyDataByID(Mall.Instance.SelectedMallItem.ItemId);
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
    }
    /// <summary>
    /// Restores the base avatar and the shop panels, then destroys the DIY UI; the saved list and
    /// the editing state are not touched.
    /// </summary>
    public void CloseDiyUI()
    {
        Mall.Instance.ChangeAwartar(m_SourceBaseAvatar, true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.setShopVisbleByDIY(GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.m_VisbleShopUIByUseDIYPos, GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.m_VisebleShopAllBtnByUseDIYPos);
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.DIYUI);
    }
    /// <summary>
    /// Replaces the first saved entry with the same ItemID and returns true; returns false when
    /// there is none, which tells SaveDIY to append instead.
    /// </summary>
    public bool FixDIYManagerData(DIYDataManager data)
    {
        for (int i = 0; i < m_SaveDataMsglst.Count; ++i)
        {
            if (data.ItemID == m_SaveDataMsglst[i].ItemID)
            {
                m_SaveDataMsglst[i] = data;
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Copies each area's IDs, transparency and brightness into a new snapshot; an area is marked
    /// changed if it got either a pattern or a color. The overall brightness and its flag are
    /// copied as well. The snapshot replaces any entry for the same item, then Reset clears the
    /// editing state and the UI closes.
    /// </summary>
    public void SaveDIY()
    {
        DIYDataManager ddm = new DIYDataManager();
        ddm.ColorID[0] = m_CurColorID[0];
        ddm.TexID[0] = m_CurTextureID[0];
        ddm.fAplha[0] = m_TexAlpha[0];
        ddm.fBrightness[0] = m_ColorBrightness[0];
        if (m_bTexChange[0] || m_bColorChange[0])
        {
            ddm.bChange[0] = true;
        }
        else
        {
            ddm.bChange[0] = false;
        }


        ddm.ColorID[1] = m_CurColorID[1];
        ddm.TexID[1] = m_CurTextureID[1];
        ddm.fAplha[1] = m_TexAlpha[1];
        ddm.fBrightness[1] = m_ColorBrightness[1];
        if (m_bTexChange[1] || m_bColorChange[1])
        {
            ddm.bChange[1] = true;
        }
        else
        {
            ddm.bChange[1] = false;
        }


        ddm.ColorID[2] = m_CurColorID[2];
        ddm.TexID[2] = m_CurTextureID[2];
        ddm.fAplha[2] = m_TexAlpha[2];
        ddm.fBrightness[2] = m_ColorBrightness[2];

        if (m_bTexChange[2] || m_bColorChange[2])
        {
            ddm.bChange[2] = true;
        }
        else
        {
            ddm.bChange[2] = false;
        }

        ddm.AllColorBrightness = CurAllBrightnessSlierValue;

        ddm.ItemID = Mall.Instance.SelectedMallItem.ItemId;

        ddm.bChangeAllColorBrightness = m_bChangeAllColorBrightness;
        if (!FixDIYManagerData(ddm))
        {
            m_SaveDataMsglst.Add(ddm);
        }
        Reset();

        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.DIYUI);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.setShopVisbleByDIY(GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.m_VisbleShopUIByUseDIYPos, GlobalScriptInstanceMgr.Instance._DynamicUI.ShopMainUI.m_VisebleShopAllBtnByUseDIYPos);
    }
    /// <summary>
    /// Returns (-1,-1,-1,-1) when the catalog is null or the ID is not found. On a match the 0–255
    /// measures become 0–1 channels, for example 255 gives 1.0 and 51 gives 0.2, while alpha stays
    /// -1.
    /// </summary>
    public Color GetDiyColorByID(int id)
    {
        Color diycolor = new Color(-1, -1, -1, -1);
        m_AvatarDIYDataList = GlobalScriptInstanceMgr.Instance._DataLoader.GetAvatarDIY();
        if (m_AvatarDIYDataList == null)
        {
            return diycolor;
        }

        for (int i = 0; i < m_AvatarDIYDataList.Count; ++i)
        {
            if (id == m_AvatarDIYDataList[i].ID)
            {
                diycolor.r = m_AvatarDIYDataList[i].RMeasure / 255f;
                diycolor.g = m_AvatarDIYDataList[i].GMeasure / 255f;
                diycolor.b = m_AvatarDIYDataList[i].BMeasure / 255f;
                break;
            }
        }
        return diycolor;
    }
    /// <summary>
    /// Keeps scanning after a match, so with duplicate IDs the last match wins; it returns an empty
    /// string when the catalog is null or nothing matches.
    /// </summary>
    public string GetDiyTexByID(int id)
    {
        string diyString = string.Empty;
        m_AvatarDIYDataList = GlobalScriptInstanceMgr.Instance._DataLoader.GetAvatarDIY();
        if (m_AvatarDIYDataList == null)
        {
            return diyString;
        }
        for (int i = 0; i < m_AvatarDIYDataList.Count; ++i)
        {

            if (id == m_AvatarDIYDataList[i].ID)
            {
                diyString = m_AvatarDIYDataList[i].PatternName;
            }
        }
        return diyString;
    }
   
    /// <summary>
    /// Returns the saved entry for the item, or null when none has been saved.
    /// </summary>
    public DIYDataManager FindDIYDataByID(int id)
    {
        for (int i = 0; i < m_SaveDataMsglst.Count; ++i)
        {
            if (m_SaveDataMsglst[i].ItemID == id)
            {
                return m_SaveDataMsglst[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Removes only the first matching entry, which is enough because SaveDIY keeps at most one
    /// entry per item; returns whether anything was removed.
    /// </summary>
    public bool RemoveDIyDataByID(int id)
    {
        for (int i = 0; i < m_SaveDataMsglst.Count; ++i)
        {
            if (id == m_SaveDataMsglst[i].ItemID)
            {
                m_SaveDataMsglst.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Step size is the maximum divided by the configured step count, as a float division. Example:
    /// max 100 and patternregulate 20 give 5. A missing key reads as 0, which gives infinity, or
    /// NaN when the maximum is also 0.
    /// </summary>
    public float GetTexSliderSteps()
    {
        float fResut = 0;
        fResut = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "patternregulate", 0);
        float fTest = 0;
        fTest = iPicAplhaMax / fResut;
        return fTest;
    }
    /// <summary>
    /// Same computation for the color slider, using rgbregulate and the brightness maximum.
    /// </summary>
    public float GetColorSliderSteps()
    {
        float fResut = 0;

        fResut = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "rgbregulate", 0);
        float fTest = 0;
        fTest = iBrightnessMax / fResut;
        return fTest;
    }
    /// <summary>
    /// Same computation for the overall brightness slider, using brightregulate and its maximum.
    /// </summary>
    public float GetAllColorBrightnessSliderStep()
    {
        float fResut = 0;
        fResut = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetInt("AvatarDIY", "brightregulate", 0);
        float fTest = 0;
        fTest = iAllBrightnessMax / fResut;
        return fTest;
    }
    /// <summary>
    /// Both slider setters only forward to the DIY UI; ChangeSelectData uses the upper one to show
    /// the stored value for the current area.
    /// </summary>
    public void setUpSliderValue(float fValue)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setUpSliderValue(fValue);
    }
    public void setDownSliderValue(float fValue)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setDownSliderValue(fValue);
    }
    /// <summary>
    /// Takes a normalized 0–1 value, scales it by the configured maximum, stores it and applies it
    /// to the whole item. Example: max 2 and fValue 0.5 give 1.0 and display 50. With no shop
    /// player it returns before storing anything. The flag is set last so SaveDIY and
    /// ResetByArea_Deal keep the overall brightness.
    /// </summary>
    public void setEquipAllColorBrightness(float fValue)
    {
        float fNewValue = fValue * DIYLogic.Instance.iAllBrightnessMax;

        DancePlayer dp = Mall.Instance.ShopPlayer;

        if (null == dp)
        {
            return;
        }

        CurAllBrightnessSlierValue = fNewValue;

        dp.SetEquipColorBrightness(Mall.Instance.SelectedMallItem.ItemId, fNewValue);
        
        m_fTimeOutDown = Time.realtimeSinceStartup;
        setDownDisPlayTextVisble(true);

        int nValue = (int)(fNewValue / DIYLogic.Instance.iAllBrightnessMax * 100);
        SetDownDisplayValueText(nValue.ToString());
        FollowChunkDown();
        m_bChangeAllColorBrightness = true;
    }
    /// <summary>
    /// Hides the lower value text once 0.5 s of real time have passed since
    /// setEquipAllColorBrightness last ran.
    /// </summary>
    public void UpdateDown()
    {
        if (Time.realtimeSinceStartup - m_fTimeOutDown >= TIME_OUT_DOWN)
        {
            setDownDisPlayTextVisble(false);
        }
    }
    /// <summary>
    /// Brings the slider, highlight and grid position in line with the current mode and area. In a
    /// single area it shows that area's stored values. In All mode it branches on which areas
    /// support the mode: one area shows its values, and several show them only when IDs and values
    /// agree across those areas. Otherwise bSelect is cleared, the slider is set to max/max and the
    /// highlight is hidden.
    /// </summary>
    public void ChangeSelectData()
    {
        if (eChangeCothesState == ChangeCothesState.ChangeColor)
        {
            if (eChangeArea == ChangeArea.All)
            {
                // The seven combinations below test disjoint flag sets, so at most one runs; when
                // no area supports the current mode none of them matches and the UI is left
                // unchanged.
                if (m_DecalColorInfo.bColor[0] && !m_DecalColorInfo.bColor[1] && !m_DecalColorInfo.bColor[2])
                {
                    //1
                    setUpSliderValue(m_ColorBrightness[0]);
                    setSelectItemPic(m_CurColorID[0]);
                    LastSelectItemID = m_CurColorID[0];
                    GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[0]));
                }
                if (!m_DecalColorInfo.bColor[0] && m_DecalColorInfo.bColor[1] && !m_DecalColorInfo.bColor[2])
                {
                    //2
                    setUpSliderValue(m_ColorBrightness[1]);
                    setSelectItemPic(m_CurColorID[1]);
                    LastSelectItemID = m_CurColorID[1];
                    GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[1]));
                }
                if (!m_DecalColorInfo.bColor[0] && !m_DecalColorInfo.bColor[1] && m_DecalColorInfo.bColor[2])
                {
                    //3
                    setUpSliderValue(m_ColorBrightness[2]);
                    setSelectItemPic(m_CurColorID[2]);
                    LastSelectItemID = m_CurColorID[2];
                    GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[2]));
                }
                if (!m_DecalColorInfo.bColor[0] && m_DecalColorInfo.bColor[1] && m_DecalColorInfo.bColor[2])
                {
                    //23
                    if (m_CurColorID[1] == m_CurColorID[2] && m_ColorBrightness[1] == m_ColorBrightness[2])
                    {
                        setUpSliderValue(m_ColorBrightness[1]);
                        setSelectItemPic(m_CurColorID[1]);
                        LastSelectItemID = m_CurColorID[1];
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[1]));
                    }
                    else
                    {
                        bSelect = false;
                        // iBrightnessMax / iBrightnessMax is integer division, equal to 1 whenever
                        // the maximum is nonzero.
                        setUpSliderValue(iBrightnessMax / iBrightnessMax);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                    }
                }
                if (m_DecalColorInfo.bColor[0] && !m_DecalColorInfo.bColor[1] && m_DecalColorInfo.bColor[2])
                {
                    //13
                    if (m_CurColorID[0] == m_CurColorID[2] && m_ColorBrightness[0] == m_ColorBrightness[2])
                    {
                        setUpSliderValue(m_ColorBrightness[0]);
                        setSelectItemPic(m_CurColorID[0]);
                        LastSelectItemID = m_CurColorID[0];
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[0]));
                    }
                    else
                    {
                        bSelect = false;
                        setUpSliderValue(iBrightnessMax / iBrightnessMax);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                    }
                }
                if (m_DecalColorInfo.bColor[0] && m_DecalColorInfo.bColor[1] && !m_DecalColorInfo.bColor[2])
                {
                    //12
                    if (m_CurColorID[0] == m_CurColorID[1] && m_ColorBrightness[0] == m_ColorBrightness[1])
                    {
                        setUpSliderValue(m_ColorBrightness[0]);
                        setSelectItemPic(m_CurColorID[0]);
                        LastSelectItemID = m_CurColorID[0];
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[0]));
                    }
                    else
                    {
                        bSelect = false;
                        setUpSliderValue(iBrightnessMax / iBrightnessMax);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                    }
                }
                if (m_DecalColorInfo.bColor[0] && m_DecalColorInfo.bColor[1] && m_DecalColorInfo.bColor[2])
                {
                    //123
                    if (m_CurColorID[0] == m_CurColorID[1] && m_CurColorID[0] == m_CurColorID[2] && m_ColorBrightness[0] == m_ColorBrightness[1] && m_ColorBrightness[0] == m_ColorBrightness[2])
                    {
                        setUpSliderValue(m_ColorBrightness[0]);
                        setSelectItemPic(m_CurColorID[0]);
                        LastSelectItemID = m_CurColorID[0];
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[0]));
                    }
                    else
                    {
                        bSelect = false;
                        setUpSliderValue(iBrightnessMax / iBrightnessMax);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                    }
                }
            }
            else if (eChangeArea == ChangeArea.Area1)
            {
                setUpSliderValue(m_ColorBrightness[0]);
                setSelectItemPic(m_CurColorID[0]);
                LastSelectItemID = m_CurColorID[0];
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[0]));
            }
            else if (eChangeArea == ChangeArea.Area2)
            {
                setUpSliderValue(m_ColorBrightness[1]);
                setSelectItemPic(m_CurColorID[1]);
                LastSelectItemID = m_CurColorID[1];
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[1]));
            }
            else if (eChangeArea == ChangeArea.Area3)
            {
                setUpSliderValue(m_ColorBrightness[2]);
                setSelectItemPic(m_CurColorID[2]);
                LastSelectItemID = m_CurColorID[2];
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurColorID[2]));
            }
        }
        else if (eChangeCothesState == ChangeCothesState.ChangeTexture)
        {
            // Same selection logic as the color branch, but using decal flags, texture IDs and
            // transparencies.
            if (eChangeArea == ChangeArea.All)
            {
                if (m_DecalColorInfo.bDecal[0] && !m_DecalColorInfo.bDecal[1] && !m_DecalColorInfo.bDecal[2])
                {
                    //1
                    setUpSliderValue(m_TexAlpha[0]);
                    setSelectItemPic(m_CurTextureID[0]);
                    LastSelectItemID = m_CurTextureID[0];
                    GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[0]));
                }
                if (!m_DecalColorInfo.bDecal[0] && m_DecalColorInfo.bDecal[1] && !m_DecalColorInfo.bDecal[2])
                {
                    //2
                    setUpSliderValue(m_TexAlpha[1]);
                    setSelectItemPic(m_CurTextureID[1]);
                    LastSelectItemID = m_CurTextureID[1];
                    GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[1]));
                }
                if (!m_DecalColorInfo.bDecal[0] && !m_DecalColorInfo.bDecal[1] && m_DecalColorInfo.bDecal[2])
                {
                    //3
                    setUpSliderValue(m_TexAlpha[2]);
                    setSelectItemPic(m_CurTextureID[2]);
                    LastSelectItemID = m_CurTextureID[2];
                    GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[2]));
                }
                if (!m_DecalColorInfo.bDecal[0] && m_DecalColorInfo.bDecal[1] && m_DecalColorInfo.bDecal[2])
                {
                    //23
                    if (m_CurTextureID[1] == m_CurTextureID[2] && m_TexAlpha[1] == m_TexAlpha[2])
                    {
                        setUpSliderValue(m_TexAlpha[1]);
                        setSelectItemPic(m_CurTextureID[1]);
                        LastSelectItemID = m_CurTextureID[1];
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[1]));
                    }
                    else
                    {
                        bSelect = false;
                        // Integer division again: iPicAplhaMax / iPicAplhaMax is 1 whenever the
                        // maximum is nonzero.
                        setUpSliderValue(iPicAplhaMax / iPicAplhaMax);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                    }
                }
                if (m_DecalColorInfo.bDecal[0] && !m_DecalColorInfo.bDecal[1] && m_DecalColorInfo.bDecal[2])
                {
                    //13
                    if (m_CurTextureID[0] == m_CurTextureID[2] && m_TexAlpha[0] == m_TexAlpha[2])
                    {
                        setUpSliderValue(m_TexAlpha[0]);
                        setSelectItemPic(m_CurTextureID[0]);
                        LastSelectItemID = m_CurTextureID[0];
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[0]));
                    }
                    else
                    {
                        bSelect = false;
                        setUpSliderValue(iPicAplhaMax / iPicAplhaMax);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                    }
                }
                if (m_DecalColorInfo.bDecal[0] && m_DecalColorInfo.bDecal[1] && !m_DecalColorInfo.bDecal[2])
                {
                    //12
                    if (m_CurTextureID[0] == m_CurTextureID[1] && m_TexAlpha[0] == m_TexAlpha[1])
                    {
                        setUpSliderValue(m_TexAlpha[1]);
                        setSelectItemPic(m_CurTextureID[1]);
                        LastSelectItemID = m_CurTextureID[1];
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[1]));
                    }
                    else
                    {
                        bSelect = false;
                        setUpSliderValue(iPicAplhaMax / iPicAplhaMax);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                    }
                }
                if (m_DecalColorInfo.bDecal[0] && m_DecalColorInfo.bDecal[1] && m_DecalColorInfo.bDecal[2])
                {
                    //123
                    if (m_CurTextureID[0] == m_CurTextureID[1] && m_CurTextureID[0] == m_CurTextureID[2]
                        && m_TexAlpha[0] == m_TexAlpha[1] && m_TexAlpha[0] == m_TexAlpha[2])
                    {
                        setUpSliderValue(m_TexAlpha[0]);
                        setSelectItemPic(m_CurTextureID[0]);
                        LastSelectItemID = m_CurTextureID[0];
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[0]));
                    }
                    else
                    {
                        bSelect = false;
                        setUpSliderValue(iPicAplhaMax / iPicAplhaMax);
                        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.hideSelectPic();
                    }
                }
            }
            else if (eChangeArea == ChangeArea.Area1)
            {
                setUpSliderValue(m_TexAlpha[0]);
                setSelectItemPic(m_CurTextureID[0]);
                LastSelectItemID = m_CurTextureID[0];
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[0]));
            }
            else if (eChangeArea == ChangeArea.Area2)
            {
                setUpSliderValue(m_TexAlpha[1]);
                setSelectItemPic(m_CurTextureID[1]);
                LastSelectItemID = m_CurTextureID[1];
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[1]));
            }
            else if (eChangeArea == ChangeArea.Area3)
            {
                setUpSliderValue(m_TexAlpha[2]);
                setSelectItemPic(m_CurTextureID[2]);
                LastSelectItemID = m_CurTextureID[2];
                GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.MoveGrid(getMoveIdxValue(m_CurTextureID[2]));
            }

        }

    }
    public void setSelectItemPic(int ItemID)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.SetSelectPic(ItemID);
    }
    /// <summary>
    /// Turns a catalog ID into the grid page to scroll to. Pattern IDs first lose the 1000 offset;
    /// IDs up to 8 go to page 4, odd IDs to id-1 and even IDs to id-2. Examples: 5 gives 4, 13
    /// gives 12, 14 gives 12, pattern 1013 gives 12. The -1 used for no selection gives 4 in both
    /// modes.
    /// </summary>
    public int getMoveIdxValue(int id)
    {
        if (eChangeCothesState == ChangeCothesState.ChangeTexture)
        {
            id = id - 1000;
        }
        if (id <= 8)
        {
            return 4;
        }
        if (id % 2 == 1)
        {
            return id - 1;
        }
        else
        {
            return id - 2;
        }
    }
    
    //当改变区域次数时,会将当前防具的diy恢复到原来
    //用标记方法引发diy更新,变量抛出  call函数
    //接受线上消息后,处理函数ResetByArea_Deal

    bool m_bResetDIYArea = false;
    /// <summary>
    /// The flag is raised before ChangeAwartar, so ResetByArea_Deal sees it when it runs. Clearing
    /// bSelect stops slider changes from reaching the preview until a new pick, and clearing the
    /// overall brightness flag makes ResetByArea_Deal restore the untouched areas to their
    /// defaults.
    /// </summary>
    public void ResetByArea_Call()
    {
        bResetDIYArea = true;
        Mall.Instance.ChangeAwartar(m_SourceBaseAvatar, true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setChangeAplhaBrightnessObjVisble(false);
        bSelect = false;
        m_bChangeAllColorBrightness = false;
    }
    /// <summary>
    /// Acts only when the call concerns the selected item and a reset has been requested. Areas
    /// with a flagged pattern or color get the stored values again; the flag is cleared before the
    /// remaining step. Example: only m_bTexChange[0] set means area 0 gets its decal back and areas
    /// 1 and 2 get item defaults through setAvatarEquipDIY.
    /// </summary>
    public void ResetByArea_Deal(DancePlayer dp, int diyAvatarID)
    {
        if (Mall.Instance.SelectedMallItem == null)
        {
            return;
        }
        if (Mall.Instance.SelectedMallItem.ItemId != diyAvatarID)
        {
            return;
        }
        if (!bResetDIYArea)
        {
            return;
        }
        if (m_bTexChange[0])
        {
            Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1.0f);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 0, m_ChangeDecalName[0], v);
        }

        if (m_bTexChange[1])
        {
            Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1.0f);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 1, m_ChangeDecalName[1], v);
        }

        if (m_bTexChange[2])
        {
            Vector4 v = new Vector4(m_TexAlpha[0], m_TexAlpha[1], m_TexAlpha[2], 1.0f);
            dp.SetEquipDecal(Mall.Instance.SelectedMallItem.ItemId, 2, m_ChangeDecalName[2], v);
        }

        if (m_bColorChange[0])
        {
            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 0, m_ChangeColor[0]);
        }

        if (m_bColorChange[1])
        {
            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 1, m_ChangeColor[1]);
        }

        if (m_bColorChange[2])
        {
            dp.SetEquipColor(Mall.Instance.SelectedMallItem.ItemId, 2, m_ChangeColor[2]);
        }
        bResetDIYArea = false;

        // With the overall brightness flag set, only the stored brightness is applied and no area
        // is restored to defaults; after ResetByArea_Call this flag is false, so the else branch
        // runs.
        if (m_bChangeAllColorBrightness)
        {
            dp.SetEquipColorBrightness(Mall.Instance.SelectedMallItem.ItemId, CurAllBrightnessSlierValue);
        }
        else
        {
            if (!m_bTexChange[0] && !m_bColorChange[0])
            {
                setAvatarEquipDIY(dp, diyAvatarID, 0);
            }
            if (!m_bTexChange[1] && !m_bColorChange[1])
            {
                setAvatarEquipDIY(dp, diyAvatarID, 1);
            }
            if (!m_bTexChange[2] && !m_bColorChange[2])
            {
                setAvatarEquipDIY(dp, diyAvatarID, 2);
            }
        }
    }
    //登出时调用

    public void ClearClientDIYSaveDataLst()
    {
        // Empties only the saved per-item list; the current editing state and the source avatar
        // stay as they are.
        m_SaveDataMsglst.Clear();
    }

    /// <summary>
    /// This and the following helpers only forward to the DIY UI; OnSliderChange uses the upper
    /// text and setEquipAllColorBrightness the lower one, each paired with a visibility call and a
    /// follow call.
    /// </summary>
    public void SetUpDisplayValueText(string text)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.SetUpDisplayValueText(text);
    }
    public void SetDownDisplayValueText(string text)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.SetDownDisplayValueText(text);
    }
    public void setUpDisPlayTextVisble(bool bShow)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setUpDisPlayTextVisble(bShow);
    }
    public void setDownDisPlayTextVisble(bool bShow)
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.setDownDisPlayTextVisble(bShow);
    }

    public void FollowChunkDown()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.FollowChunkDown();
    }
    public void FollowChunkUp()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DIYCotherUI.FollowChunkUp();
    }
    /// <summary>
    /// Restores an item's configured DIY look on a player. It returns silently if the base avatar
    /// or its DIY config is missing. Color and transparency fields are 0–255 and are divided by
    /// 255, so Area1_R 51 gives 0.2. Area 0, 1 or 2 restores one area; any other value, including
    /// the default 3, restores all three.
    /// </summary>
    public static void setAvatarEquipDIY(DancePlayer p, int AvatarID, int _Area = 3)
    {
        BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(AvatarID);
        if (avatar == null)
        {
            return;
        }
        MallAvatarDiy diy = GlobalScriptInstanceMgr.Instance._DataLoader.GetMallAvatarDiy(avatar.MallAvatarDiyId);
        if (diy == null)
        {
            return;
        }
        float f1 = (float)diy.Area1_R / 255.0f;
        float f2 = (float)diy.Area1_G / 255.0f;
        float f3 = (float)diy.Area1_B / 255.0f;
        float AlphaColor_ = (float)diy.ColorAlpha1 / 255.0f;
        Color c = new Color(f1, f2, f3, AlphaColor_);//颜色可变区域1

        float f4 = (float)diy.Area2_R / 255.0f;
        float f5 = (float)diy.Area2_G / 255.0f;
        float f6 = (float)diy.Area2_B / 255.0f;
        float AlphaColor2_ = (float)diy.ColorAlpha2 / 255.0f;
        Color c1 = new Color(f4, f5, f6, AlphaColor2_);//颜色可变区域2

        float f7 = (float)diy.Area3_R / 255.0f;
        float f8 = (float)diy.Area3_G / 255.0f;
        float f9 = (float)diy.Area3_B / 255.0f;
        float AlphaColor3_ = (float)diy.ColorAlpha3 / 255.0f;
        Color c2 = new Color(f7, f8, f9, AlphaColor3_);//颜色可变区域3
       
        string strDecalName = diy.Area1TexName;//贴图可变的区域1
        string srtDecalName1 = diy.Area2TexName;//贴图可变的区域2
        string srtDecalName2 = diy.Area3TexName;//贴图可变的区域3

        float alpha = (float)diy.AlphaBrightness1 / 255.0f;
        float alpha2 = (float)diy.AlphaBrightness2 / 255.0f;
        float alpha3 = (float)diy.AlphaBrightness3 / 255.0f;
        // The same three-component transparency vector is passed with each area's decal, whichever
        // area is being restored.
        Vector4 v_decal_color = new Vector4(alpha, alpha2, alpha3, 1.0f);//对区域1，2，3贴图的透明度

        // Brightness is used as stored, without the 255 scaling, and is applied after the switch
        // for every value of _Area.
        float fColorBrightness = (float)diy.ColorBrightness;
        switch (_Area)
        {
            case 0:
                p.SetEquipColor(AvatarID, 0, c); //area1
                p.SetEquipDecal(AvatarID, 0, strDecalName, v_decal_color);
                break;
            case 1:
                p.SetEquipColor(AvatarID, 1, c1); //area2
                p.SetEquipDecal(AvatarID, 1, srtDecalName1, v_decal_color);
                break;
            case 2:
                p.SetEquipColor(AvatarID, 2, c2); //area3
                p.SetEquipDecal(AvatarID, 2, srtDecalName2, v_decal_color);
                break;
            default:
                p.SetEquipColor(AvatarID, 0, c); //area1
                p.SetEquipColor(AvatarID, 1, c1); //area2
                p.SetEquipColor(AvatarID, 2, c2); //area3

                p.SetEquipDecal(AvatarID, 0, strDecalName, v_decal_color);
                p.SetEquipDecal(AvatarID, 1, srtDecalName1, v_decal_color);
                p.SetEquipDecal(AvatarID, 2, srtDecalName2, v_decal_color);

                break;
        }
        p.SetEquipColorBrightness(AvatarID, fColorBrightness);
    }
    
}
