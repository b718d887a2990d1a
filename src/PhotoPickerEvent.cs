/*
 * Button handlers for the picker view: confirm fires the clip-over event, cancel destroys the
 * picker UI, retake captures again, and the quality-test button rotates the photo.
 */
using UnityEngine;

[AddComponentMenu("welroro/PhotoPicker/PhotoPickerEvent")]
public class PhotoPickerEvent : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnConfirm()
	{
		EventMgr.Instance.FireEvent(EEventType.PhotoPick_OnClipOver, null);
	}

	private void OnCancel()
	{
		PhotoPickerMgr.Instance.CloseUI();
	}

	private void OnReTake()
	{
		PhotoPickerMgr.Instance.photoPicker.TakePhoto();
	}

	private void OnTestQuality()
	{
		PhotoPickerMgr.Instance.photoPicker.Rotate();
	}
}
