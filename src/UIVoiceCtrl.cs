/*
 * Drives one chat voice-message bubble. Awake finds the child widgets by name. Assigning
 * speakerData tints the bubble by speaker type and sizes its background and collider from the clip
 * length. A click plays or stops the recording. The static lastPlayCtrl is shared by every
 * instance, so starting one bubble stops another, and clicking the playing bubble again stops it.
 * When the sound ends, the sound record callback lets the speaker animation stop itself through
 * its finish callback.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Chat/UIVoiceCtrl")]
public class UIVoiceCtrl : MonoBehaviour
{
	/// <summary>
	/// Clip lengths in seconds; clips shorter or longer than these get the same bubble width as
	/// these bounds.
	/// </summary>
	private const float MIN_VOICE_TIME_LEN = 4.0f;
	private const float MAX_VOICE_TIME_LEN = 10.0f;

	private SpeakerData data;
	private UILabel txtTimeLen;
	private GameObject objBackGround;
	private GameObject objNewMsgFlag;
	private GameObject objPlayFinishFlag;
	private BoxCollider colliderBackGround;
	private UISlicedSprite spriteBackGround;
	private UISlicedSprite spritePaoPao;			// 气泡尖角
	private UISpriteAnimation spriteAnimation;
	private VipChatFacade scriptVipChat;
	private float fTimeLen = 0;					// 设置的声音时间长度

	public OnVoicePlay onVoicePlayCallback;		// 开始播放的回调

	private bool autoSize = true;

	/// <summary>
	/// Background x scale used at MIN_VOICE_TIME_LEN and MAX_VOICE_TIME_LEN, interpolated linearly
	/// between them.
	/// </summary>
	public static float MIN_VOICE_CTRL_LEN = 140f;
	public static float MAX_VOICE_CTRL_LEN = 250f;

	public static Color colorWhiteStyle = Color.white;
	/// <summary>
	/// Read from the ini on every get, falling back to the literal defaults when there is no
	/// reader; each value is cast to byte, so anything outside 0 to 255 wraps.
	/// </summary>
	public static Color colorGreenStyle
	{
		get
		{
			int r = 86;
			int g = 240;
			int b = 48;
			IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;

			if (reader != null)
			{
				r = reader.GetInt("ChatBubbleColor", "R", 86);
				g = reader.GetInt("ChatBubbleColor", "G", 240);
				b = reader.GetInt("ChatBubbleColor", "B", 48);
			}

			return new Color32((byte)r, (byte)g, (byte)b, 255);
		}
	}

	public static Color colorSysStyle
	{
		get
		{
			int r = 255;
			int g = 70;
			int b = 0;
			IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
			if (reader != null)
			{
				r = reader.GetInt("ChatBubbleSysColor", "R", 255);
				g = reader.GetInt("ChatBubbleSysColor", "G", 70);
				b = reader.GetInt("ChatBubbleSysColor", "B", 0);
			}

			return new Color32((byte)r, (byte)g, (byte)b, 255);
		}
	}
	public static Color colorSysTxt
	{
		get
		{
			int r = 253;
			int g = 255;
			int b = 57;
			IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;

			if (reader != null)
			{
				r = reader.GetInt("ChatBubbleSysTxtColor", "R", 253);
				g = reader.GetInt("ChatBubbleSysTxtColor", "G", 255);
				b = reader.GetInt("ChatBubbleSysTxtColor", "B", 57);
			}

			return new Color32((byte)r, (byte)g, (byte)b, 255);
		}
	}
	public static Color colorSysTxtEff
	{
		get
		{
			int r = 69;
			int g = 47;
			int b = 0;
			IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;

			if (reader != null)
			{
				r = reader.GetInt("ChatBubbleSysTxtEffColor", "R", 69);
				g = reader.GetInt("ChatBubbleSysTxtEffColor", "G", 47);
				b = reader.GetInt("ChatBubbleSysTxtEffColor", "B", 0);
			}

			return new Color32((byte)r, (byte)g, (byte)b, 255);
		}
	}
	/// <summary>
	/// The setter dereferences value, so it must not be null; it relies on the widgets Awake found,
	/// because the styling and sizing steps skip any widget that is missing.
	/// </summary>
	public SpeakerData speakerData
	{
		get
		{
			return data;
		}
		set
		{
			data = value;
			SetVoiceType(data.SpeakerType);
			SetVoiceLen(data.TimeLen);		
		}
	}

	public UISprite Background
	{
		get
		{
			return spriteBackGround;
		}
	}

	/// <summary>
	/// Shared by all instances: the bubble currently playing, or null when nothing started here is
	/// playing.
	/// </summary>
	private static UIVoiceCtrl lastPlayCtrl = null;
	public void SetChatStyle(ZenmeTec.PlayerBaseInfo baseInfo)
	{
		// Acts only when the speaker has VIP decal key 6; a style id above 0 hides the default
		// background so the facade shows in its place.
		if (baseInfo == null || baseInfo.VipDecalIds == null || null == scriptVipChat)
		{
			return;
		}
		if (baseInfo.VipDecalIds.ContainsKey(6))
		{
			int styleId = DiamondMemberMgr.Instance.GetVipDecalId(baseInfo, EVipResStyle.Chat_Facade);
			scriptVipChat.Reset(styleId);
			if (null !=  objBackGround)
			{
				objBackGround.SetActive(styleId > 0 ? false : true);
			}			
		}		
	}

	public void Play()
	{
		OnClickSound();
	}

	/// <summary>
	/// Example: A is playing and B is clicked, so A is stopped, B starts and lastPlayCtrl becomes
	/// B; B is then clicked again, so B is stopped and lastPlayCtrl becomes null.
	/// </summary>
	private void OnClickSound()
	{
		if (null != lastPlayCtrl)
		{
			// 停止播放
			PlayerChat.Instance.soundRecord.StopPlayRecord();
			lastPlayCtrl.StopAnimation(true);			
		}

		// 点击了不同的Ctrl，点击相同的就可以实现停止播放的功能
		if (lastPlayCtrl != this)
		{
			// 开始播放
			if (data == null || string.IsNullOrEmpty(data.SoundNameKey))
			{
				ClientLog.Instance.LogError("Invalid Sound Key.");
				return;
			}

			PlayerChat.Instance.soundRecord.PlayRecordSound(data.SoundNameKey, null, new SoundRecord.SoundFinishCallBack(SoundFinishCallBack));
			PlayAnimation();
			// Hides the new-message flag.
			played = true;
			lastPlayCtrl = this;
			// Raised only after playback has started, never on the stop path.
			if(onVoicePlayCallback != null)
				onVoicePlayCallback();
		}
		else
		{
			lastPlayCtrl = null;
		}
	}

	public void SetVoiceType(ESpeakerType type)
	{
		if (null == spriteBackGround)
		{
			return;
		}

		if (type == ESpeakerType.Self)
		{
			spriteBackGround.color = colorWhiteStyle;
		}
		else
		{
			spriteBackGround.color = colorGreenStyle;
		}

		if (null != spritePaoPao)
		{
			if (type == ESpeakerType.Self)
				spritePaoPao.color = colorWhiteStyle;
			else
				spritePaoPao.color = colorGreenStyle;
		}
	}

	public bool AutoSize
	{
		get
		{
			return autoSize;
		}
		set
		{
			autoSize = value;
		}
	}
	private void SetVoiceLen(float timeLen)
	{
		// The label and the width both use the rounded-up value; for example 3.2 seconds shows
		// "4s" and sizes as 4.
		int timeLenInt = Mathf.CeilToInt(timeLen);

		if (null != txtTimeLen)
		{
			txtTimeLen.text = StringFormat.Format("{0}s", timeLenInt);
		}
		SetCtrlLen(timeLenInt);
	}

	public void SetCtrlLenMin()
	{
		SetCtrlLen(MIN_VOICE_TIME_LEN);
	}

	public void SetCtrlLenMax()
	{
		SetCtrlLen(MAX_VOICE_TIME_LEN);
	}

	private void SetCtrlLen(float timeLen)
	{
		// When AutoSize is false, fTimeLen is not updated either, so a later ResetCollider uses
		// the previous length.
		if(!AutoSize) return;
		fTimeLen = timeLen;
		float voiceLen = Mathf.Clamp(timeLen, MIN_VOICE_TIME_LEN, MAX_VOICE_TIME_LEN);
		// Example: 7 seconds gives len01 = (7 - 4) / 6 = 0.5 and a width of 195; 2 seconds clamps
		// to 140 and 15 seconds clamps to 250.
		float len01 = (voiceLen - MIN_VOICE_TIME_LEN) / (MAX_VOICE_TIME_LEN - MIN_VOICE_TIME_LEN);
		float width = Mathf.Lerp(MIN_VOICE_CTRL_LEN, MAX_VOICE_CTRL_LEN, len01);

		if (null != objBackGround)
		{
			Vector3 localScale = objBackGround.transform.localScale;
			localScale.x = width;
			objBackGround.transform.localScale = localScale;

			Vector3 localPos = objBackGround.transform.localPosition;
			float widthHalf = localScale.x / 2.0f;
			// Self bubbles extend to the left of their pivot, so the collider centre moves by a
			// negative half width; localPos is only used for the collider and is never written
			// back to the transform.
			widthHalf = data.SpeakerType == ESpeakerType.Self ? -widthHalf : widthHalf;
			localPos.x += widthHalf;
			if (null != colliderBackGround)
			{
				colliderBackGround.size = localScale;
				colliderBackGround.center = new Vector3(localPos.x, colliderBackGround.center.y, colliderBackGround.center.z);
			}			
		}
	}

	public void ResetCtrl()
	{
		if (null != scriptVipChat)
		{
			scriptVipChat.Reset(0);
		}
	}

	public void ResetCollider(bool bForceOther)
	{
		// Without both the background and the collider, nothing is resized.
		if (null == objBackGround || null == colliderBackGround)
		{
			return;
		}

		// Same mapping as SetCtrlLen, but driven by the stored fTimeLen and not gated by AutoSize.
		float voiceLen = Mathf.Clamp(fTimeLen, MIN_VOICE_TIME_LEN, MAX_VOICE_TIME_LEN);
		float len01 = (voiceLen - MIN_VOICE_TIME_LEN) / (MAX_VOICE_TIME_LEN - MIN_VOICE_TIME_LEN);
		float width = Mathf.Lerp(MIN_VOICE_CTRL_LEN, MAX_VOICE_CTRL_LEN, len01);

		Vector3 localScale = objBackGround.transform.localScale;
		localScale.x = width;
		objBackGround.transform.localScale = localScale;
		Vector3 localPos = objBackGround.transform.localPosition;
		float widthHalf = localScale.x / 2.0f;
		// bForceOther keeps the positive half width, placing the collider as for another speaker
		// even on a self bubble.
		if (bForceOther)
		{
			widthHalf = widthHalf;
		}
		else
		{
			widthHalf = data.SpeakerType == ESpeakerType.Self ? -widthHalf : widthHalf;
		}
		localPos.x += widthHalf;
		colliderBackGround.size = localScale;
		// Unlike SetCtrlLen, this also takes the y centre from the background position.
		colliderBackGround.center = new Vector3(localPos.x, localPos.y, colliderBackGround.center.z);
	}

	public float Width
	{
		get
		{
			return null == objBackGround ? 0f : objBackGround.gameObject.transform.localScale.x;
		}
	}

	public float Height
	{
		get
		{
			return null == objBackGround ? 0f : objBackGround.gameObject.transform.localScale.y;
		}
	}

	/// <summary>
	/// Write-only: false shows the new-message flag and true hides it.
	/// </summary>
	public bool played
	{
		set
		{
			bool play = value;
			if (null != objNewMsgFlag)
			{
				objNewMsgFlag.gameObject.SetActive(!play);
			}
		}
	}

	private void PlayAnimation()
	{
		if (null != spriteAnimation)
		{
			spriteAnimation.gameObject.SetActive(true);
			// Restarts the animation from its first frame and hides the finish flag while the
			// sound plays.
			spriteAnimation.Reset();
		}
		if (null != objPlayFinishFlag)
		{
			objPlayFinishFlag.SetActive(false);
		}
	}

	private void StopAnimation(bool force)
	{
		// If either widget is missing, neither the forced stop nor the deferred stop happens.
		if (null == spriteAnimation || null == objPlayFinishFlag)
		{
			return;
		}

		// A forced stop hides the animation at once and shows the finish flag. A non-forced stop
		// leaves the animation running and registers OnAnimationFinished, so the forced stop
		// happens when the animation reports it has finished.
		if (force)
		{
			spriteAnimation.gameObject.SetActive(false);
			spriteAnimation.Reset();
			objPlayFinishFlag.SetActive(true);
			spriteAnimation.callback = null;
		}
		else
		{
			spriteAnimation.callback = new UISpriteAnimation.PlayFinishCallBack(this.OnAnimationFinished);
		}
	}

	private void SoundPlayCallBack(float time)
	{
		float progress = time / data.TimeLen;
	}

	private void SoundFinishCallBack(bool pause)
	{
		StopAnimation(false);
		// Clears the shared slot only if this bubble still owns it, so a bubble started afterwards
		// is not cleared.
		if (lastPlayCtrl == this)
		{
			lastPlayCtrl = null;
		}
	}

	private void OnAnimationFinished()
	{
		StopAnimation(true);
	}

	private void Awake()
	{
		// Widgets are found by child name; any that are missing stay null, and the other methods
		// check for that.
		txtTimeLen = NGUITools.FindChildComponent<UILabel>(gameObject, "txtTimeLen");
		spriteAnimation = NGUITools.FindChildComponent<UISpriteAnimation>(gameObject, "SpeakerAnim");
		if (null != spriteAnimation)
		{
			spriteAnimation.framesPerSecond = 5;
		}
		objBackGround = NGUITools.FindChild(gameObject, "BackGround");
		if (null != objBackGround)
		{
			spriteBackGround = objBackGround.GetComponent<UISlicedSprite>();
		}
		objNewMsgFlag = NGUITools.FindChild(gameObject, "NewMsgFlag");
		objPlayFinishFlag = NGUITools.FindChild(gameObject, "FinishFlag");
		// The collider is taken from this object itself, not from the background child.
		colliderBackGround = gameObject.GetComponent<BoxCollider>();
		// Starts in the stopped state: animation hidden and finish flag shown.
		StopAnimation(true);

		// 气泡
		GameObject spriteObj = NGUITools.FindChild(gameObject, "PaoPao");
		if (null != spriteObj)
		{
			spritePaoPao = spriteObj.GetComponent<UISlicedSprite>();
		}

		scriptVipChat = NGUITools.FindChildComponent<VipChatFacade>(gameObject, "VipChatBackground");
	}

	public delegate void OnVoicePlay();
}
