/*
 * Lazily created singleton that links the emotion panel to chat. OpenUI stores the selection
 * callback and asks the dynamic UI to build the panel. Show toggles the panel and moves the chat
 * keyboard by the panel's height. A click parses the emotion name as an integer id and passes that
 * expression's text to the stored callback.
 */
using UnityEngine;

public class EmotionSelector {

    private static EmotionSelector mInstance = null;
    public guiInitCallBack onInitOK;
    public SelectCallBack onSelect;
	
	public void OpenUI(SelectCallBack cb)
	{
		onSelect = cb;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.EMOTION,GUIBase.EUIShowType.Child);
	}

    public void Show(bool bShow)
    {
        // Does nothing until the emotion UI exists.
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI || GlobalScriptInstanceMgr.Instance._DynamicUI.EmotionUI == null)
        {
            return;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.EmotionUI.Show(bShow);
        if (bShow)
        {
            PlayerChat.Instance.PushUpKeyboardByEmotion(GlobalScriptInstanceMgr.Instance._DynamicUI.EmotionUI.EmotionHeight);
        }
        else
        {
            PlayerChat.Instance.DownKeyboardByEmotion();
        }
        
    }
    public bool isActive()
    {
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI || GlobalScriptInstanceMgr.Instance._DynamicUI.EmotionUI == null
            || GlobalScriptInstanceMgr.Instance._DynamicUI.EmotionUI.GetUIObject() == null)
        {
            return false;
        }
        return GlobalScriptInstanceMgr.Instance._DynamicUI.EmotionUI.GetUIObject().active;
    }

    public static EmotionSelector GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new EmotionSelector();
        }
        return mInstance;
    }

    public void OnEmotionClick(string szEmotionName)
    {
        // The name must be a decimal integer, or int.Parse throws. An id with no ExpressionTxt, or
        // an unset callback, is ignored.
        int iEmotionId = int.Parse(szEmotionName);
        ExpressionTxt vExp = GlobalScriptInstanceMgr.Instance._DataLoader.GetExpressionTxt(iEmotionId);

        if (null != vExp && null != onSelect)
        {
            onSelect(vExp.szExpression);   
        }
    }
    public void OnEmotionCoverClick()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.EMOTION);

    }
	public delegate void guiInitCallBack();
    public delegate void SelectCallBack(string szEmotionDesc);
	
}
