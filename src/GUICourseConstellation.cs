/// <summary>
/// When its asset finishes loading, the view hands itself to ConstellationSwapLogicMain unless the
/// course UI exists and is showing, in which case it passes its UI object to CourseLogic instead.
/// </summary>
public class GUICourseConstellation:GUIBase {

    public GUICourseConstellation()
    {
    }

    public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI == null ||
            !GlobalScriptInstanceMgr.Instance._DynamicUI.CourseUI.IsShow()) {
            ConstellationSwapLogicMain.Instance.ConstellationUiLoadFinish((int)m_AssetID, this);
        }
        else {
            CourseLogic.Instance.SetConsObj(GetUIObject());
        }
    }

    public override void OnDestroyUI()
    {

    }

    public override void OnFocus(object obj)
    {

    }
}
