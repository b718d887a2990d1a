/*
 * Builds the reward text for a ranking type from the loader's Onthelist entries. SetAwardInfo
 * walks each entry and turns its rank span into "top" or "top ~ bottom". It joins the card and
 * diamond amounts with the item names chosen for the local player's sex, and formats each line
 * through a message template. It then fills the title, tip and info labels that Awake looked up.
 * FormatRankingAward is a static helper that renders one entry for a given sex as
 * newline-separated parts, with no instance needed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

[AddComponentMenu("rrmusic/Ranking/RankingAwardInfoPanel")]
public class RankingAwardInfoPanel : MonoBehaviour
{
	public void SetAwardInfo(ERankingType type)
	{
		ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
		List<Onthelist> awards = loader.GetOnthelist(type);
		// With no entries for the type, all three labels keep their previous text.
		if (null == awards) return;
		string strItem, strAll;
		string strAwards = string.Empty;
		string strCheck = string.Empty;
		string strItems = string.Empty;
		string strRanking = string.Empty;
		string strAwardMsg = loader.GetMessageTxt(MESSAGE_ID.RANK_MUSIC_LEVEL_ACTIVITY_TIP);
		string strIbName = loader.GetMessageTxt(MESSAGE_ID.GAME_FREEDIAMOND);
		string strCheckName = loader.GetMessageTxt(MESSAGE_ID.Game_Card);
		string strDelimiter = loader.GetMessageTxt(MESSAGE_ID.AWARD_TXT_TIP);
		byte sex = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex;

		for (int i = 0; i < awards.Count; i++)
		{
			strItem = string.Empty;
			// The per-entry buffers are reset so one rank's rewards never run into the next line.
			strCheck = string.Empty; strItems = string.Empty; strRanking = string.Empty;
			Onthelist tempInfo = awards[i];
			// For example, TopRank 4 and BottomRank 10 give "4 ~ 10", while TopRank 1 and
			// BottomRank 1 give "1".
			if (tempInfo.TopRank == tempInfo.BottomRank)
			{
				strRanking = tempInfo.TopRank.ToString();
			}
			else
			{
				strRanking = tempInfo.TopRank.ToString() + " ~ " + tempInfo.BottomRank.ToString();
			}
			if (tempInfo.Check > 0)
			{
				// Each amount is the delimiter, then its name, then the number; Check 2 with IB 50
				// yields delimiter+card name+"2, "+delimiter+diamond name+"50".
				strCheck = strCheck + strDelimiter + strCheckName + tempInfo.Check.ToString();
			}
			if (tempInfo.IB > 0)
			{
				if (strCheck.Length > 0)
				{
					strCheck += ", ";
				}
				strCheck = strCheck + strDelimiter + strIbName + tempInfo.IB.ToString();
			}
			// Sex 0 picks VItem_M; every other value picks VItem_F.
			List<ItemTimeListStruct> itemList = (sex == 0 ? tempInfo.VItem_M : tempInfo.VItem_F);
			if (null != itemList)
			{
				for (int j = 0; j < itemList.Count; j++)
				{
					ItemTimeListStruct value = itemList[j];
					EBagItemType itemType = Item.GetBagType(value.ItemId);
					// Avatar names come from GetBaseAvatar and all other names from GetBaseItem;
					// an id the loader cannot resolve is skipped without adding a separator.
					if (itemType == EBagItemType.EBagItemType_BaseAvatar) 
					{
						BaseAvatar baseItem = loader.GetBaseAvatar(value.ItemId);
						if (null == baseItem) continue;
						strItem = baseItem.szName;
					}
					else if (itemType != EBagItemType.EBagItemType_BaseAvatar) 
					{
						BaseItem baseItem = loader.GetBaseItem(value.ItemId);
						if (null == baseItem) continue;
						strItem = baseItem.SzName;
					}
					else 
					{
						continue;
					}
					if (strItems.Length > 0)
					{
						strItems += ", ";
					}
					// Each item renders as name, "x", then count, e.g. "Hat x3" without spaces,
					// and items are joined by ", ".
					strItems = strItems + strItem + "x" + value.ItemNum;
				}
			}

			strAll = strCheck;
			// The comma goes between the currency part and the item part only when both are
			// non-empty.
			if (strAll.Length > 0 && strItems.Length > 0)
			{
				strAll += ", ";
			}
			strAll += strItems;
			// The template receives the rank text and the reward text, and every entry, the last
			// included, ends with a newline.
			strAwards += StringFormat.Format(strAwardMsg, strRanking, strAll);
			strAwards += "\n";
		}

		if (null != txtTitle)
		{
			RankingTitle title = loader.GetRankingTitle(type);
			// The title joins the two RankListSprite fields of the type's RankingTitle, followed
			// by the delimiter text.
			txtTitle.text = title.RankListSprite1 + title.RankListSprite2 + strDelimiter;
		}
		if (null != txtTip)
		{
			string strTip1 = string.Empty;
			// The day check runs after the week check, so a type matching both gets the day tip; a
			// type matching neither leaves the tip empty.
			if (RankingsLogic.isWeek(type))
			{
				strTip1 = loader.GetMessageTxt(MESSAGE_ID.RANK_WEEK_AWARD_TIP);
			}
			if (RankingsLogic.isDay(type))
			{
				strTip1 = loader.GetMessageTxt(MESSAGE_ID.RANK_DAY_AWARD_TIP);
			}
			txtTip.text = strTip1;
		}
		if (null != txtInfo)
		{
			txtInfo.text = strAwards;
		}
	}

    public static string FormatRankingAward(Onthelist award, int sex)
    {
        // A null entry yields an empty string.
        if (null == award) return string.Empty;

		ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
		StringBuilder builder = new StringBuilder();
        
		string strNoitExist = loader.GetMessageTxt(MESSAGE_ID.GAME_FREEDIAMOND);
		string strCheckName = loader.GetMessageTxt(MESSAGE_ID.Game_Card);

		if (award.Check > 0)
		{
            builder.Append(strCheckName + award.Check);
		}
		if (award.IB > 0)
		{
            // A newline is added only after something has already been written, so the result has
            // no leading break.
            if (builder.Length > 0) 
			{
				builder.Append("\n");
			}
			builder.Append(strNoitExist + award.IB);
		}
        List<ItemTimeListStruct> itemList = (sex == 0 ? award.VItem_M : award.VItem_F);
		if (null != itemList)
		{
			for (int j = 0; j < itemList.Count; j++)
			{
				ItemTimeListStruct value = itemList[j];

                // Items that GetRealItem cannot resolve are left out entirely.
                object obj = Item.GetRealItem(value.ItemId);
                if (null == obj) continue;
                if (builder.Length > 0)
                {
                    builder.Append("\n");
                }
				builder.Append(Item.GetItemName(obj) + "x" + value.ItemNum);
			}
		}
        return builder.ToString();
	}

	void Awake()
	{
        // Labels are found by child path; any that are missing stay null and SetAwardInfo skips
        // them.
        txtTitle = NGUITools.FindChildComponent<UILabel>(gameObject, "Title");
        txtTip = NGUITools.FindChildComponent<UILabel>(gameObject, "Tip");
        txtInfo = NGUITools.FindChildComponent<UILabel>(gameObject, "AwardInfo/Info");
	}

    UILabel txtTitle;
    UILabel txtTip;
    UILabel txtInfo;
}
