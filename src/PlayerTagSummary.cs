/*
 * Shows one tag button with its title and optional colours and a selection marker; a click fires
 * the tag id and the button itself so the panel can highlight it.
 */
using UnityEngine;
using ZenmeTec;

// 玩家个性标签摘要信息
[AddComponentMenu("rrmusic/CommonCtrl/PlayerTagSummary")]
public class PlayerTagSummary : MonoBehaviour {
    private UILabel txtTitle = null;
    private UISprite spBackGround = null;
    private UISprite spTagSelect = null;
    private int nTag = 0;

    /// <summary>
    /// With setColor false only the title is set and the prefab colours stay.
    /// </summary>
    public void SetTag(PlayerTag tag,bool setColor) {
        if(null == tag) {
            return;
        }
        nTag = tag.ID;
        if(null != txtTitle) {
            txtTitle.text = tag.Title;
            if (setColor) {
                txtTitle.color = NGUITools.ParseColor(tag.FontColor,0);
            }
        }
        if(null != spBackGround && setColor) {
            spBackGround.color = NGUITools.ParseColor(tag.BgColor,0);
        }
    }

    public bool Select {
        set {
            if (null != spTagSelect) {
                spTagSelect.gameObject.SetActive(value);
            }
        }
    }

    void Awake() {
        txtTitle = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
        spBackGround = NGUITools.FindChildComponent<UISprite>(gameObject, "Background");
        spTagSelect = NGUITools.FindChildComponent<UISprite>(gameObject, "TagSelect");
        // The selection marker starts hidden until the panel selects this button.
        if (null != spTagSelect) {
            spTagSelect.gameObject.SetActive(false);
        }
    }

    void OnClick() {
        // The first event carries the tag id; the second carries this button for the highlight.
        EventMgr.Instance.FireEvent(EEventType.PlayerTagSelectTag, nTag);
        EventMgr.Instance.FireEvent(EEventType.PlayerTagSelectTagSummary, this);
    }
}
