/*
 * Input kinds numbered zero to six, followed by EAIT_MAX at seven.
 */
namespace ZenmeTec
{
	public enum DynamicInputType
	{
		EAIT_NONE,
		EAIT_Click,
		EAIT_Press,
		EAIT_Slide,
		EAIT_LongSlide,
		EAIT_DJ,
		EAIT_ConsecutiveHits,
		EAIT_MAX
	}
}
