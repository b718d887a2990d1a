/*
 * Chapter operations 0 to 5; SCChapterInfoResultMsg sends one as an I32.
 */
namespace ZenmeTec
{
	public enum ChapterOperType
	{
		GETCHAPTER,
		NEXT,
		REFRESH,
		REPEAT,
		PASSCHAPTER,
		BUYFREETIMES
	}
}
