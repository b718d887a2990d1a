/*
 * Ten mall item categories numbered zero to nine, then MAX at ten.
 */
namespace ZenmeTec
{
	public enum MallItemCategory
	{
		SUIT,
		HAIR,
		REAR,
		EARRING,
		MAKEUP,
		BRACELET,
		GLASSES,
		ACC,
		GLOVES,
		RING,
		MAX
	}
}
