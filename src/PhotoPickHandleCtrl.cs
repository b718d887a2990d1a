/*
 * Drives the photo-cropping view. On Awake it finds a clip panel, a draggable panel, a photo
 * texture and a loading indicator by child path under its own object. It sizes the photo to cover
 * the clip window, and after drags and pinches it clamps and tweens the photo's scale. Clip mode
 * is every upload type except Photo: there the panel is a draggable crop window. In Photo mode the
 * window follows the root size and dragging is off. Setting photoSource clears any recorded crops
 * and refits the texture. The two record properties snapshot the window, scale and rotation, and
 * the getClip methods later hand those snapshots to textureRender.
 */
using UnityEngine;

[AddComponentMenu("welroro/PhotoPicker/PhotoPickHandleCtrl")]
public class PhotoPickHandleCtrl : MonoBehaviour
{
	public TextureTrandformRender textureRender;

	private GameObject objClipMask;

	private UITexture photoTexture;

	private BoxCollider photoCollider;

	private GameObject objLoadingWaitUI;

	private Vector3 vLoadingWaitUIPos = Vector3.zero;

	private bool loading;

	private UIPanel clipPanel;

	private UIDraggablePanel dragPanel;

	private float fHeadClipRot;

	private float fHeadTopOneClipRot;

	private Vector2 vHeadClipSize = Vector2.zero;

	private Vector4 vHeadClipRange = Vector4.zero;

	private Vector2 vHeadTopOneClipSize = Vector2.zero;

	private Vector4 vHeadTopOneClipRange = Vector4.zero;

	private Vector4 vOrigClipRange = Vector4.zero;

	private UITexture TexResult;

	/// <summary>
	/// Both size getters truncate the panel's clip size to int and give 0 when there is no clip
	/// panel.
	/// </summary>
	private int clipWidth
	{
		get
		{
			if (null != clipPanel)
			{
				return (int)clipPanel.clipRange.z;
			}
			return 0;
		}
	}

	private int clipHeight
	{
		get
		{
			if (null != clipPanel)
			{
				return (int)clipPanel.clipRange.w;
			}
			return 0;
		}
	}

	/// <summary>
	/// Read from the shared manager on every call, so it follows the upload type of the latest pick
	/// request.
	/// </summary>
	private bool bClip => PhotoPickerMgr.Instance.uploadType != EUploadPicType.Photo;

	/// <summary>
	/// Setting this also shows or hides the wait indicator to match.
	/// </summary>
	public bool isLoading
	{
		get
		{
			return loading;
		}
		set
		{
			loading = value;
			objLoadingWaitUI.SetActive(loading);
		}
	}

	/// <summary>
	/// Unity reports eulerAngles in 0..360, so a rotation set to -90 reads back as 270. Setting a
	/// value refits the texture through ResetTexture.
	/// </summary>
	public float Rotate
	{
		get
		{
			if (null != photoTexture)
			{
				return photoTexture.gameObject.transform.localRotation.eulerAngles.z;
			}
			return 0f;
		}
		set
		{
			if (null != photoTexture)
			{
				photoTexture.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, value));
				ResetTexture();
			}
		}
	}

	/// <summary>
	/// True for odd multiples of 90 after truncation: 90 gives 1 and true, 180 gives 2 and false,
	/// 270 gives 3 and true, 45 gives 0 and false. Callers use it to swap width and height.
	/// </summary>
	public bool isRotate
	{
		get
		{
			int num = Mathf.Abs((int)Rotate);
			int num2 = num / 90;
			return 0 != num2 % 2;
		}
	}

	public GameObject ObjClipMask
	{
		set
		{
			objClipMask = value;
		}
	}

	public Vector2 ClipCenter
	{
		get
		{
			if (null != dragPanel)
			{
				return new Vector2(dragPanel.panel.clipRange.x, dragPanel.panel.clipRange.y);
			}
			return Vector2.zero;
		}
		set
		{
			if (null != dragPanel)
			{
				Vector4 clipRange = dragPanel.panel.clipRange;
				clipRange.x = value.x;
				clipRange.y = value.y;
				dragPanel.panel.clipRange = clipRange;
			}
		}
	}

	public Vector2 ClipSize
	{
		get
		{
			if (null != dragPanel)
			{
				return new Vector2(dragPanel.panel.clipRange.z, dragPanel.panel.clipRange.w);
			}
			return Vector2.zero;
		}
		set
		{
			if (null != dragPanel)
			{
				Vector4 clipRange = dragPanel.panel.clipRange;
				clipRange.z = value.x;
				clipRange.w = value.y;
				dragPanel.panel.clipRange = clipRange;
			}
		}
	}

	/// <summary>
	/// The getter is true once a non-zero range is stored. Setting true stores the clip range, the
	/// scale with x and y swapped when rotated, and the angle. Setting false clears the range and
	/// size. Either way the window then becomes root height wide by half root height tall, so a
	/// later recordHeadTopOneClipRange captures that strip.
	/// </summary>
	public bool recordHeadClipRange
	{
		get
		{
			return vHeadClipRange != Vector4.zero;
		}
		set
		{
			if (null != photoTextureWidget)
			{
				Vector3 localScale = photoTextureWidget.gameObject.transform.localScale;
				vHeadClipSize = ((!value) ? Vector2.zero : ((!isRotate) ? new Vector2(localScale.x, localScale.y) : new Vector2(localScale.y, localScale.x)));
				vHeadClipRange = ((!value) ? Vector4.zero : clipPanel.clipRange);
				fHeadClipRot = Rotate;
				headClipRangeQuad = false;
			}
		}
	}

	public bool recordHeadTopOneClipRange
	{
		get
		{
			return vHeadTopOneClipRange != Vector4.zero;
		}
		set
		{
			if (null != photoTextureWidget)
			{
				Vector3 localScale = photoTextureWidget.gameObject.transform.localScale;
				vHeadTopOneClipSize = ((!value) ? Vector2.zero : ((!isRotate) ? new Vector2(localScale.x, localScale.y) : new Vector2(localScale.y, localScale.x)));
				vHeadTopOneClipRange = ((!value) ? Vector4.zero : clipPanel.clipRange);
				fHeadTopOneClipRot = Rotate;
			}
		}
	}

	/// <summary>
	/// Width is always root height. Height is root height when true and half of it when false: a
	/// 640 root gives 640x640 or 640x320. The mask is then resized to match.
	/// </summary>
	private bool headClipRangeQuad
	{
		set
		{
			if (null != clipPanel)
			{
				Vector4 clipRange = clipPanel.clipRange;
				clipRange.z = root.GetRootHeight();
				clipRange.w = ((!value) ? (root.GetRootHeight() * 0.5f) : ((float)root.GetRootHeight()));
				clipPanel.clipRange = clipRange;
				ResetClipMask();
			}
		}
	}

	/// <summary>
	/// A fixed window centred at the origin: 768x768 when the shown photo is portrait or square,
	/// 1024x768 when it is landscape.
	/// </summary>
	private Vector4 photoPanelClipRect
	{
		get
		{
			Vector2 showPhotoMinSize = GetShowPhotoMinSize(photoSource, (int)Rotate);
			bool flag = showPhotoMinSize.x <= showPhotoMinSize.y;
			return new Vector4(0f, 0f, flag ? 768 : 1024, 768f);
		}
	}

	/// <summary>
	/// Keeps the mask's x/y scale equal to the clip window's size so its outline follows the
	/// window.
	/// </summary>
	private void ResetClipMask()
	{
		if (null != objClipMask)
		{
			Vector3 localScale = objClipMask.transform.localScale;
			localScale.x = clipPanel.clipRange.z;
			localScale.y = clipPanel.clipRange.w;
			objClipMask.transform.localScale = localScale;
		}
	}

	public Texture2D getClipHeadTexture(int destWidth, int destHeight)
	{
		return getClipTexture(destWidth, destHeight, vHeadClipRange, vHeadClipSize, fHeadClipRot);
	}

	public Texture2D getClipHeadTopOneTexture(int destWidth, int destHeight)
	{
		return getClipTexture(destWidth, destHeight, vHeadTopOneClipRange, vHeadTopOneClipSize, fHeadTopOneClipRot);
	}

	/// <summary>
	/// Parity comes from the stored angle, not the current Rotate, so output matches the moment the
	/// range was recorded. Returns null without a renderer.
	/// </summary>
	private Texture2D getClipTexture(int destWidth, int destHeight, Vector4 clipRange, Vector2 vTextureSize, float fRot)
	{
		if (null == textureRender)
		{
			return null;
		}
		int num = Mathf.Abs((int)fRot);
		int num2 = num / 90;
		bool isRot = 0 != num2 % 2;
		return textureRender.TransformTexture2DStretch(photoSource, vTextureSize, clipRange, isRot, fRot, destWidth, destHeight);
	}

	/// <summary>
	/// Renders the same source twice: once into the fixed panel rect at the recommended size, and
	/// once into a square root-height window for the thumbnail. Both outs stay null without a
	/// renderer. Returns true only when both textures exist.
	/// </summary>
	public bool getClipPhotoTexture(out Texture2D clipPhoto, out Texture2D clipPhotoThumbnail, int thumbnailWidth, int thumbnailHeight)
	{
		clipPhoto = null;
		clipPhotoThumbnail = null;
		if (null == textureRender)
		{
			return false;
		}
		Vector2 showPhotoMinSizeByAspect = MathUtility.GetShowPhotoMinSizeByAspect(photoSource, (int)Rotate, 1024f, 768f);
		Vector2 recommendationPhotoClipSize = GetRecommendationPhotoClipSize(photoSource, (int)Rotate);
		Vector4 photoPanelClipRect = this.photoPanelClipRect;
		clipPhoto = textureRender.TransformTexture2DStretch(photoSource, showPhotoMinSizeByAspect, photoPanelClipRect, isRotate, Rotate, (int)recommendationPhotoClipSize.x, (int)recommendationPhotoClipSize.y);
		// Reusing the rect with z and w both set to root height turns it into a centred square
		// window.
		photoPanelClipRect.z = (photoPanelClipRect.w = root.GetRootHeight());
		clipPhotoThumbnail = textureRender.TransformTexture2DStretch(photoSource, showPhotoMinSizeByAspect, photoPanelClipRect, isRotate, Rotate, thumbnailWidth, thumbnailHeight);
		return null != clipPhoto && null != clipPhotoThumbnail;
	}

	/// <summary>
	/// The setter acts only on a different texture. In clip mode it resets the window to a square.
	/// It clears both recorded ranges, so both record getters read false again, and then refits.
	/// </summary>
	public Texture2D photoSource
	{
		get
		{
			if (null == photoTexture)
			{
				return null;
			}
			return photoTexture.mainTexture as Texture2D;
		}
		set
		{
			if (null != photoTexture && photoTexture.mainTexture != value)
			{
				photoTexture.mainTexture = value;
				if (bClip)
				{
					headClipRangeQuad = true;
				}
				vHeadClipRange = Vector4.zero;
				vHeadTopOneClipRange = Vector4.zero;
				ResetTexture();
			}
		}
	}

	public UITexture photoTextureWidget => photoTexture;

	/// <summary>
	/// Needs a photo widget, its texture and the clip panel. Photo mode sizes the window to root
	/// height square for portrait, or root width by root height for landscape, and recentres the
	/// panel. It swaps the size when rotated, because localScale applies before rotation. Clip mode
	/// fits the current window. Both branches finish by clamping through the tween.
	/// </summary>
	private void ResetTexture()
	{
		if (!(null == photoTexture) && !(null == photoTexture.mainTexture) && !(null == clipPanel))
		{
			Vector2 vector = Vector2.zero;
			if (!bClip)
			{
				vector = GetShowPhotoMinSize(photoSource, (int)Rotate);
				bool flag = vector.x <= vector.y;
				clipPanel.clipRange = new Vector4(0f, 0f, flag ? root.GetRootHeight() : root.GetRootWidth(), root.GetRootHeight());
				clipPanel.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
				if (isRotate)
				{
					vector = new Vector2(vector.y, vector.x);
				}
				photoTexture.gameObject.transform.localScale = new Vector3(vector.x, vector.y, 0f);
			}
			else
			{
				vector = GetShowHeadIconMinSize(photoSource, (int)Rotate, clipPanel.clipRange.z, clipPanel.clipRange.w);
				photoTexture.gameObject.transform.localScale = new Vector3(vector.x, vector.y, 0f);
			}
			TweenScaleTexture();
		}
	}

	/// <summary>
	/// Clamps width to between the minimum fit width and three times it, e.g. min 400 and current
	/// 1500 give 1200. Height comes from the texture aspect. It tweens over 0.1s, then
	/// OnStretchTextureEnd pulls the content back inside the panel.
	/// </summary>
	private void TweenScaleTexture()
	{
		if (!(null == photoTexture) && !(null == photoTexture.mainTexture))
		{
			Vector3 localScale = photoTexture.gameObject.transform.localScale;
			Vector2 vector = Vector2.zero;
			if (bClip)
			{
				vector = GetShowHeadIconMinSize(photoSource, (int)Rotate, clipPanel.clipRange.z, clipPanel.clipRange.w);
			}
			else
			{
				vector = GetShowPhotoMinSize(photoSource, (int)Rotate);
				if (isRotate)
				{
					vector = new Vector2(vector.y, vector.x);
				}
			}
			float num = Mathf.Clamp(localScale.x, vector.x, vector.x * 3f);
			Vector2 uniformScale = GetUniformScale(num);
			localScale.x = uniformScale.x;
			localScale.y = uniformScale.y;
			TweenScale tweenScale = TweenScale.Begin(photoTexture.gameObject, 0.1f, localScale, OnStretchTextureEnd, null);
		}
	}

	/// <summary>
	/// height = texHeight * width / texWidth. An 800x600 texture at width 400 gives 300. Returns
	/// zero without a texture.
	/// </summary>
	private Vector2 GetUniformScale(float width)
	{
		if (null == photoTexture || null == photoTexture.mainTexture)
		{
			return Vector2.zero;
		}
		float num = photoTexture.mainTexture.width;
		float num2 = photoTexture.mainTexture.height;
		float num3 = num2 * width / num;
		return new Vector2(width, num3);
	}

	/// <summary>
	/// Scales the MathUtility size fitted to the given reference by its aspect factor, then swaps x
	/// and y for odd multiples of 90.
	/// </summary>
	public static Vector2 GetShowHeadIconMinSize(Texture2D tex, int nRotate, float refWidth, float refHeight)
	{
		Vector2 zero = Vector2.zero;
		int num = Mathf.Abs(nRotate);
		int num2 = num / 90;
		bool flag = 0 != num2 % 2;
		zero = MathUtility.GetShowPhotoMinSizeByAspect(tex, nRotate, refWidth, refHeight);
		float photoSizeToAspectScale = MathUtility.GetPhotoSizeToAspectScale(zero, nRotate, refWidth, refHeight);
		zero.x *= photoSizeToAspectScale;
		zero.y *= photoSizeToAspectScale;
		return new Vector2(flag ? zero.y : zero.x, flag ? zero.x : zero.y);
	}

	/// <summary>
	/// Fits against a 1024x768 reference, then scales to the root-height square (portrait) or root
	/// width by height (landscape). Unlike the head-icon version it never swaps.
	/// </summary>
	public static Vector2 GetShowPhotoMinSize(Texture2D tex, int nRotate)
	{
		Vector2 zero = Vector2.zero;
		int num = Mathf.Abs(nRotate);
		int num2 = num / 90;
		bool flag = 0 != num2 % 2;
		zero = MathUtility.GetShowPhotoMinSizeByAspect(tex, nRotate, 1024f, 768f);
		bool flag2 = zero.x <= zero.y;
		float photoSizeToAspectScale = MathUtility.GetPhotoSizeToAspectScale(zero, nRotate, flag2 ? root.GetRootHeight() : root.GetRootWidth(), root.GetRootHeight());
		zero.x *= photoSizeToAspectScale;
		zero.y *= photoSizeToAspectScale;
		return zero;
	}

	/// <summary>
	/// Fit size against the root's own width and height.
	/// </summary>
	public static Vector2 GetShowPhotoMinSizeByRoot(Texture2D tex, int nRotate)
	{
		return MathUtility.GetShowPhotoMinSizeByAspect(tex, nRotate, root.GetRootWidth(), root.GetRootHeight());
	}

	/// <summary>
	/// Dimensions follow the current rotation. Landscape yields 4:3 within 1024x768: 4000x3000
	/// gives 1024x768, 1200x1000 gives 1024x768, 1000x900 gives 1000x750, 800x300 gives 400x300.
	/// Portrait or square yields a square: 600x900 gives 600x600, 1000x1500 gives 768x768.
	/// </summary>
	private Vector2 GetRecommendationPhotoClipSize(Texture2D tex, int nRotate)
	{
		bool flag = isRotate;
		int num = flag ? tex.height : tex.width;
		int num2 = flag ? tex.width : tex.height;
		float num3 = 4f / 3f;
		float num4 = (float)num / (float)num2;
		float num5 = num;
		float num6 = num2;
		if (num > num2)
		{
			if (num4 >= num3)
			{
				if (num6 > 768f)
				{
					num6 = 768f;
				}
				num5 = num6 * num3;
			}
			else
			{
				if (num5 > 1024f)
				{
					num5 = 1024f;
				}
				num6 = num5 / num3;
			}
		}
		else
		{
			if (num5 > 768f)
			{
				num5 = 768f;
			}
			num6 = num5;
		}
		return new Vector2(num5, num6);
	}

	/// <summary>
	/// Runs when the scale tween ends and snaps the panel content back inside the clip bounds
	/// without animation.
	/// </summary>
	private void OnStretchTextureEnd(UITweener tween)
	{
		if (!(null == dragPanel))
		{
			Vector3 momentum = Vector3.zero;
			dragPanel.RestrictWithinBounds(instant: true, out momentum);
		}
	}

	/// <summary>
	/// The delta is ignored; a drag only re-clamps and re-tweens the scale.
	/// </summary>
	public void OnDragMove(Vector2 delta)
	{
		TweenScaleTexture();
	}

	/// <summary>
	/// Only in clip mode. Adds delta.x to width, truncated to int, keeps the aspect, applies it at
	/// once, then lets the tween clamp it.
	/// </summary>
	public void OnDragScale(Vector2 delta)
	{
		if (!(null == photoTexture) && !(null == photoTexture.mainTexture) && bClip)
		{
			Vector3 localScale = photoTexture.gameObject.transform.localScale;
			localScale.x += delta.x;
			Vector2 uniformScale = GetUniformScale((int)localScale.x);
			localScale.Set(uniformScale.x, uniformScale.y, localScale.z);
			photoTexture.gameObject.transform.localScale = localScale;
			TweenScaleTexture();
		}
	}

	/// <summary>
	/// The clip and draggable panels share the ClipPanel object. Drag is enabled from the manager's
	/// upload type at this moment, so that type must be set before the UI is created.
	/// </summary>
	private void Awake()
	{
		clipPanel = NGUITools.FindChildComponent<UIPanel>(base.gameObject, "ClipPanel");
		dragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(base.gameObject, "ClipPanel");
		objLoadingWaitUI = NGUITools.FindChild(base.gameObject, "LoadWaitUI");
		isLoading = false;
		photoTexture = NGUITools.FindChildComponent<UITexture>(base.gameObject, "ClipPanel/Photo");
		photoCollider = NGUITools.FindChildComponent<BoxCollider>(base.gameObject, "ClipPanel/Photo");
		TexResult = NGUITools.FindChildComponent<UITexture>(base.gameObject, "TexResult");
		if (null != clipPanel)
		{
			vOrigClipRange = clipPanel.clipRange;
		}
		if (null != dragPanel)
		{
			dragPanel.enabled = bClip;
		}
	}

	/// <summary>
	/// In clip mode the wait indicator is moved to the drag panel's x; the first texture fit
	/// happens here.
	/// </summary>
	private void Start()
	{
		if (null != objLoadingWaitUI && null != dragPanel)
		{
			vLoadingWaitUIPos = objLoadingWaitUI.transform.localPosition;
			Vector3 localPosition = vLoadingWaitUIPos;
			localPosition.x = ((!bClip) ? vLoadingWaitUIPos.x : dragPanel.gameObject.transform.localPosition.x);
			objLoadingWaitUI.transform.localPosition = localPosition;
		}
		ResetTexture();
	}

	/// <summary>
	/// Detaches the texture from the widget; the texture object itself is not destroyed here.
	/// </summary>
	private void OnDestroy()
	{
		if (null != photoTexture && null != photoTexture.mainTexture)
		{
			photoTexture.mainTexture = null;
		}
	}

	/// <summary>
	/// Shared UI root whose width and height serve as reference sizes throughout.
	/// </summary>
	private static UIAutoAlignRoot root => GlobalScriptInstanceMgr.Instance._UIAutoAlignRoot;

	/// <summary>
	/// These wrappers change only the centre (x, y) or the size (z, w) of the clip range; without a
	/// drag panel they do nothing.
	/// </summary>
	public void SetClipCenter(float x, float y)
	{
		ClipCenter = new Vector2(x, y);
	}

	public void SetClipSize(float x, float y)
	{
		ClipSize = new Vector2(x, y);
	}
}
