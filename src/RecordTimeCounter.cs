/*
 * Shows a recording overlay whose slider shrinks over a 10-second countdown. It reacts to
 * record-state events by switching between the recording tip and the cancel tip.
 */
using UnityEngine;


// 记录管理对象
[AddComponentMenu("rrmusic/CommonCtrl/RecordTimeCounter")]
public class RecordTimeCounter : MonoBehaviour {
    private UISlider sliderTime = null;
    private GameObject objRecordTip = null;
    private GameObject objCancelTip = null;

    // 构造
    void Awake() {
        sliderTime = NGUITools.FindChildComponent<UISlider>(gameObject, "RecordTip/Slider");
        objRecordTip = NGUITools.FindChild(gameObject, "RecordTip");
        objCancelTip = NGUITools.FindChild(gameObject, "CancelTip");
        EventMgr.Instance.RegisterEvent(EEventType.PublicUI_ShowCountMobile, OnShowCountMobile);
        EventMgr.Instance.RegisterEvent(EEventType.PublicUI_SetSoundCountdown, OnSoundCountdown);
    }

    // 析构
    void OnDestroy() {
        EventMgr.Instance.UnRegisterEvent(EEventType.PublicUI_ShowCountMobile, OnShowCountMobile);
        EventMgr.Instance.UnRegisterEvent(EEventType.PublicUI_SetSoundCountdown, OnSoundCountdown);
    }

    private void OnShowCountMobile(object param) {
        // The param arrives as a boxed int and is cast to the record-state enum.
        SoundRecordButtonCtrl.RecordState state = (SoundRecordButtonCtrl.RecordState)(int)param;
        if (SoundRecordButtonCtrl.RecordState.Recording == state) {
            gameObject.SetActive(true);
            if (null != objRecordTip) {
                objRecordTip.SetActive(true);
            }
            if (null != objCancelTip) {
                objCancelTip.SetActive(false);
            }
            // Starts the slider full at elapsed time 0.
            OnSoundCountdown(0f);
        } else if (SoundRecordButtonCtrl.RecordState.End == state) {
            if (null != objRecordTip) {
                objRecordTip.SetActive(false);
            }
            if (null != objCancelTip) {
                objCancelTip.SetActive(false);
            }
            gameObject.SetActive(false);
        } else if (SoundRecordButtonCtrl.RecordState.Cancel == state) {
            if (null != objRecordTip) {
                objRecordTip.SetActive(false);
            }
            if (null != objCancelTip) {
                objCancelTip.SetActive(true);
            }
        } else {
            ClientLog.Instance.LogError("Invalid RecordState!!!!!");
        }
    }

    public void OnSoundCountdown(object param) {
        float time = (float)param; 	
        // Remaining time is limited to the range 0 to 10. Example: 2.5 elapsed gives 7.5, that is
        // 0.75; 12 elapsed gives 0; a negative value gives 10, that is 1.
        time = Mathf.Clamp(10.00f-time,0f,10.00f);
        float percent = time/10f;
        if(null != sliderTime) {
            sliderTime.sliderValue = percent;
        }
    }
}
