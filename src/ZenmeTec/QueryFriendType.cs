/*
 * Three friend query kinds, numbered zero to two in declared order.
 */
namespace ZenmeTec
{
	public enum QueryFriendType
	{
		QUERY_ONLINE_LIST,
		QUERY_FRIEND_INFO_LIST,
		QUERY_FRIEND_CHARID_LIST
	}
}
