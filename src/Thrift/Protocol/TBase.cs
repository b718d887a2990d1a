/*
 * Types that read themselves from a TProtocol and write themselves back to one.
 */
using Thrift.Transport;

namespace Thrift.Protocol
{
	public interface TBase
	{
		void Read(TProtocol tProtocol);
		void Write(TProtocol tProtocol);
	}
}
