/*
 * How often a ranking is updated (RankingTitle.UpdateType): a weekly ranking counts UpdateDate
 * in days; any other counts UpdateTime in hours.
 */
public enum EUpdateRankType
{
    EURT_Week = 1,
}
