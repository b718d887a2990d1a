/*
 * Pre-pick buttons. Each fires ReadyPickPhoto, then forwards to the manager by photoType: HeadIcon
 * and Guild request a 150x150 crop, Photo requests the whole photo. Any other type only fires the
 * event.
 */
using UnityEngine;

[AddComponentMenu("welroro/PhotoPicker/PrePhotoPickerEvent")]
public class PrePhotoPickerEvent : MonoBehaviour
{
	public EUploadPicType photoType;

	public PhotoPickerMgr.UserPicUploadCallBack callBack;

	private void OnPrePickFromCamera()
	{
		EventMgr.Instance.FireEvent(EEventType.PhotoPick_ReadyPickPhoto, null);
		// HeadIcon, Photo and Guild are distinct values, so at most one pick call runs.
		if (photoType == EUploadPicType.HeadIcon)
		{
			PhotoPickerMgr.Instance.PickHeadIcon(150, 150, fromAlbum: false, callBack, photoType);
		}
		else if (photoType == EUploadPicType.Photo)
		{
			PhotoPickerMgr.Instance.PickPhoto(fromAlbum: false, callBack, photoType);
		}
		if (photoType == EUploadPicType.Guild)
		{
			PhotoPickerMgr.Instance.PickHeadIcon(150, 150, fromAlbum: false, callBack, photoType);
		}
	}

	private void OnPrePickFromAlbum()
	{
		EventMgr.Instance.FireEvent(EEventType.PhotoPick_ReadyPickPhoto, null);
		if (photoType == EUploadPicType.HeadIcon)
		{
			PhotoPickerMgr.Instance.PickHeadIcon(150, 150, fromAlbum: true, callBack, photoType);
		}
		else if (photoType == EUploadPicType.Photo)
		{
			PhotoPickerMgr.Instance.PickPhoto(fromAlbum: true, callBack, photoType);
		}
		if (photoType == EUploadPicType.Guild)
		{
			PhotoPickerMgr.Instance.PickHeadIcon(150, 150, fromAlbum: true, callBack, photoType);
		}
	}

	/// <summary>
	/// Hides the pre-picker controls by firing the show event with false.
	/// </summary>
	private void OnPrePickCancel()
	{
		EventMgr.Instance.FireEvent(EEventType.PhotoPick_ShowPrePickerCtrl, false);
	}

	private void OnEnable()
	{
		PlatformControl.CheckPhotoMemEnough(true);
	}
}
