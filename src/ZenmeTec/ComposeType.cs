/*
 * Compose kinds valued 0 to 2, followed by Count with value 3.
 */
namespace ZenmeTec
{
	public enum ComposeType
	{
		All,
		Normal,
		Guild,
		Count
	}
}
