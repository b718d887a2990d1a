/*
 * Fills a player info widget with a name coloured by sex and a head icon, and releases the icon
 * widget when the object is destroyed.
 */
using UnityEngine;
using ZenmeTec;

// 玩家的基本信息
[AddComponentMenu("rrmusic/CommonCtrl/PlayerBaseInfoSummay")]
public class PlayerBaseInfoSummay : MonoBehaviour {
    private long charId = 0;            // 角色ID
    private UILabel txtName = null;
    private UITexture texHeadIcon = null;
    private UserHeadIconWidget headIconWidget = null;
    
    void Awake() {
        txtName = NGUITools.FindChildComponent<UILabel>(gameObject, "Name");
        texHeadIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "Photo/PhotoTex");
    }

    // 设置基本信息
    public void SetBaseInfo(long charId,string name,byte sex,string headIconId) {
        this.charId = charId;
        if(null != txtName) {
            // A null name shows as empty text.
            txtName.text = (name == null ? string.Empty : name);
            txtName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(sex);
            txtName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(sex);
        }
        if(null != texHeadIcon) {
            // The previous widget is passed back in, so each call swaps the icon instead of
            // stacking widgets.
            headIconWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(headIconWidget, headIconId, texHeadIcon);
        }
    }

    void OnDestroy() {
        UserHeadIconWidget.ReleaseUserHeadIconWidget(headIconWidget);
    }
}
