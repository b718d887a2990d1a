namespace ZenmeTec
{
	public enum WishType
	{
		NOT_OVER,
		OVER,
		DONATE
	}
}
