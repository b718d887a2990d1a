/*
 * Two lottery kinds: FRUITSLOT at zero and LOTTERY at one.
 */
namespace ZenmeTec
{
	public enum LotteryType
	{
		FRUITSLOT,
		LOTTERY
	}
}
