/*
 * Weekdays start with MONDAY at zero, so the values do not match System.DayOfWeek, where Sunday is
 * zero.
 */
namespace ZenmeTec
{
	public enum LuckDay
	{
		MONDAY,
		TUESDAY,
		WEDNESDAY,
		THURSDAY,
		FRIDAY,
		SATURDAY,
		SUNDAY
	}
}
