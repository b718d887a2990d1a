/*
 * Twelve zodiac signs valued 0 to 11, then MAX with value 12.
 */
namespace ZenmeTec
{
	public enum Constellation
	{
		ARIES,
		TAURUS,
		GEMINI,
		CANCER,
		LEO,
		VIRGO,
		LIBRA,
		SCORPIO,
		SAGITTARIUS,
		CAPRICORN,
		AQUARIUS,
		PISCES,
		MAX
	}
}
