/*
 * Room creation kinds: NORMAL is 0, CHAPTER is 1, WEDDING is 2.
 */
namespace ZenmeTec
{
	public enum CreateRoomType
	{
		NORMAL,
		CHAPTER,
		WEDDING
	}
}
