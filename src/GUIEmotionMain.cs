/*
 * Attaches an EmotionClick component to each expression icon found under the grid. It then records
 * the dark background's vertical scale as EmotionHeight and fires the selector's init callback.
 */
using UnityEngine;

public class GUIEmotionMain : GUIBase
{
    private GameObject mMainUI;
    private float m_EmotionHeight;
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null != m_UIObject)
        {
            mMainUI = m_UIObject;
            System.Collections.Generic.List<ExpressionTxt> expTxtList = GlobalScriptInstanceMgr.Instance._DataLoader.GetExpressionTxt();
            if (expTxtList != null)
            {
                int nMax = expTxtList.Count;
                for (int i = 0; i < nMax; ++i)
                {
                    if (expTxtList[i] == null) continue;
                    string nId = expTxtList[i].NId.ToString();
                    // The icon's child name is the expression's NId, so only icons named after a
                    // loaded expression get the click component.
                    GameObject iconObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/Panel/UIGrid/" + nId);
                    if (null != iconObj)
                    {
                        iconObj.AddComponent<EmotionClick>();
                    }
                }
            }
        }

        GameObject background = GameObject.Find(m_strUIRoot + "/BKG(Dark)");
        if( background != null )
        {
            // The height is the background's local y scale, not a measured size.
            m_EmotionHeight = background.transform.localScale.y;
        }

        // Fired last, after the icons are wired and the height is known.
        if( EmotionSelector.GetInstance().onInitOK != null )
        {
            EmotionSelector.GetInstance().onInitOK();
        }
    }
    public float EmotionHeight
    {
        get { return m_EmotionHeight; }
    }

    public override void OnDestroyUI()
    {
        //隐藏键盘
        PlayerChat.Instance.DownKeyboardByEmotion();
    }

    public override void OnFocus(object obj)
    {
       
    }

    public void Show(bool bShow)
    {
        if (mMainUI)
        {
            mMainUI.SetActive(bShow);
        }
    }
}
