/*
 * Sets up the diamond membership side screen. On init it finds the buy/renew button sprite and
 * sets up the red diamond page, which is shown and filled only when the currently selected diamond
 * type is RED. The page is updated each frame and destroyed with the screen.
 */
using ZenmeTec;
using UnityEngine;

public class GUIDiamondRight : GUIBase
{
    private UISprite m_Sprite;
    private RedDiamondPage m_RedPage = new RedDiamondPage();

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        GameObject goButton = null;
        // 购买/续费按钮
        goButton = GameObject.Find(m_strUIRoot + "/Main/Buttons/Buy/Background");
        if (null != goButton)
        {
            m_Sprite = goButton.GetComponent<UISprite>();
        }

        m_RedPage.Init(m_strUIRoot + "/Main/PageRed");
        m_RedPage.Visiable(false);
        // Every diamond type other than RED leaves the page hidden.
        switch (DiamondMemberMgr.Instance.CurrSelectVipDiamond)
        {
            case VipDiamond.RED:
                m_RedPage.Visiable(true);
                m_RedPage.SetInfo();
                break;
            default:
                break;
        }

        //当前selectvipdiamod不是过去的默认为開通
        if (null != m_Sprite)
        {
            // Players whose membership of the selected diamond type has lapsed see the renew
            // sprite. Everyone else sees the open sprite.
            m_Sprite.spriteName = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsPastDiamondMember(DiamondMemberMgr.Instance.CurrSelectVipDiamond) ? "RenewButton" : "OpenButton";
        }
    }

    public override void OnDestroyUI()
    {
        m_RedPage.Destory();
        // Closing the screen also resets the controlled player's avatar.
        GlobalScriptInstanceMgr.Instance._PlayerControl.ResetAvatar();
    }

    public override void OnFocus(object obj)
    {
    }

    public override void Update()
    {
        m_RedPage.Update();
    }
}
