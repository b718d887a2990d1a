/*
 * Each LateUpdate projects two marker transforms through a source camera into screen pixels. It
 * turns them into a normalized viewport rect for this camera and scales the orthographic size by
 * the rect's height, so pixels per unit stay unchanged.
 */
using UnityEngine;

/// <summary>
/// This component can be used to make one camera render to a portion of the screen,
/// using two other objects as boundaries. The script also adjusts the orthographic camera,
/// if it's attached, to preserve the pixel to unit ratio.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;
	
	Camera mCam;

	/// <summary>
	/// Cache the camera in start.
	/// </summary>

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	/// <summary>
	/// Update the camera rectangle and aspect ratio.
	/// </summary>

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so the bottom edge comes from bottomRight. On a 1000x800
			// screen, points (100,600) and (500,200) give a rect of (0.1, 0.25, 0.4, 0.5), so
			// orthoSize is half of fullSize.
			Rect rect = new Rect(v0.x / Screen.width, v1.y / Screen.height,
								(v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);

			float orthoSize = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != orthoSize) mCam.orthographicSize = orthoSize;
		}
	}
}
