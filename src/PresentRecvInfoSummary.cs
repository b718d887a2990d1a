/*
 * Shows one received present record: the sender's basic info, the date it was sent and a grid of
 * gift item rows. Rows are cloned from a hidden template child under the grid and reused by item
 * ID. Awake must run before SetRecvPresentList, because it looks up the template, grid, label and
 * player info.
 */
using UnityEngine;

using System.Collections.Generic;
using ZenmeTec;

[AddComponentMenu("rrmusic/Present/PresentRecvInfoSummary")]
public class PresentRecvInfoSummary : MonoBehaviour 
{
    public SimpleMallItemSummary cboSimpleMallItemSummaryTemplate;

    List<SimpleMallItemSummary> listSimpleMallItemSummary = new List<SimpleMallItemSummary>();

    UIGrid gridSimpleMallItemSummary;

    Wish recvPresentInfo;
    public Wish PresentInfo
    {
        get
        {
            return recvPresentInfo;
        }
    }

    public void SetRecvPresentList(Wish recvInfo)
    {
        recvPresentInfo = recvInfo;
        playerBaseInfoSummay.SetBaseInfo(recvInfo.OverCharId, recvInfo.OverCharName, recvInfo.OverSex, recvInfo.OverHeadIconId);
		System.DateTime date = MathUtility.TransSrvTimeStampToLocalTime(recvInfo.OverTime);
        // The date is written as year-month-day without zero padding, so month 5 prints as "5".
        txtSendTime.text = StringFormat.Format("{0}-{1}-{2}", date.Year, date.Month, date.Day);
        foreach (SimpleMallItem simpleMallItem in recvInfo.Items)
        {
            // Items with the same ID share one row; a later item with the same ID overwrites the
            // earlier one. Rows whose IDs are absent from a later record are left in place.
            SimpleMallItemSummary curSummary = GetSimpleMallItemSummary(simpleMallItem.ItemId, true);
            curSummary.SetItemInfo(simpleMallItem);
        }
        gridSimpleMallItemSummary.Reposition();
    }

    /// <summary>
    /// Linear search by item ID. With createIfMissing false, a missing ID gives null; with true, a
    /// new clone is added to the list.
    /// </summary>
    SimpleMallItemSummary GetSimpleMallItemSummary(int itemid, bool createIfMissing)
    {
        foreach (SimpleMallItemSummary simpleMallItemSummary in listSimpleMallItemSummary)
        {
            if (simpleMallItemSummary.simpleMallItem.ItemId == itemid)
            {
                return simpleMallItemSummary;
            }
        }

        if (createIfMissing)
        {
            SimpleMallItemSummary summary = CreateNewSummary();
			listSimpleMallItemSummary.Add(summary);
			return summary;
        }

        return null;
    }

    PlayerBaseInfoSummay playerBaseInfoSummay;
    UILabel txtSendTime;
    private void Awake()
    {
        cboSimpleMallItemSummaryTemplate = NGUITools.FindChildComponent<SimpleMallItemSummary>(gameObject, "Grid/Present");
        // The template is hidden so it does not appear as an item itself; clones are made active
        // in CreateNewSummary.
        cboSimpleMallItemSummaryTemplate.gameObject.SetActive(false);
        playerBaseInfoSummay = NGUITools.FindChildComponent<PlayerBaseInfoSummay>(gameObject, "PlayerInfo");
        txtSendTime = NGUITools.FindChildComponent<UILabel>(gameObject, "PlayerInfo/Time");
        gridSimpleMallItemSummary = NGUITools.FindChildComponent<UIGrid>(gameObject, "Grid");
    }

    SimpleMallItemSummary CreateNewSummary()
    {
        // The clone is parented to the grid, so Reposition in SetRecvPresentList lays it out with
        // the others.
        GameObject newSummaryGO = NGUITools.AddCloneChild(gridSimpleMallItemSummary.gameObject, cboSimpleMallItemSummaryTemplate.gameObject);
        newSummaryGO.SetActive(true);
        SimpleMallItemSummary newSummary = newSummaryGO.GetComponent<SimpleMallItemSummary>();

        return newSummary;
    }
}
