/// <summary>
/// Vip is 0, VVip is 1, and Max equals 2.
/// </summary>
public enum EItemVIP
{
	Vip,
	VVip,
	Max
}
