using System.Net.Sockets;
using System.Threading;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// The client side of a room connection: a binary-protocol socket to the room server that
	/// presents the join key as its first message and waits until the server takes or refuses it.
	/// A refused join closes the connection with the server's reason; a handler added to
	/// OnDisconnect after the close is called at once with that reason.
	/// </summary>
	internal class RoomConnection : Connection {
		/// <summary>
		/// Message types the room protocol keeps for itself: the join key, the server's acceptance
		/// and the reason the server sends before it closes a connection.
		/// </summary>
		internal const string JoinType = "playerio.join", JoinedType = "playerio.joined", DisconnectType = "playerio.disconnect";

		private readonly RoomSocket socket;
		private readonly ManualResetEvent answered = new ManualResetEvent(false);
		private DisconnectEventHandler onDisconnect;
		private string reason;
		private bool closed;

		public override event MessageReceivedEventHandler OnMessage;

		public override event DisconnectEventHandler OnDisconnect {
			add {
				bool late;
				lock (this) {
					late = closed;
					if (!late) onDisconnect += value;
				}
				if (late) value(this, reason);
			}
			remove { lock (this) onDisconnect -= value; }
		}

		/// <summary>
		/// Connects to the first endpoint that accepts; none accepting throws a PlayerIOError.
		/// </summary>
		public RoomConnection(ServerEndpoint[] endpoints, string joinKey) {
			string failure = "no endpoints";
			foreach (var endpoint in endpoints) {
				var tcp = new TcpClient();
				try {
					tcp.Connect(endpoint.Address, endpoint.Port);
				} catch (SocketException e) {
					failure = endpoint.Address + ":" + endpoint.Port + ": " + e.Message;
					tcp.Close();
					continue;
				}
				socket = new RoomSocket(this);
				socket.Start(tcp.Client);
				socket.SendProtocolSelection(ConnectionType.Binary);
				socket.Send(new Message(JoinType, joinKey ?? ""));
				if (!answered.WaitOne(10000)) disconnect("The room server did not answer the join");
				return;
			}
			throw new PlayerIOError(ErrorCode.GeneralError, "Unable to connect to the room server (" + failure + ")");
		}

		public override bool Connected { get { return socket.Connected; } }

		public override void Send(Message message) {
			socket.Send(message);
		}

		public override void Disconnect() {
			disconnect("Disconnected by the client");
		}

		private void disconnect(string why) {
			lock (this) if (reason == null) reason = why;
			socket.Disconnect();
		}

		private void gotMessage(Message message) {
			if (message.Type == JoinedType) {
				answered.Set();
			} else if (message.Type == DisconnectType) {
				lock (this) reason = message.GetString(0);
			} else {
				var handler = OnMessage;
				if (handler != null) handler(this, message);
			}
		}

		private void gotDisconnect() {
			DisconnectEventHandler handlers;
			lock (this) {
				closed = true;
				if (reason == null) reason = "The room server closed the connection";
				handlers = onDisconnect;
				onDisconnect = null;
			}
			answered.Set();
			if (handlers != null) handlers(this, reason);
		}

		private class RoomSocket : SocketServer {
			private readonly RoomConnection connection;

			public RoomSocket(RoomConnection connection) {
				this.connection = connection;
			}

			public override void GotMessage(Message message) {
				connection.gotMessage(message);
			}

			public override void OnDisconnect() {
				connection.gotDisconnect();
			}
		}
	}
}
