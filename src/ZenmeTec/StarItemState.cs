/*
 * Three star item states: Excharge zero, NotExcharge one, EnableExcharge two.
 */
namespace ZenmeTec
{
	public enum StarItemState
	{
		Excharge,
		NotExcharge,
		EnableExcharge
	}
}
