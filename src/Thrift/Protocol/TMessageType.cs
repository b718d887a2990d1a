/*
 * Message kinds numbered from one: Call is 1, Reply 2, Exception 3, Oneway 4.
 */
namespace Thrift.Protocol
{
	public enum TMessageType
	{
		Call = 1,
		Reply,
		Exception,
		Oneway
	}
}
