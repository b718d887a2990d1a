/*
 * One message received from the server: its type id from the frame and the message built from
 * the body, as SocketClient queues it for ClientNetwork.
 */
namespace ZenmeTec
{
	using Thrift.Protocol;

	public class ThriftSCMessage
	{
		private short m_MsgType;
		private TBase m_Content;

		public ThriftSCMessage(short msgType, TBase content)
		{
			m_MsgType = msgType;
			m_Content = content;
		}

		public int GetMsgType()
		{
			return m_MsgType;
		}

		public TBase getContent()
		{
			return m_Content;
		}
	}
}
