/*
 * Fills one guild ranking row with the guild name plus a level-based suffix, the leader name, the
 * ranked value, the member count, and a caption naming which value is ranked.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/Ranking/RankingGuildSummary")]
public class RankingGuildSummary : MonoBehaviour
{
    private UILabel txtGuildName;
    private UILabel txtLeaderName;
    private UILabel txtValue;
    private UILabel txtMemCount;
    private UILabel txtValueDesc;

    public void SetInfo(int level, string guildName, string leaderName, long val, int memCount, ERankingType type)
    {
        // Without guild config for the level, the name shows with no suffix.
        string nameSuffix = string.Empty;
        ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
		BaseGuild baseGuild = dataLoader.GetBaseGuild(level);
		if (baseGuild != null)
			nameSuffix = baseGuild.NameSuffix;

        if (null != txtGuildName)
        {
            txtGuildName.text = guildName + nameSuffix;
        }
        if (null != txtLeaderName)
        {
            txtLeaderName.text = leaderName;
        }
        if (null != txtValue)
        {
            // The value is shown as a plain number with no formatting.
            txtValue.text = val.ToString();
        }
        if (null != txtMemCount)
        {
            txtMemCount.text = memCount.ToString();
        }

        // The weekly exp ranking uses its own caption, and any other type gets the membership
        // caption.
        MESSAGE_ID msgId = (type == ERankingType.GuildexpWeek) ? MESSAGE_ID.GUILD_RANK_TYPE_EXPWEEK : MESSAGE_ID.GUILD_RANK_TYPE_MEMSHIP;
        
        if (null != txtValueDesc)
        {
            txtValueDesc.text = dataLoader.GetMessageTxt(msgId);
        }
    }

    void Awake()
    {
        // Labels are found by child path; a label not found stays null and SetInfo skips it.
        txtGuildName = NGUITools.FindChildComponent<UILabel>(gameObject, "Info1/Label");
        txtLeaderName = NGUITools.FindChildComponent<UILabel>(gameObject, "Info2/Label");
        txtValue = NGUITools.FindChildComponent<UILabel>(gameObject, "Info3/Label");
        txtMemCount = NGUITools.FindChildComponent<UILabel>(gameObject, "Info4/Label");
        
        txtValueDesc = NGUITools.FindChildComponent<UILabel>(gameObject, "Info3/Info1");
    }
}
