/// <summary>
/// Max is the only member, so its value is 0.
/// </summary>
public enum EItemLottery
{
	Max
}
