/*
 * Declares a one-member query type; BusinessCard, its only value, is zero.
 */
namespace ZenmeTec
{
	public enum BusinessCardQueryType
	{
		BusinessCard
	}
}
