/*
 * The TCP connection to the game server. Every message, in both directions, is one frame:
 *     int32  length of what follows (2 + body length), big-endian
 *     int16  message type id, big-endian: CSMessageHelper's id for a client message, the
 *            SCMessageType id for a server message
 *     body   the message as a Thrift struct in the binary protocol
 * BuildFrame and ReadFrame do this framing for both sides.
 *
 * Connect states: TryConnect tries the server's addresses one by one, each once until
 * ResetServerAddressStatus (TRY_CONNECT). A failed address with others left asks the caller to
 * call TryConnect again (DO_TRY_CONNECT); when none is left the client may reconnect
 * (CAN_RECONNECT). A connect that takes longer than CONNECT_TIME_OUT seconds, or a socket error on
 * the open connection, gives TIME_OUT. When the server closes the connection the state stays
 * CONNECTED while IsConnected() turns false. Close() returns to NONE.
 *
 * Frames arrive on a socket thread; HandleReceiveMsgs, on the caller's thread, builds each through
 * SCMessageHelper and queues it for GetHandleMsgCount and PopHandleMsg.
 */
namespace ZenmeTec
{
	using System;
	using System.Buffers.Binary;
	using System.Collections.Generic;
	using System.Net;
	using System.Net.Sockets;
	using Thrift.Protocol;

	public class SocketClient
	{
		private const int FRAME_HEAD_SIZE = 6;
		private const int RECV_BUFFER_SIZE = 8192;
		private const double CONNECT_TIME_OUT = 10.0;

		private readonly object m_Lock = new object();
		private List<IPaddressWrapper> m_ServerAddress = new List<IPaddressWrapper>();
		private Socket m_Socket;
		private EClientConnectState m_ClientConnectState = EClientConnectState.CONNECT_STATE_NONE;
		private DateTime m_ConnectStartTime;
		private List<byte> m_RecvBytes = new List<byte>();
		private Queue<KeyValuePair<short, byte[]>> m_RecvFrames = new Queue<KeyValuePair<short, byte[]>>();
		private Queue<ThriftSCMessage> m_HandleMsgs = new Queue<ThriftSCMessage>();

		public SocketClient(string ipAddr, string port)
		{
			int nPort = int.Parse(port);
			IPAddress[] addresses;
			try
			{
				addresses = Dns.GetHostAddresses(ipAddr);
			}
			catch (SocketException)
			{
				addresses = new IPAddress[0];
			}
			foreach (IPAddress address in addresses)
			{
				IPaddressWrapper wrapper = new IPaddressWrapper();
				wrapper.ipPoint = new IPEndPoint(address, nPort);
				m_ServerAddress.Add(wrapper);
			}
		}

		public EClientConnectState ClientConnectState
		{
			get { lock (m_Lock) { return m_ClientConnectState; } }
		}

		public bool IsConnected()
		{
			lock (m_Lock)
			{
				return null != m_Socket && m_ClientConnectState == EClientConnectState.CONNECT_STATE_CONNECTED;
			}
		}

		public bool CanTryConnect()
		{
			lock (m_Lock)
			{
				return m_ClientConnectState == EClientConnectState.CONNECT_STATE_CAN_RECONNECT
					|| m_ClientConnectState == EClientConnectState.CONNECT_STATE_TIME_OUT;
			}
		}

		public void ResetServerAddressStatus()
		{
			lock (m_Lock)
			{
				for (int i = 0; i < m_ServerAddress.Count; ++i)
				{
					IPaddressWrapper wrapper = m_ServerAddress[i];
					wrapper.isTried = false;
					m_ServerAddress[i] = wrapper;
				}
			}
		}

		public void TryConnect()
		{
			lock (m_Lock)
			{
				CloseSocket();
				int index = m_ServerAddress.FindIndex(w => !w.isTried);
				if (index < 0)
				{
					m_ClientConnectState = EClientConnectState.CONNECT_STATE_CAN_RECONNECT;
					return;
				}
				IPaddressWrapper wrapper = m_ServerAddress[index];
				wrapper.isTried = true;
				m_ServerAddress[index] = wrapper;

				m_Socket = new Socket(wrapper.ipPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				m_ClientConnectState = EClientConnectState.CONNECT_STATE_TRY_CONNECT;
				m_ConnectStartTime = DateTime.Now;
				m_Socket.BeginConnect(wrapper.ipPoint, OnConnect, m_Socket);
			}
		}

		public void Close()
		{
			lock (m_Lock)
			{
				CloseSocket();
				m_ClientConnectState = EClientConnectState.CONNECT_STATE_NONE;
			}
		}

		public void SendMessage(TBase msgContent)
		{
			byte[] frame = BuildFrame(CSMessageHelper.getMessageType(msgContent.GetType()), msgContent);
			lock (m_Lock)
			{
				if (!IsConnected())
				{
					return;
				}
				try
				{
					m_Socket.Send(frame);
				}
				catch (SocketException)
				{
					CloseSocket();
					m_ClientConnectState = EClientConnectState.CONNECT_STATE_TIME_OUT;
				}
			}
		}

		public void HandleReceiveMsgs()
		{
			KeyValuePair<short, byte[]>[] frames;
			lock (m_Lock)
			{
				if (m_ClientConnectState == EClientConnectState.CONNECT_STATE_TRY_CONNECT
					&& (DateTime.Now - m_ConnectStartTime).TotalSeconds > CONNECT_TIME_OUT)
				{
					CloseSocket();
					m_ClientConnectState = EClientConnectState.CONNECT_STATE_TIME_OUT;
				}
				frames = m_RecvFrames.ToArray();
				m_RecvFrames.Clear();
			}
			foreach (KeyValuePair<short, byte[]> frame in frames)
			{
				TBase msg = SCMessageHelper.createMessage(frame.Key);
				if (null == msg)
				{
					continue;
				}
				ClientThriftSerialize.DeSerialize(msg, frame.Value);
				m_HandleMsgs.Enqueue(new ThriftSCMessage(frame.Key, msg));
			}
		}

		public int GetHandleMsgCount()
		{
			return m_HandleMsgs.Count;
		}

		public ThriftSCMessage PopHandleMsg()
		{
			if (m_HandleMsgs.Count == 0)
			{
				return null;
			}
			return m_HandleMsgs.Dequeue();
		}

		public static byte[] BuildFrame(short msgType, TBase content)
		{
			byte[] body = ClientThriftSerialize.Serialize(content);
			byte[] frame = new byte[FRAME_HEAD_SIZE + body.Length];
			BinaryPrimitives.WriteInt32BigEndian(new Span<byte>(frame, 0, 4), 2 + body.Length);
			BinaryPrimitives.WriteInt16BigEndian(new Span<byte>(frame, 4, 2), msgType);
			Buffer.BlockCopy(body, 0, frame, FRAME_HEAD_SIZE, body.Length);
			return frame;
		}

		// Takes one whole frame off the front of the bytes received so far; false while it is
		// still incomplete.
		public static bool ReadFrame(List<byte> bytes, out short msgType, out byte[] body)
		{
			msgType = 0;
			body = null;
			if (bytes.Count < FRAME_HEAD_SIZE)
			{
				return false;
			}
			byte[] head = bytes.GetRange(0, FRAME_HEAD_SIZE).ToArray();
			int length = BinaryPrimitives.ReadInt32BigEndian(head);
			if (bytes.Count < 4 + length)
			{
				return false;
			}
			msgType = BinaryPrimitives.ReadInt16BigEndian(new ReadOnlySpan<byte>(head, 4, 2));
			body = bytes.GetRange(FRAME_HEAD_SIZE, length - 2).ToArray();
			bytes.RemoveRange(0, 4 + length);
			return true;
		}

		private void OnConnect(IAsyncResult ar)
		{
			Socket socket = (Socket)ar.AsyncState;
			lock (m_Lock)
			{
				if (socket != m_Socket)
				{
					return;
				}
				try
				{
					socket.EndConnect(ar);
				}
				catch (SocketException)
				{
					CloseSocket();
					m_ClientConnectState = m_ServerAddress.Exists(w => !w.isTried)
						? EClientConnectState.CONNECT_STATE_DO_TRY_CONNECT
						: EClientConnectState.CONNECT_STATE_CAN_RECONNECT;
					return;
				}
				m_ClientConnectState = EClientConnectState.CONNECT_STATE_CONNECTED;
				MsgReceiveHelper helper = new MsgReceiveHelper();
				helper.socket = socket;
				helper.buffer = new byte[RECV_BUFFER_SIZE];
				BeginReceive(helper);
			}
		}

		private void BeginReceive(MsgReceiveHelper helper)
		{
			try
			{
				helper.socket.BeginReceive(helper.buffer, 0, helper.buffer.Length, SocketFlags.None, OnReceive, helper);
			}
			catch (SocketException)
			{
				CloseSocket();
				m_ClientConnectState = EClientConnectState.CONNECT_STATE_TIME_OUT;
			}
		}

		private void OnReceive(IAsyncResult ar)
		{
			MsgReceiveHelper helper = (MsgReceiveHelper)ar.AsyncState;
			lock (m_Lock)
			{
				if (helper.socket != m_Socket)
				{
					return;
				}
				int count;
				try
				{
					count = helper.socket.EndReceive(ar);
				}
				catch (SocketException)
				{
					CloseSocket();
					m_ClientConnectState = EClientConnectState.CONNECT_STATE_TIME_OUT;
					return;
				}
				if (count == 0)
				{
					// The server closed the connection.
					CloseSocket();
					return;
				}
				m_RecvBytes.AddRange(new ArraySegment<byte>(helper.buffer, 0, count));
				short msgType;
				byte[] body;
				while (ReadFrame(m_RecvBytes, out msgType, out body))
				{
					m_RecvFrames.Enqueue(new KeyValuePair<short, byte[]>(msgType, body));
				}
				BeginReceive(helper);
			}
		}

		private void CloseSocket()
		{
			if (null != m_Socket)
			{
				m_Socket.Close();
				m_Socket = null;
			}
			m_RecvBytes.Clear();
		}
	}
}
