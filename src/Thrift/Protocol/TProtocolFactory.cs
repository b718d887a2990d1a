/*
 * Factory that builds a TProtocol on top of the TTransport it is given.
 */
using Thrift.Transport;

namespace Thrift.Protocol
{
	public interface TProtocolFactory
	{
		TProtocol GetProtocol(TTransport trans);
	}
}
