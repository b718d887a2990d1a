/*
 * Defines the data shapes behind the ranking pages: a page marker that records its parent
 * category, the top-one record for a ranking type with loosely typed extra parameters, and a
 * per-player row holding rank, scores and picture ids.
 */
using UnityEngine;
using System;
using ZenmeTec;
using System.Collections.Generic;

// 排行榜子页面
public class RankingPage : MonoBehaviour
{
    public ERankingParentType ParentType = ERankingParentType.Popular;
}

public class RankingTopOnePlayerInfo
{
    public long charId = 0;
    public byte sex = 0;
    public string headIconId = "0";
    int rankingType = 0;
    public List<object> listParam = new List<object>();
    /// <summary>
    /// The enum is stored as an int in rankingType and cast in both directions.
    /// </summary>
    public ERankingType RankingType
    {
        get { return (ERankingType)rankingType; }
        set { rankingType = (int)value; }
    }
}

public class RankingPlayerInfo
{
	public long charId;
	public Int32 rank;
	public string name;
	public string photoId;
    public string thumbnail;
	public long pop;	// 如果是弹珠，表示蜂蜜值
	public long charm;	// 如果是弹珠，表示匹配数
	public long point;	// 乐曲排名的总分
    /// <summary>
    /// Falls back to photoId when thumbnail is null or empty.
    /// </summary>
    public string Thumbnail { get { return string.IsNullOrEmpty(thumbnail) ? photoId : thumbnail; } }
}
