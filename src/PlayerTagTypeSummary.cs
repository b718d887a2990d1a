/*
 * Shows one tag-type button whose label and checked sprite are set by the panel; a click fires the
 * type key and the button itself.
 */
using UnityEngine;
using ZenmeTec;

// 玩家个性标签类型摘要
[AddComponentMenu("rrmusic/CommonCtrl/PlayerTagTypeSummary")]
public class PlayerTagTypeSummary : MonoBehaviour {
    /// <summary>
    /// Dictionary key assigned by PlayerTagSelectPanel.InitTagPanel and sent on click.
    /// </summary>
    public int type = 0;
    private UILabel txtName = null;
    private UISprite spBack = null;
    
    public string TypeName {
        set {
            if(null != txtName) {
                txtName.text = value;
            }
        }
    }

    public bool Select {
        set {
            if (null != spBack) {
                // Swaps between the checked and unchecked background sprites.
                spBack.spriteName = (value ? "TagClassBackChecked" : "TagClassBackUnchecked");
            }
        }
    }
    
    void Awake() {
        txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
        spBack = NGUITools.FindChildComponent<UISprite>(gameObject, "Background");
    }

    /// <summary>
    /// Public so the panel can call it directly to select the first type.
    /// </summary>
    public void OnClick() {
        EventMgr.Instance.FireEvent(EEventType.PlayerTagSelectType, type);
        EventMgr.Instance.FireEvent(EEventType.PlayerTagSelectTypeSummary, this);
    }
}
