/// <summary>
/// Lazily created singleton holding one picking request at a time: source, photo id, target size,
/// upload type and callback. Each Pick method stores the request. It then re-shows the picker UI if
/// that UI is active but hidden, or asks the dynamic UI to create it when it is not active. The UI
/// reads the request back through the getters. While the picker is showing, a new request is logged
/// and its callback is not taken, though its other fields are already stored.
/// </summary>
public class PhotoPickerMgr
{
	public enum ESrcType
	{
		EAlbum,
		ECamera,
		EFile
	}

	public delegate void UserPicUploadCallBack(UploadPicParam param);

	private static PhotoPickerMgr mIntance = null;

	private ESrcType srcType;

	private string szPhotoId = string.Empty;

	private int nPickWidth;

	private int nPickHeight;

	private UserPicUploadCallBack uploadCallBack;

	private EUploadPicType eUploadType;

	/// <summary>
	/// Created on first access and never reset.
	/// </summary>
	public static PhotoPickerMgr Instance
	{
		get
		{
			if (mIntance == null)
			{
				mIntance = new PhotoPickerMgr();
			}
			return mIntance;
		}
	}

	public ESrcType SrcType => srcType;

	public string photoId => szPhotoId;

	public EUploadPicType uploadType => eUploadType;

	public int pickWidth => nPickWidth;

	public int pickHeight => nPickHeight;

	public UserPicUploadCallBack UploadCallBack => uploadCallBack;

	/// <summary>
	/// Camera or album source; clears any photo id from an earlier file request.
	/// </summary>
	public void PickHeadIcon(int destWidth, int destHeight, bool fromAlbum, UserPicUploadCallBack callBack, EUploadPicType eType)
	{
		eUploadType = eType;
		srcType = ((!fromAlbum) ? ESrcType.ECamera : ESrcType.EAlbum);
		szPhotoId = string.Empty;
		nPickWidth = destWidth;
		nPickHeight = destHeight;
		if (isUIActive)
		{
			if (!photoPicker.showUI)
			{
				photoPicker.showUI = true;
				uploadCallBack = callBack;
				return;
			}
			ClientLog.Instance.LogErrorEx("Photo Picking now, wait.....");
		}
		else
		{
			uploadCallBack = callBack;
			GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PhotoPicker, GUIBase.EUIShowType.Main);
		}
	}

	/// <summary>
	/// Does nothing at all for a null or empty photo id.
	/// </summary>
	public void PickHeadIcon(int destWidth, int destHeight, string photoId, UserPicUploadCallBack callBack, EUploadPicType eType)
	{
		if (!string.IsNullOrEmpty(photoId))
		{
			eUploadType = eType;
			srcType = ESrcType.EFile;
			szPhotoId = photoId;
			nPickWidth = destWidth;
			nPickHeight = destHeight;
			if (isUIActive)
			{
				if (!photoPicker.showUI)
				{
					photoPicker.showUI = true;
					uploadCallBack = callBack;
					return;
				}
				ClientLog.Instance.LogErrorEx("Photo Picking now, wait.....");
			}
			else
			{
				uploadCallBack = callBack;
				GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PhotoPicker, GUIBase.EUIShowType.Main);
			}
		}
	}

	/// <summary>
	/// Full-photo requests carry no target size, so both are zeroed.
	/// </summary>
	public void PickPhoto(bool fromAlbum, UserPicUploadCallBack callBack, EUploadPicType eType)
	{
		eUploadType = eType;
		srcType = ((!fromAlbum) ? ESrcType.ECamera : ESrcType.EAlbum);
		szPhotoId = string.Empty;
		nPickWidth = 0;
		nPickHeight = 0;
		if (isUIActive)
		{
			if (!photoPicker.showUI)
			{
				photoPicker.showUI = true;
				uploadCallBack = callBack;
			}
			else
			{
				ClientLog.Instance.LogErrorEx("Photo Picking now, wait.....");
			}
		}
		else
		{
			uploadCallBack = callBack;
			GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PhotoPicker, GUIBase.EUIShowType.Main);
		}
	}

	/// <summary>
	/// CloseUI destroys the picker. HideUI only hides it, leaving it active for the next Pick to
	/// re-show.
	/// </summary>
	public void CloseUI()
	{
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.PhotoPicker);
	}

	public void HideUI()
	{
		if (isUIActive)
		{
			photoPicker.showUI = false;
		}
	}

	/// <summary>
	/// False when the dynamic UI or its picker does not exist.
	/// </summary>
	public bool isUIActive
	{
		get
		{
			DynamicUI dynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
			if (null != dynamicUI && dynamicUI.PhotoPicker != null)
			{
				return dynamicUI.PhotoPicker.IsActive();
			}
			return false;
		}
	}

	/// <summary>
	/// Not null-checked; the Pick methods read it only after isUIActive is true.
	/// </summary>
	public GUIPhotoPicker photoPicker => GlobalScriptInstanceMgr.Instance._DynamicUI.PhotoPicker;
}
