/*
 * Runs the clothing DIY screen. OnInitMainUI finds the NGUI widgets by hierarchy path and reads
 * the selected mall item's brightness. InitData then builds a pattern grid and a color grid from
 * DIYLogic.Instance.m_AvatarDIYDataList. It uses DIYLogic's change state to pick the visible panel
 * and button highlight, and it hides buttons for parts whose color or decal flags are all off.
 * Update polls DIYLogic every frame, and the public setters switch highlights, panels, slider
 * values and the selection marker. The spawned grid items live in m_lstDiyObj, which SetSelectPic
 * searches and OnDestroyUI destroys after releasing the pattern icon assets and resetting
 * DIYLogic.
 */
using UnityEngine;
using System.Collections.Generic;

using System;
using GUIDefines;

// DIY衣服主界面 输入逻辑
public class GUIDIYCothes : GUIBase 
{
    /// <summary>
    /// One entry per pattern grid item built by InitPicGrid, which fills only TexName. DestroyTex
    /// empties the list.
    /// </summary>
    private class TexData
    {
        public Texture2D Tex;
        public string TexName;
    }
    
    // 选中转圈圈转
    private GameObject m_SelectBackPic;
    
    // 按钮区域
	private GameObject m_BtnArea1;
    private GameObject m_BtnArea2;
	private GameObject m_BtnArea3;
    
    // 设计 颜色 按钮
	private GameObject m_BtnDesign;
    private GameObject m_BtnColor;

    // 设计 颜色 按钮 背景
    private UISprite m_DesignBackground;
    private UISprite m_ColorBackground;

    // 大部位区域按钮背景
    private UISprite m_BtnAllAreaBackGround;
    // 三个部位区域按钮背景
    private UISprite m_BtnArea1BackGround;
    private UISprite m_BtnArea2BackGround;
    private UISprite m_BtnArea3BackGround;
    
    // 滑动条 文字精灵
    private UISprite m_SliceBarFont;

    // 贴图列表脚本
    private UICenterOnChild m_PicUICenterChild;
    private UICenterOnChild m_ColorUICenterChild;

    // 列表项预设
    private GameObject m_DiyColorItem;
    private GameObject m_DiyPicItem;

    // 贴图列表父物件
    private GameObject m_DIyPicItemParent;
    private GameObject m_DIyColorItemParent;
    
    // 滑动条Obj
    private GameObject m_ChangeAplhaBrightnessObj;
    // 滑动条 UISlider 脚本
    private UISlider m_SliderUp;
    private UISlider m_SliderDown;
    // 表示当前套装UP 亮度值（请求套装返回值）
    private float m_CurLiangDuValue = -1.0f;

    // 滑动条 数值显示窗口
    private UILabel m_UpDisplayValue;
    private UILabel m_DownDisplayValue;
    private GameObject m_UpDisPlayBack;
    private GameObject m_DownDisPlayBack;

    // 下面的界面（颜色 贴图）
    private GameObject m_UIPicPannel;
    private GameObject m_UIColorPannel;

    // DIY数据
    List<TexData> m_DiyTexture = new List<TexData>();

    // DIY门板内装饰物体（贴图&颜色）列表数据
    private List<GameObject> m_lstDiyObj = new List<GameObject>();

    // 初始化
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // MoveGrid reads this flag. In color mode it swallows the first call after opening, so the
        // list does not scroll when the screen first appears.
        DIYLogic.Instance.m_bFirst = true;

        // 按钮对像
        m_BtnArea1 = GameObject.Find (m_strUIRoot + "/Main/Middle/Buttons/Button1");
        m_BtnArea2 = GameObject.Find (m_strUIRoot + "/Main/Middle/Buttons/Button2");
        m_BtnArea3 = GameObject.Find (m_strUIRoot + "/Main/Middle/Buttons/Button3");
        m_BtnDesign = GameObject.Find (m_strUIRoot + "/Main/Middle/Top/PicButton");
        m_BtnColor = GameObject.Find (m_strUIRoot + "/Main/Middle/Top/ColorButton");

        // 亮度 透明度 滑条
        m_ChangeAplhaBrightnessObj = GameObject.Find(m_strUIRoot + "/Main/Middle/SliceBar_0");

        // 按钮显示背景 资源
        m_DesignBackground = NGUITools.FindChildComponent<UISprite>(m_UIObject,m_strUIRoot + "/Main/Middle/Top/PicButton/Background");
        m_ColorBackground = NGUITools.FindChildComponent<UISprite>(m_UIObject,m_strUIRoot + "/Main/Middle/Top/ColorButton/Background");

        // 三个部位区域的按钮背景
        m_BtnAllAreaBackGround = NGUITools.FindChildComponent<UISprite>(m_UIObject,m_strUIRoot + "/Main/Middle/Buttons/Button0/Background");
        m_BtnArea1BackGround = NGUITools.FindChildComponent<UISprite>(m_UIObject,m_strUIRoot + "/Main/Middle/Buttons/Button1/Background");
        m_BtnArea2BackGround = NGUITools.FindChildComponent<UISprite>(m_UIObject,m_strUIRoot + "/Main/Middle/Buttons/Button2/Background");
        m_BtnArea3BackGround = NGUITools.FindChildComponent<UISprite>(m_UIObject,m_strUIRoot + "/Main/Middle/Buttons/Button3/Background");
        
        // 滑动条 文字背景精灵
        m_SliceBarFont = NGUITools.FindChildComponent<UISprite>(m_UIObject,m_strUIRoot + "/Main/Middle/SliceBar_0/Font");
        
        // 列表项预设
        m_DiyPicItem = GameObject.Find(m_strUIRoot + "/Main/AwardPanel_Pic/Part0");
        m_DiyColorItem = GameObject.Find(m_strUIRoot + "/Main/AwardPanel_Color/Part0");
        // 列表界面
        m_UIPicPannel = GameObject.Find(m_strUIRoot + "/Main/AwardPanel_Pic");
        m_UIColorPannel = GameObject.Find(m_strUIRoot + "/Main/AwardPanel_Color");
        // 列表父体
        m_DIyPicItemParent = GameObject.Find(m_strUIRoot + "/Main/AwardPanel_Pic/Grid");
        m_DIyColorItemParent = GameObject.Find(m_strUIRoot + "/Main/AwardPanel_Color/Grid");

        m_SelectBackPic = GameObject.Find(m_strUIRoot + "/Main/SelectBackPic");

        // 求GUIDIYCothes UI界面 几个功能对象
        m_UpDisplayValue = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/Middle/SliceBar_0/Percent/Label");
        m_DownDisplayValue = NGUITools.FindChildComponent<UILabel>(m_UIObject, m_strUIRoot + "/Main/Middle/SliceBar_1/Percent/Label");
        m_UpDisPlayBack = GameObject.Find(m_strUIRoot + "/Main/Middle/SliceBar_0/Percent/NumBack");
        m_DownDisPlayBack = GameObject.Find(m_strUIRoot + "/Main/Middle/SliceBar_1/Percent/NumBack");

        // 初始化状态
        if (null != m_UpDisPlayBack)
        {
            m_UpDisPlayBack.SetActive(false);
        }
        if (null != m_DownDisPlayBack)
        {
            m_DownDisPlayBack.SetActive(false);
        }
        if (null != m_UpDisplayValue)
        {
             m_UpDisplayValue.gameObject.SetActive (false);
        }
        if (null != m_DownDisplayValue)
        {
             m_DownDisplayValue.gameObject.SetActive (false);
        }

        // 滑动条
        if (null != m_ChangeAplhaBrightnessObj)
        {
            // Both slider lookups run only when SliceBar_0 was found, even though the down slider
            // lives under SliceBar_1.
            m_SliderUp = NGUITools.FindChildComponent<UISlider>(m_UIObject,m_strUIRoot + "/Main/Middle/SliceBar_0/Slider");
        }

        if (null != m_ChangeAplhaBrightnessObj)
        {
            m_SliderDown = NGUITools.FindChildComponent<UISlider>(m_UIObject,m_strUIRoot + "/Main/Middle/SliceBar_1/Slider");
        }

        // UICenterOnChild 脚本对象
        if (null != m_DIyPicItemParent)
        {
            m_PicUICenterChild = m_DIyPicItemParent.GetComponent<UICenterOnChild>();
        }
        if (null != m_DIyColorItemParent)
        {
            m_ColorUICenterChild = m_DIyColorItemParent.GetComponent<UICenterOnChild>();
        }

        // Without a selected mall item, m_CurLiangDuValue keeps its -1 sentinel. InitSliderValue
        // and setChangeAplhaBrightnessObjVisble read -1 as "no suit value" and fall back to the
        // default brightness.
        if (null != Mall.Instance.SelectedMallItem)
        {
            // 表示当前套装UP 亮度值
            m_CurLiangDuValue = Mall.Instance.ShopPlayer.GetEquipColorBrightness(Mall.Instance.SelectedMallItem.ItemId);
        }
        
        // InitData already resets the sliders through setChangeAplhaBrightnessObjVisble(false), so
        // InitSliderValue here writes the same values again.
        InitData();
        InitSliderValue();
    }

    public override void OnDestroyUI()
    {
        // Icon assets are released by pattern name before the grid items that displayed them are
        // destroyed.
        DestroyTex();

        // 清除Grid 数据
        ClearGrid();

        // The flag is set after Reset, so it is true for the next opening whatever Reset does to
        // it.
        DIYLogic.Instance.Reset();

        // 第一次点击设置第一个格子为焦点
        DIYLogic.Instance.m_bFirst = true;
    }

    public override void OnFocus(object obj)
    {
    }

    /// <summary>
    /// Both slider changes are polled through DIYLogic every frame while the screen is open.
    /// </summary>
    public override void Update()
    {
        // 上部 上滑条值改变
        DIYLogic.Instance.UpdateUp();

        // 下部 下滑条值改变
        DIYLogic.Instance.UpdateDown();
    }

    /// <summary>
    /// Builds both grids first, because the template items are cloned from and must still exist. It
    /// then hides the templates so only the clones show. Finally it applies mode, button
    /// visibility, highlights and slider state.
    /// </summary>
    private void InitData()
    {
        // ------------------ 两个界面下面滑动列表----------------------
        InitPicGrid();
        InitColorGrid();

        // 预设显示为False
        if (null != m_DiyPicItem)
        {
        	m_DiyPicItem.SetActive(false);
        }
        if (null != m_DiyColorItem)
        {
        	m_DiyColorItem.SetActive(false);        	
        }
        
        // ---------------------- 以前的做法 - 现在新做法需求 -----------------
        if (DIYLogic.ChangeCothesState.ChangeColor == DIYLogic.Instance.eChangeCothesState)
        {
             // Color mode opens the color panel with the color button highlighted. Texture mode,
             // and any other state, opens the pattern panel instead.
             setColorBtnSelectPic();
             LoadDiyColorItemData();
        }
        else if (DIYLogic.ChangeCothesState.ChangeTexture == DIYLogic.Instance.eChangeCothesState)
        {
             setDesignBtnSelectPic();
             LoadDiyPicItemData();
        }
        else
        {
            // 没选择的话，默认进来时让设计按钮点击传回参数 DecalData.DECAL_MODE.TEXTURE 0
            setDesignBtnSelectPic();
            LoadDiyPicItemData();
        }
        // --------------------------------------------
        
        // 没有可用部位的话，隐藏对应按钮
        if (!DIYLogic.Instance.m_DecalColorInfo.bColor[0] 
            && !DIYLogic.Instance.m_DecalColorInfo.bColor[1] 
            && !DIYLogic.Instance.m_DecalColorInfo.bColor[2]
            )
        {
            // The color button is hidden only when all three parts have bColor false. If any one
            // part is true, it stays visible.
            SetBtnColorVisable(false);
        }
        if (!DIYLogic.Instance.m_DecalColorInfo.bDecal[0]
            && !DIYLogic.Instance.m_DecalColorInfo.bDecal[1]
            && !DIYLogic.Instance.m_DecalColorInfo.bDecal[2]
            )
        {
            SetBtnDesignVisble(false);
        }

        // 设置区域 按钮是否可见
        SetBtnAreaVisble();

        // 区域按钮选中 所有部位区域
        setAllAreaBtnSelectPic(); 
        
        // 设置滑动条 没有透明度的描边
        setSliceBarText();

        // 亮度滑条 只在以前旧的套装导入进来是False
        setChangeAplhaBrightnessObjVisble(false);

        // The selection marker stays hidden until SetSelectPic places it on an item.
        if (null != m_SelectBackPic)
        {
        	m_SelectBackPic.SetActive(false);
        }
    }

    /// <summary>
    /// Builds one pattern item for each list entry with an ID from 1001 to 1500. Null entries, IDs
    /// of 1000 or less, and IDs above 1500 are skipped. Each clone is named "item" plus the ID
    /// padded to four digits, for example ID 1200 gives "item1200". SetSelectPic rebuilds that same
    /// name to find the item. A missing list or template means nothing is built.
    /// </summary>
    private void InitPicGrid()
    {
         // 只加载 皮肤数据
        if (null == m_DiyPicItem || null == DIYLogic.Instance.m_AvatarDIYDataList)
        {
            return;
        }
        for (int idx = 0; idx < DIYLogic.Instance.m_AvatarDIYDataList.Count; idx++)
        {
            if (null == DIYLogic.Instance.m_AvatarDIYDataList[idx])
            {
                continue;
            }

            // 点子阵数据 皮肤数据 现在是处理皮肤数据
            if (DIYLogic.Instance.m_AvatarDIYDataList[idx].ID <= 1000)
            {
                 continue;
            }
            else // 控制一下区别
            {
                 if ((DIYLogic.Instance.m_AvatarDIYDataList[idx].ID) > 1500 )
                 {
                 	continue;
                 }
            }

            GameObject diyObj = null;
            diyObj = Instantiate(m_DiyPicItem) as GameObject;
            // This and the later returns end the whole loop, not just the current entry. Clones
            // already added to m_lstDiyObj stay there and are destroyed later by ClearGrid.
            if (null == diyObj)
            {
                return;     
            }
            diyObj.SetActive(true);
            
            // 设置列表项父物件
            diyObj.transform.parent = m_DIyPicItemParent.transform;
            
            // 局部位置与预设一致
            diyObj.transform.localPosition = m_DiyPicItem.transform.localPosition;
            // Assigning transform.parent keeps the world transform, so local position and scale
            // are copied from the template afterwards. The UIGrid then lays the items out.
            diyObj.transform.localScale = m_DiyPicItem.transform.localScale;
          
            // 设置物体名称
            diyObj.name = "item" + (DIYLogic.Instance.m_AvatarDIYDataList[idx].ID).ToString().PadLeft(4, '0');
          
            // 添加到列表物体
            if (null != m_lstDiyObj)
            {
                 m_lstDiyObj.Add(diyObj);    
            }
            
            // 贴图
            TexData item = new TexData();

            // 设置贴图
            GameObject icon = NGUITools.FindChild(diyObj, "Tex");
            // If the Tex child or its UITexture is missing, the loop stops. The current clone is
            // already in m_lstDiyObj but gets no TexData entry.
            if (null == icon)
            {
                 return;
            }
            
            UITexture t = icon.GetComponent<UITexture>();
            if (null == t)
            {
                 return;
            }
            
            // 加载贴换名称
            HeadIconLoader.Instance.LoadIcon(DIYLogic.Instance.m_AvatarDIYDataList[idx].PatternName, t);
          
            // Pattern items hide both background sprites. Color items instead use Back as their
            // colored swatch.
            GameObject tex = NGUITools.FindChild(diyObj, "Back");
            GameObject texstatic = NGUITools.FindChild(diyObj, "StaticBack");
            if (null != tex)
            {
                tex.SetActive(false);
            }
            if (null != texstatic)
            {
                texstatic.SetActive(false);
            }

            // The clone's DIYUIEvent receives the pattern name and ID of its entry.
            DIYUIEvent UIEvent = diyObj.GetComponent<DIYUIEvent>();
            if (null != UIEvent)
            {
                UIEvent.TexName = DIYLogic.Instance.m_AvatarDIYDataList[idx].PatternName;
                UIEvent.TextureID = DIYLogic.Instance.m_AvatarDIYDataList[idx].ID;
            }
          
            // 设置贴换名称
            item.TexName = DIYLogic.Instance.m_AvatarDIYDataList[idx].PatternName;
            
            
            // 添加到皮肤列表
            if (null != m_DiyTexture)
            {
                // SortGrid runs once per built item. It only raises the reposition flags, so
                // repeating it sets the same flags again.
                m_DiyTexture.Add(item);
            }

            // 重新排序
            SortGrid();
        }
    }
    
    // 颜色数据格子界面
    private void InitColorGrid()
    {
        // Builds one color item per entry with an ID of 500 or less. IDs from 501 to 1000 are
        // skipped. The first ID above 1000 ends the loop with break, so any color entry placed
        // after it is never shown. For example, with IDs [3, 600, 1001, 12], only 3 produces an
        // item.
        if (null == m_DiyColorItem)
        {
            return;
        }
    
        for (int idx = 0; idx < DIYLogic.Instance.m_AvatarDIYDataList.Count; idx++)
        {
            // 只处理图片纹理格子界面
            if (DIYLogic.Instance.m_AvatarDIYDataList[idx].ID > 1000)
            {
                // 后面预留给皮肤数据的ID（点子阵模型数据ID 从1001开始）
                break;
            }
            if (DIYLogic.Instance.m_AvatarDIYDataList[idx].ID > 500)
            {
                continue;
            }
            
            GameObject diyObj = null;
            
            // Failed clones and missing Back sprites return early, stopping the loop the same way
            // as in InitPicGrid.
            diyObj = Instantiate(m_DiyColorItem) as GameObject;
            if (null == diyObj)
            {
                return;     
            }
            diyObj.SetActive(true);
            
            // 设置列表项父物件
            diyObj.transform.parent = m_DIyColorItemParent.transform;
            
            // 设置局部位置 12.17 时二格子界面是分开用的，切换时用的显示隐藏方式，现在要布置格子可以滑动列表
            diyObj.transform.localPosition = m_DiyColorItem.transform.localPosition;
            diyObj.transform.localScale = m_DiyColorItem.transform.localScale;
            
            // 设置物体名称
            diyObj.name = "item" + (DIYLogic.Instance.m_AvatarDIYDataList[idx].ID).ToString().PadLeft(4, '0');
            
            // 添加到列表物体
            m_lstDiyObj.Add(diyObj);  
            
            // 颜色条显示
            GameObject objColor = NGUITools.FindChild(diyObj, "Back");
            if (null == objColor)
            {
                return;
            }
            
            UISprite ColorSprite = objColor.GetComponent<UISprite>();
            if (null == ColorSprite)
            {
                return;
            }
            
            GameObject objTex = NGUITools.FindChild(diyObj, "Tex");
            // The Tex child is hidden so only the tinted Back sprite shows.
            objTex.SetActive(false);
              
            // Each channel is divided by 255 to turn a 0–255 value into Unity's 0–1 range, with
            // full alpha. For example, R 255, G 128, B 0 becomes (1, about 0.502, 0, 1).
            ColorSprite.color = new Color(DIYLogic.Instance.m_AvatarDIYDataList[idx].RMeasure / 255.0f, DIYLogic.Instance.m_AvatarDIYDataList[idx].GMeasure / 255.0f, DIYLogic.Instance.m_AvatarDIYDataList[idx].BMeasure / 255.0f, 1);
            
            DIYUIEvent UIEvent = diyObj.GetComponent<DIYUIEvent>();
            if (null != UIEvent)
            {
                // The DIYUIEvent gets the normalized channels read back from the sprite color,
                // along with the entry ID.
                UIEvent.r = ColorSprite.color.r;
                UIEvent.g = ColorSprite.color.g;
                UIEvent.b = ColorSprite.color.b;
                UIEvent.a = ColorSprite.color.a;
                UIEvent.ColorID = DIYLogic.Instance.m_AvatarDIYDataList[idx].ID;
            }
        }  
        
        // 重新排序
        SortGrid();
    }
    
    // 加载颜色数据
    public void LoadDiyColorItemData()
    {
         // Panels switch only when both were found, so one panel is always hidden while the other
         // is shown.
         if (null != m_UIColorPannel && null != m_UIPicPannel)
         {
             m_UIPicPannel.SetActive(false);
             m_UIColorPannel.SetActive(true);
         }
    }
    // 加载贴图数据
    public void LoadDiyPicItemData()
    {
        // Mirror of LoadDiyColorItemData: the color panel is hidden and the pattern panel shown.
        if (null != m_UIColorPannel && null != m_UIPicPannel)
        {
            m_UIColorPannel.SetActive(false);
            m_UIPicPannel.SetActive(true);
        }
    }
    // --------------------------------------------


    // ---------------two functions about button when changing the picture
    public void setDesignBtnSelectPic()
    {
         // The two top buttons are always set together, so only the design button carries its "_1"
         // sprite here. setColorBtnSelectPic swaps the pair.
         if (null != m_DesignBackground)
         {
         	m_DesignBackground.spriteName = "BtnPic_1";
         }
        if (null != m_ColorBackground)
        {
			m_ColorBackground.spriteName = "BtnColor";
        }
    }
    public void setColorBtnSelectPic()
    {
        if (null != m_ColorBackground)
        {
        	m_ColorBackground.spriteName = "BtnColor_1";
        }
		if (null != m_DesignBackground)
        {
        	m_DesignBackground.spriteName = "BtnPic";    
        }
    }
    // 设置三个部位 的btn 在什么时候 哪部分身体部位被点击了！字符说明 0盔甲 1挂件 2腰带 
    public void setAllAreaBtnSelectPic()
    {
        // The four area button backgrounds behave like radio buttons. Each set*SelectPic method
        // gives one of them "BtnBackPressed" and the other three "BtnBackNormal". This one presses
        // the all-parts button.
        if (null != m_BtnAllAreaBackGround)
        {
        	m_BtnAllAreaBackGround.spriteName = "BtnBackPressed";
        }
        if (null != m_BtnArea1BackGround)
        {
            m_BtnArea1BackGround.spriteName = "BtnBackNormal";
        }
        if (null != m_BtnArea2BackGround)
        {
             m_BtnArea2BackGround.spriteName = "BtnBackNormal";   
        }
        if (null != m_BtnArea3BackGround)
        {
            m_BtnArea3BackGround.spriteName = "BtnBackNormal";
        }
    }
    /// <summary>
    /// Presses the part 1 background and returns the others to normal.
    /// </summary>
    public void setArea1BtnSelectPic()
    {
        if (null != m_BtnAllAreaBackGround)
        {
        	m_BtnAllAreaBackGround.spriteName = "BtnBackNormal";
        }
        if (null != m_BtnArea1BackGround)
        {
        	m_BtnArea1BackGround.spriteName = "BtnBackPressed";
        }
        if (null != m_BtnArea2BackGround)
        {
        	m_BtnArea2BackGround.spriteName = "BtnBackNormal";
        }
        if (null != m_BtnArea3BackGround)
        {
        	m_BtnArea3BackGround.spriteName = "BtnBackNormal";
        }
    }
    /// <summary>
    /// Presses the part 2 background and returns the others to normal.
    /// </summary>
    public void setArea2BtnSelectPic()
    {
        if (null != m_BtnAllAreaBackGround)
        {
        	m_BtnAllAreaBackGround.spriteName = "BtnBackNormal";
        }
        if (null != m_BtnArea1BackGround)
        {
        	m_BtnArea1BackGround.spriteName = "BtnBackNormal";
        }
        if (null != m_BtnArea2BackGround)
        {
        	m_BtnArea2BackGround.spriteName = "BtnBackPressed";
        }
        if (null != m_BtnArea3BackGround)
        {
        	m_BtnArea3BackGround.spriteName = "BtnBackNormal";
        }
    }
    /// <summary>
    /// Presses the part 3 background and returns the others to normal.
    /// </summary>
    public void setArea3BtnSelectPic()
    {
        if (null != m_BtnAllAreaBackGround)
        {
        	m_BtnAllAreaBackGround.spriteName = "BtnBackNormal";
        }
        if (null != m_BtnArea1BackGround)
        {
        	m_BtnArea1BackGround.spriteName = "BtnBackNormal";
        }
        if (null != m_BtnArea2BackGround)
        {
        	m_BtnArea2BackGround.spriteName = "BtnBackNormal";
        }
        if (null != m_BtnArea3BackGround)
        {
        	m_BtnArea3BackGround.spriteName = "BtnBackPressed";
        }
    }
    
    // 设置滑动条文字 -- 透明度没有的说明
    public void setSliceBarText()
    {
        // Color mode uses "Font2" and texture mode uses "Font3". In any other state the label
        // sprite is left unchanged.
        if (DIYLogic.ChangeCothesState.ChangeColor == DIYLogic.Instance.eChangeCothesState && null != m_SliceBarFont)
        {
            m_SliceBarFont.spriteName = "Font2";
        }

        if (DIYLogic.ChangeCothesState.ChangeTexture == DIYLogic.Instance.eChangeCothesState && null != m_SliceBarFont)
        {
            m_SliceBarFont.spriteName = "Font3";
        }
    }

    // 设置第一个亮度滑动条的可见性
    public void setChangeAplhaBrightnessObjVisble(bool bVisble)
    {
         // Passing false resets both sliders through InitSliderValue. Passing true sets only the
         // down slider, using the same suit-or-default rule as InitSliderValue.
         if (false == bVisble)
         {
            InitSliderValue();
         }
        else // 第一个滑动条可见
        {
            // 之前已经点击过部位一的话，已经备份过衣服上使用过的套装周转 值，让下面的亮度滑动条只需要同步到那个值 就可以了
            if (-1.0f != m_CurLiangDuValue)
            {
            // The suit brightness is scaled into slider range. For example, with iAllBrightnessMax
            // 100 and a suit value of 40, the slider goes to 0.4.
            setDownSliderValue(m_CurLiangDuValue / DIYLogic.Instance.iAllBrightnessMax);
            }
            else  // 没有套装值则使用默认值
            {
                // max / 4 / max always gives 0.25, so the default puts the brightness slider at
                // one quarter.
                setDownSliderValue(DIYLogic.Instance.iAllBrightnessMax / 4.0f / DIYLogic.Instance.iAllBrightnessMax);
            }
        }
    }
    
    // 设置三个部位区域的显示控制
    public void SetBtnAreaVisble()
    {
         // Shows each area button only if its part supports the current mode: bColor in color
         // mode, bDecal in texture mode. In any other state the buttons keep their current
         // visibility.
         if (DIYLogic.ChangeCothesState.ChangeColor == DIYLogic.Instance.eChangeCothesState)
         {
             m_BtnArea1.SetActive(DIYLogic.Instance.m_DecalColorInfo.bColor[0]);
             m_BtnArea2.SetActive(DIYLogic.Instance.m_DecalColorInfo.bColor[1]);
             m_BtnArea3.SetActive(DIYLogic.Instance.m_DecalColorInfo.bColor[2]);
         }
         else if (DIYLogic.ChangeCothesState.ChangeTexture == DIYLogic.Instance.eChangeCothesState)
         {
             m_BtnArea1.SetActive(DIYLogic.Instance.m_DecalColorInfo.bDecal[0]);
             m_BtnArea2.SetActive(DIYLogic.Instance.m_DecalColorInfo.bDecal[1]);
             m_BtnArea3.SetActive(DIYLogic.Instance.m_DecalColorInfo.bDecal[2]);
         }
    }
    
    // 设置 设置贴图按钮是否可见
    private void SetBtnDesignVisble(bool bVisble)
    {
        if (null != m_BtnDesign)
        {
        	m_BtnDesign.SetActive(bVisble);
        }
    }

    // 设置 设置颜色按钮是否可见
    private void SetBtnColorVisable(bool bVisble)
    {
        if (null != m_BtnColor)
        {
            m_BtnColor.SetActive(bVisble);
        }
    }
    
    // 释放所有的DIY贴图数据
    private void DestroyTex()
    {
        // Releases the icon asset of every entry with an ID over 1000. This includes IDs above
        // 1500, which InitPicGrid never displayed.
        for (int idx = 0; idx < DIYLogic.Instance.m_AvatarDIYDataList.Count; idx++)
        {
            // skip color data
            if (DIYLogic.Instance.m_AvatarDIYDataList[idx].ID <= 1000)
            {
                 continue;
            }

            // release 
            IconAssetMgr.DeleteAsset(DIYLogic.Instance.m_AvatarDIYDataList[idx].PatternName, true);
        }

        m_DiyTexture.Clear();
    }

    private void ClearGrid()
    {
        // DestroyImmediate removes the items at once rather than at the end of the frame. Entries
        // that are already null are skipped, and the list is emptied.
        if (m_lstDiyObj.Count > 0)
        {
            for (int idx = 0; idx < m_lstDiyObj.Count; idx++)
            {
                if (null != m_lstDiyObj[idx])
                {
                    GameObject.DestroyImmediate(m_lstDiyObj[idx]);
                }
            }
            m_lstDiyObj.Clear();
        }
    }

    // 把Grid的数据排序到父体的子节点下面
    private void SortGrid()
    {
        // Setting repositionNow asks each NGUI UIGrid to lay out its children again on its next
        // update, not at once.
        if (null != m_DIyColorItemParent)
        {
            UIGrid g = m_DIyColorItemParent.GetComponent<UIGrid>();
            if (g != null)
            {
                g.repositionNow = true;
            }
        }
        if (null != m_DIyPicItemParent)
        {
            UIGrid g = m_DIyPicItemParent.GetComponent<UIGrid>();
            if (g != null)
            {
                g.repositionNow = true;
            }
        }
    }

    /// <summary>
    /// In color mode, the first call after opening only clears m_bFirst and does not scroll. Later
    /// calls center item idx. Texture mode always centers the item and never touches the flag.
    /// </summary>
    public void MoveGrid(int idx)
    {
        // 移动格子设置点击焦点
        if (DIYLogic.ChangeCothesState.ChangeColor == DIYLogic.Instance.eChangeCothesState && null != m_ColorUICenterChild)
        {
            if (DIYLogic.Instance.m_bFirst)
            {
                // 保证刚打开界面，不去滚动list
                DIYLogic.Instance.m_bFirst = false;
                return;
            }
            m_ColorUICenterChild.MoveIndex(idx);
        }
        if (DIYLogic.ChangeCothesState.ChangeTexture == DIYLogic.Instance.eChangeCothesState && null != m_PicUICenterChild)
        {
            m_PicUICenterChild.MoveIndex(idx);
        }
    }

    // 设置值 - Up滑动条
    public void setUpSliderValue(float fValue)
    {
         m_SliderUp.sliderValue = fValue;
    }
    // 设置值 - Down滑动条
    public void setDownSliderValue(float fValue)
    {
         m_SliderDown.sliderValue = fValue;
    }
    // 重置UP Down 滑动条
    public void InitSliderValue()
    {
         // 透明度固定为最大值
         setUpSliderValue(DIYLogic.Instance.iPicAplhaMax / DIYLogic.Instance.iPicAplhaMax);
         
         // The up slider was just set to max over max, which is 1. The down slider then takes the
         // suit brightness ratio if one was read, or the 0.25 default.
         if (-1.0f != m_CurLiangDuValue) //存在套装值则为 套装值
         {
             setDownSliderValue(m_CurLiangDuValue / DIYLogic.Instance.iAllBrightnessMax);
         }
         else // 默认值
         {
             setDownSliderValue(DIYLogic.Instance.iAllBrightnessMax / 4.0f / DIYLogic.Instance.iAllBrightnessMax);   
         }
    }

    // 选中转圈圈
    public void SetSelectPic(int SelectID)
    {
        // SelectID is turned into the grid item name, for example 7 becomes "item0007". The loop
        // does not break, so the last matching item gets the marker.
        bool bFind = false;
        string name = "item" + (SelectID).ToString().PadLeft(4, '0');
        for (int idx = 0; idx < m_lstDiyObj.Count; idx++)
        {
            if (0 == name.CompareTo(m_lstDiyObj[idx].name))
            {
                if (null != m_SelectBackPic)
                {
                    // The marker is reparented under the matched item and centered at its local
                    // origin.
                    m_SelectBackPic.transform.parent = m_lstDiyObj[idx].transform;
                    m_SelectBackPic.transform.localPosition = Vector3.zero;
                    
                    // 这样设置 是为了进游戏之后马上进入相应的DIY界面 要转圈
                    m_SelectBackPic.SetActive(false);
                    m_SelectBackPic.SetActive(true);
                    bFind = true;
                }
            }
        }
        // If no item matches, the marker is hidden.
        if (!bFind)
        {
             m_SelectBackPic.SetActive(false);
        }
    }

    // 隐藏选中框
    public void hideSelectPic()
    {
         if (null != m_SelectBackPic)
         {
              m_SelectBackPic.SetActive(false);
         }
    }

    // up 2013-1-21 ---------设置透明度滑动条右侧文本数字值
    public void SetUpDisplayValueText(string text)
    {
        // These two text setters do nothing when their label was not found.
        if (null == m_UpDisplayValue)
        {
            return;
        }
        m_UpDisplayValue.text = text;
    }

    // down 2013-1-21 -------设置亮度滑动条右侧文本数字值
    public void SetDownDisplayValueText(string text)
    {
        if (null == m_DownDisplayValue)
        {
            return;
        }
        m_DownDisplayValue.text = text;
    }

    // up 2013-1-21 设置透明度滑动条右侧文本数字的显示
    public void setUpDisPlayTextVisble(bool bShow)
    {
        // The label and its background are shown or hidden together, and only when both were
        // found.
        if (null == m_UpDisplayValue || null == m_UpDisPlayBack)
        {
            return;
        }
        m_UpDisplayValue.gameObject.SetActive(bShow);
        m_UpDisPlayBack.SetActive(bShow);
    }

    // down 2013-1-21 设置亮度滑动条右侧文本数字的显示
    public void setDownDisPlayTextVisble(bool bShow)
    {
        // Same as the up version, for the brightness label and its background.
        if (null == m_DownDisplayValue || null == m_DownDisPlayBack)
        {
            return;
        }
        m_DownDisplayValue.gameObject.SetActive(bShow);
        m_DownDisPlayBack.SetActive(bShow);
    }

    // down - 同步文本框 实时随滑动条的小圆点滑动跟随滑动（数字框）
    public void FollowChunkDown()
    {
         if (null == m_DownDisplayValue)
         {
             return;
         }

         // 找到 sliceBar_1 滑动条的小圆点 同步 DisplayValue Display_BgPic 的坐标
         GameObject thumb = GameObject.Find(m_strUIRoot + "/Main/Middle/SliceBar_1/Slider/Thumb");
         if (null == thumb)
         {
             return;
         }

         // 原来UI数字框的坐标
         
         Vector3 vv = m_DownDisplayValue.gameObject.transform.position;
         Vector3 vv2 = m_DownDisPlayBack.gameObject.transform.position;

         // 只改变x坐标
         m_DownDisplayValue.gameObject.transform.position = new Vector3(thumb.transform.position.x, vv.y, vv.z);
         m_DownDisPlayBack.gameObject.transform.position = new Vector3(thumb.transform.position.x, vv2.y, vv2.z);
    }

    public void FollowChunkUp()
    {
        if (null == m_UpDisplayValue)
        {
            return;
        }

        // 找到 sliceBar_0 滑动条的小圆点 同步 DisplayValue Display_BgPic 的坐标
        GameObject thumb = GameObject.Find(m_strUIRoot + "/Main/Middle/SliceBar_0/Slider/Thumb");
        if (null == thumb)
        {
            return;
        }

        // 原来UI数字框的坐标

        Vector3 vv = m_UpDisplayValue.gameObject.transform.position;
        Vector3 vv2 = m_UpDisPlayBack.gameObject.transform.position;

        // 只改变x坐标
        m_UpDisplayValue.gameObject.transform.position = new Vector3(thumb.transform.position.x, vv.y, vv.z);
        m_UpDisPlayBack.gameObject.transform.position = new Vector3(thumb.transform.position.x, vv2.y, vv2.z);
    }
}
