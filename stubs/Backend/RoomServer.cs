// Stand-in for a room server: runs the rooms the backend stand-in creates, built on the library's
// SocketServer. A connection first presents a join key the backend issued; a bad key is answered
// with a reason and the connection closed. Then each message goes to the other users of the room.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	public class RoomServer {
		private readonly BackendServer backend;
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly List<RoomUser> users = new List<RoomUser>();
		public readonly int Port;

		/// <summary>Listens on a free port of this machine.</summary>
		public RoomServer(BackendServer backend) {
			this.backend = backend;
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			new Thread(() => {
				while (true) {
					Socket socket;
					try { socket = listener.AcceptSocket(); } catch (SocketException) { return; }
					new RoomUser(this).Start(socket);
				}
			}) { IsBackground = true }.Start();
		}

		public int OnlineUsers(string roomId) {
			lock (users) return users.Count(user => user.RoomId == roomId);
		}

		internal void Join(RoomUser user, Message message) {
			JoinKey key = null;
			lock (backend) {
				if (message.Type == RoomConnection.JoinType && message.Count == 1 && message[0] is string && backend.JoinKeys.TryGetValue(message.GetString(0), out key))
					backend.JoinKeys.Remove(message.GetString(0));
			}
			if (key == null) {
				user.Send(new Message(RoomConnection.DisconnectType, "Invalid join key"));
				user.Disconnect();
				return;
			}
			user.UserId = key.UserId;
			lock (users) {
				user.RoomId = key.RoomId;
				users.Add(user);
			}
			user.Send(new Message(RoomConnection.JoinedType));
		}

		/// <summary>Each message is serialized once, however many users it goes to.</summary>
		internal void Deliver(RoomUser from, Message message) {
			List<RoomUser> others;
			lock (users) others = users.Where(user => user != from && user.RoomId == from.RoomId).ToList();
			foreach (var user in others) user.Send(message);
		}

		internal void Leave(RoomUser user) {
			lock (users) users.Remove(user);
		}

		internal int ChunkSize { get { return backend.Settings.RoomChunkSize; } }
	}

	/// <summary>One user's connection; it reads the protocol byte first (Auto).</summary>
	internal class RoomUser : SocketServer {
		private readonly RoomServer server;
		public string RoomId, UserId;

		public RoomUser(RoomServer server) {
			this.server = server;
		}

		public override void GotMessage(Message message) {
			if (RoomId == null) server.Join(this, message);
			else server.Deliver(this, message);
		}

		public override void OnDisconnect() {
			server.Leave(this);
		}

		public override void SendBytes(byte[] bytes, int start, int count) {
			int chunk = server.ChunkSize;
			if (chunk <= 0) {
				base.SendBytes(bytes, start, count);
				return;
			}
			for (int at = 0; at < count; at += chunk) {
				base.SendBytes(bytes, start + at, System.Math.Min(chunk, count - at));
				Thread.Sleep(1);
			}
		}
	}
}
