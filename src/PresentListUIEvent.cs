/*
 * Button handlers for the present window. The three tab handlers switch PresentSystem to the
 * DonateDetail, Gift or Donate page. The wardrobe handler closes the present UI before opening the
 * wardrobe.
 */
using UnityEngine;


using ZenmeTec;

[AddComponentMenu("rrmusic/Present/PresentListUIEvent")]
public class PresentListUIEvent : MonoBehaviour
{
    void OnGoToWardrobe()
    {
        // 先关闭赠品界面
        OnClose();

        Wardrobe.Instance.OpenUI();
    }

    void OnGoToMall()
    {
    }

	void OnClose()
	{
        PresentSystem.Instance.ClosePresentUI();
	}

    void OnMySendBtn()
	{
		PresentSystem.Instance.ChangeUIPage(EPresentUIPage.DonateDetail);
	}
	void OnMyGiftBtn()
	{
		PresentSystem.Instance.ChangeUIPage(EPresentUIPage.Gift);
	}
	void OnMySendStatBtn()
	{
		PresentSystem.Instance.ChangeUIPage(EPresentUIPage.Donate);
	}
}
