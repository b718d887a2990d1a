/*
 * Five input judgements in order: None at zero, then Miss, Good, Great and Perfect.
 */
namespace ZenmeTec
{
	public enum InputResult
	{
		None,
		Miss,
		Good,
		Great,
		Perfect
	}
}
