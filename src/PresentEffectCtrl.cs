/*
 * Shows an item-use effect panel for a set time and restarts its close button and tip tweens each
 * time the panel is shown.
 */
using UnityEngine;

// 道具使用效果控制
[AddComponentMenu("rrmusic/CommonCtrl/PresentEffectCtrl")]
public class PresentEffectCtrl : MonoBehaviour {
    private TweenPosition btnPosition = null;       // 关闭按钮动画
    private TweenColor tipColor = null;             // 提示文本动画
    /// <summary>
    /// Both originals are captured in Awake so every show restarts the tweens from the same values.
    /// </summary>
    private Vector3 vOrigBtnPosition;               // 关闭按钮原始位置
    private Color cOrigTipColor;                    // 提示文本原始颜色
    
    public bool Visible {
        get { return gameObject.activeInHierarchy; }
        set {
            gameObject.SetActive(value);
            if(null != btnPosition) {
                // 重置为当前的路径为开始
                if(value) {
                    // Moves back to the stored start before Reset so the tween replays from its
                    // first frame.
                    btnPosition.position = vOrigBtnPosition;
                    btnPosition.Reset();
                }
                // Hiding disables the tweens so they do not keep running.
                btnPosition.enabled = value;
            }
            if (null != tipColor) {
                if (value) {
                    tipColor.color = cOrigTipColor;
                    tipColor.Reset();
                }
                tipColor.enabled = value;
            }
        }
    }

    // 显示动作面板一定的时间
    public void ShowPresentGroup(float showTime) {
        // Cancels a pending hide, so repeated calls restart the timer. Example: calling with 3 and
        // then with 5 one second later hides the panel at 6 seconds.
        CancelInvoke("Hide");
        Visible = true;
        Invoke("Hide",showTime);
    }

    private void Hide() {
        Visible = false;
    }

	void Awake() {
        btnPosition = NGUITools.FindChildComponent<TweenPosition>(gameObject, "CloseBtn");
        tipColor = NGUITools.FindChildComponent<TweenColor>(gameObject, "CloseTip");
        if (null != btnPosition) {
            vOrigBtnPosition = btnPosition.position;
        }
        if(null != tipColor) {
            cOrigTipColor = tipColor.color;
        }
    }
}
