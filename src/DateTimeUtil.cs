// 日期时间换算用的常量
public static class DateTimeUtil
{
    /// <summary>
    /// The int product 24*60*60 folds to 86400 at compile time and is then widened to long.
    /// </summary>
    public const long SECONDS_OF_DAY = 24 * 60 * 60;
}
