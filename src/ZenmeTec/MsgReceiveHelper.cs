/*
 * Keeps a socket and a byte buffer together, passed as one object.
 */
namespace ZenmeTec
{
	using System.Net.Sockets;
	internal class MsgReceiveHelper
	{
		public Socket socket;
		public byte[] buffer;
	}
}
