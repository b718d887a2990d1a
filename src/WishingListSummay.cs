/*
 * Shows one wish as a card. It holds a grid of item rows cloned from a hidden template, then
 * either a make date and action button for an open wish or the fulfiller's info and realized date
 * for a fulfilled one, and a delete button seen only when the shown wishes are the local player's.
 * SetWishItemList fills the card from a Wish. After the frame ends it measures the filled grid to
 * stretch the background and splitter and to centre the button and player info vertically. Awake
 * must run first because it finds every widget reference.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("welroro/Wishing/WishingListSummay")]
public class WishingListSummay : MonoBehaviour 
{ 
	/// <summary>
	/// Padding above and below the measured grid, added to its height to give the card height.
	/// </summary>
	const float SUMMARY_LINE_SPACE_TOP = 25;
	const float SUMMARY_LINE_SPACE_BOTTOM = 25;

    ZenmeTec.Wish wish;
	
	PlayerBaseInfoSummay playerBaseInfoSummay;
	UILabel txtWishRealizedTime;
	
	GameObject objDelButton;

	GameObject cboAchieveBtn;
	UISprite spAchieveButtonBack;
	UILabel txtWishMakeTime;
	UISlicedSprite spriteSummaryBackground;
	UISlicedSprite spriteSummaryLineSplitter;
	public WishingItemSummay cboWishingItemSummayTemplate;
	UIGrid gridWishingItemSummay;
	List<WishingItemSummay> listWishingItemSummay = new List<WishingItemSummay>();
	
	public ZenmeTec.Wish Wish
	{
		get 
		{ 
			return wish; 
		}
	}
	
	public void SetWishItemList(ZenmeTec.Wish wishInfo)
	{
		wish = wishInfo;

        // isSelf is true only when the shown character is the local player, so only the owner sees
        // the delete button.
        objDelButton.SetActive(WishingSystem.Instance.isSelf);
        cboAchieveBtn.SetActive(!wish.isOver);
        if (!wish.isOver)
        {
            // The two sprites tell the owner's button (which leads to inviting a friend) apart
            // from a visitor's (which opens the achieve popup).
            spAchieveButtonBack.spriteName = WishingSystem.Instance.isSelf ? "Button_4" : "Button_7";
        }

       playerBaseInfoSummay.gameObject.SetActive(wish.isOver);
		if(wish.isOver)
		{
            playerBaseInfoSummay.SetBaseInfo(wish.OverCharId, wish.OverCharName, wish.OverSex, wish.OverHeadIconId);

            System.DateTime realizedDate = MathUtility.TransSrvTimeStampToLocalTime(wish.OverTime);
            // Numbers are not padded, so month 3 and day 7 appear as 3 and 7.
            txtWishRealizedTime.text = StringFormat.Format("{0}-{1}-{2}", realizedDate.Year, realizedDate.Month, realizedDate.Day);
        }
        else
        {
            System.DateTime wishDate = MathUtility.TransSrvTimeStampToLocalTime(wish.CreateTime);
            txtWishMakeTime.text = StringFormat.Format("{0}-{1}-{2}", wishDate.Year, wishDate.Month, wishDate.Day);
		}

		// Rows are only added here and never removed, so each call adds one grid row per item to
		// the rows already there.
		foreach(ZenmeTec.SimpleMallItem mallItemInfo in wish.Items)
		{
			WishingItemSummay wishItemSummary = CreateNewSummary();
			wishItemSummary.SetItemInfo(mallItemInfo);
		}

        gridWishingItemSummay.Reposition();

        StartCoroutine(ResetCtrlPos());
	}

    System.Collections.IEnumerator ResetCtrlPos() {
        // Waits for the end of the frame so the grid reposition and the new label contents are in
        // place before the bounds are measured.
        yield return new WaitForEndOfFrame();

        //SetSummarySize
        float sizeY = NGUIMath.CalculateRelativeWidgetBounds(gridWishingItemSummay.gameObject.transform).size.y;
        // A grid 150 units tall gives 200, so the background and splitter get a y scale of 200 and
        // the button and player info move to y -100, the card's vertical middle.
        sizeY += SUMMARY_LINE_SPACE_TOP + SUMMARY_LINE_SPACE_BOTTOM;

        Vector3 vScale = spriteSummaryBackground.gameObject.transform.localScale;
        // For NGUI sliced sprites the local scale is the pixel size, so this sets the height
        // directly.
        vScale.y = sizeY;
        spriteSummaryBackground.gameObject.transform.localScale = vScale;

        vScale = spriteSummaryLineSplitter.gameObject.transform.localScale;
        vScale.y = sizeY;
        spriteSummaryLineSplitter.gameObject.transform.localScale = vScale;

        Vector3 vPos = cboAchieveBtn.transform.localPosition;
        vPos.y = -sizeY / 2;
        cboAchieveBtn.transform.localPosition = vPos;

        vPos = playerBaseInfoSummay.gameObject.transform.localPosition;
        vPos.y = -sizeY / 2;
        playerBaseInfoSummay.gameObject.transform.localPosition = vPos;
    }
	
	void Awake() {
		spriteSummaryBackground = NGUITools.FindChildComponent<UISlicedSprite>(gameObject, "GraySliceBack");
		spriteSummaryLineSplitter = NGUITools.FindChildComponent<UISlicedSprite>(gameObject, "SlicedSprite");
		cboWishingItemSummayTemplate = NGUITools.FindChildComponent<WishingItemSummay>(gameObject, "Grid/Wish");
		// The item template stays hidden and serves only as the source for CreateNewSummary
		// clones.
		cboWishingItemSummayTemplate.gameObject.SetActive(false);
		playerBaseInfoSummay = NGUITools.FindChildComponent<PlayerBaseInfoSummay>(gameObject, "PlayerInfo");
        txtWishRealizedTime = NGUITools.FindChildComponent<UILabel>(gameObject, "PlayerInfo/Time");
        cboAchieveBtn = NGUITools.FindChild(gameObject, "Achieve");
        spAchieveButtonBack = NGUITools.FindChildComponent<UISprite>(gameObject, "Achieve/AchieveButton/Background");
        txtWishMakeTime = NGUITools.FindChildComponent<UILabel>(gameObject, "Achieve/Time");
		gridWishingItemSummay = NGUITools.FindChildComponent<UIGrid>(gameObject, "Grid");
        objDelButton = NGUITools.FindChild(gameObject, "DelButton");
    }

	WishingItemSummay CreateNewSummary()
	{
		GameObject objSummary = NGUITools.AddCloneChild(gridWishingItemSummay.gameObject, cboWishingItemSummayTemplate.gameObject);
		objSummary.SetActive(true);
		WishingItemSummay presentInfoSummaryComponent = objSummary.GetComponent<WishingItemSummay>();
		return presentInfoSummaryComponent;
	}
}
