/*
 * Runs the photo album screen, which holds a list panel and a detail panel and shows one at a
 * time. OnInitMainUI finds both panels and hides the detail panel after it records its widget
 * positions. It also saves the shared public UI's return handler and chat-widget flag, points the
 * return action at the album manager's close, subscribes to album events and loads the user's
 * like/hate record. OnDestroyUI drops the subscriptions, restores the saved public UI settings,
 * releases the record and asks for unused assets to be unloaded.
 */
using UnityEngine;

public class GUIPhotoAlbum : GUIBase
{
    public PhotoAlbumListPanel photoAlbumListPanel { get { return mPhotoAlbumListPanel; } }
    public PhotoAlbumDetailPanel photoAlbumDetailPanel { get { return mPhotoAlbumDetailPanel; } }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        GameObject objMain = NGUITools.FindChild(m_UIObject, "Main");

        mPhotoAlbumListPanel = NGUITools.FindChildComponent<PhotoAlbumListPanel>(m_UIObject, "Main/PhotoAlbum");
        mPhotoAlbumDetailPanel = NGUITools.FindChildComponent<PhotoAlbumDetailPanel>(m_UIObject, "Main/PhotoDetail");

        if (null != mPhotoAlbumDetailPanel)
        {
            // InitCtrl runs before the panel is hidden, while its top and bottom widgets are still
            // at their resting positions; showWidget later tweens back to those positions.
            mPhotoAlbumDetailPanel.InitCtrl();
            mPhotoAlbumDetailPanel.Visible = false;
        }

        // Kept so OnDestroyUI can return the shared public UI to the state it had before this
        // screen opened.
        m_bIsShowChatWidget = PublicUIMgr.Instance.ShowChatWidget;
        m_LastReturnFunc = PublicUIMgr.Instance.FunReturn;
        PublicUIMgr.Instance.SetPublicUIParam(PhotoAlbumMgr.Instance.CloseUI, null, true);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoPick_ShowPhotoPick, OnPhotoPickerShow);
        EventMgr.Instance.RegisterEvent(EEventType.PhotoAlbum_ShowPhotoDetailPanel, OnShowPhotoDetailPanel);
        PhotoAlbumMgr.Instance.OnUIInit();

        vShowBackgroundPos = objMain.transform.localPosition;
        // The background is placed 100 units behind the main node along z.
        vShowBackgroundPos.z += 100f;

        PhotoAlbumMgr.Instance.photoAlbumLikeHateRecord.LoadSelfLikeHateRecord();
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoPick_ShowPhotoPick, OnPhotoPickerShow);
        EventMgr.Instance.UnRegisterEvent(EEventType.PhotoAlbum_ShowPhotoDetailPanel, OnShowPhotoDetailPanel);
        PublicUIMgr.Instance.SetPublicUIParam(m_LastReturnFunc, null, m_bIsShowChatWidget);
        PhotoAlbumMgr.Instance.photoAlbumLikeHateRecord.ReleaseSelfLikeHateRecord();
        GlobalScriptInstanceMgr.Instance._ResourceCleanup.RequireUnloadUnusedAssets();
    }

    void OnShowPhotoDetailPanel(object param)
    {
        // The parameter must be a boxed bool. True shows the detail panel and hides the list, and
        // it forces the detail overlay widgets on; false does the reverse.
        bool bShow = (bool)param;
        if (null != mPhotoAlbumListPanel)
        {
            mPhotoAlbumListPanel.Visible = !bShow;
        }

        if (null != mPhotoAlbumDetailPanel)
        {
            mPhotoAlbumDetailPanel.Visible = bShow;
            if (bShow)
            {
                mPhotoAlbumDetailPanel.showWidget = true;
            }
        }
    }

    void OnPhotoPickerShow(object param)
    {
        bool bOpen = (bool)param;
    }

    public override void OnFocus(object obj)
    {

    }

    public override EBackgroundState showBackgroundState { get { return EBackgroundState.Show; } }
    public override Vector3 showBackgroundPos { get { return vShowBackgroundPos; } }

    PhotoAlbumListPanel mPhotoAlbumListPanel;
    PhotoAlbumDetailPanel mPhotoAlbumDetailPanel;

    #region Public
    bool m_bIsShowChatWidget;
    PublicUIMgr.Return m_LastReturnFunc;
    #endregion

    Vector3 vShowBackgroundPos = Vector3.zero;
}
