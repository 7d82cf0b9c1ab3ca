// Stand-in for a room server: the game server that runs the rooms the backend stand-in creates,
// built on the library's SocketServer. It joins the cluster through the API when it starts, reports
// each room it opens or changes (40, 53) and sends heartbeats with its running rooms. A connection
// first presents a join key the backend issued; a bad key is answered with a reason and the
// connection closed. Then each message goes to the other users of the room.
using System;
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
		private readonly Channel channel = PlayerIO.GetChannel();
		/// <summary>Reports go out one at a time, each with the state at its time, so they arrive in order.</summary>
		private readonly object reportLock = new object();
		public readonly int Port;
		/// <summary>The backend's answer to JoinCluster: the instance id and the endpoints clients reach.</summary>
		public readonly Channel.JoinClusterSuccess Cluster;

		/// <summary>Listens on a free port of this machine and joins the cluster with it.</summary>
		public RoomServer(BackendServer backend) {
			this.backend = backend;
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Cluster = channel.JoinCluster(backend.Settings.ClusterAccessKey, false, new List<int> { Port }, Environment.MachineName, "1.0", Environment.MachineName,
				Environment.OSVersion.ToString(), System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(), (uint)Environment.ProcessorCount,
				(uint)Environment.ProcessorCount, (uint)IntPtr.Size * 8, 0, 0, 0);
			channel.token = Cluster.InstanceId;
			new Thread(() => {
				while (true) {
					Socket socket;
					try { socket = listener.AcceptSocket(); } catch (SocketException) { return; }
					new RoomUser(this).Start(socket);
				}
			}) { IsBackground = true }.Start();
			new Thread(() => {
				while (true) {
					report(heartbeat);
					Thread.Sleep(backend.Settings.HeartbeatSeconds * 1000);
				}
			}) { IsBackground = true }.Start();
		}

		private void heartbeat() {
			List<Channel.RoomsData> rooms;
			lock (users) rooms = users.GroupBy(user => user.RoomId).Select(room => new Channel.RoomsData { ExtendedRoomId = room.Key, OnlineCount = room.Count() }).ToList();
			var usage = new Channel.GameUsage {
				ServerToClientBytesSent = (uint)PerfCounters.BytesSent, ServerToClientBytesReceived = (uint)PerfCounters.BytesReceived,
				ServerToClientMessagesSent = (uint)PerfCounters.MessagesSent, ServerToClientMessagesReceived = (uint)PerfCounters.MessagesReceived
			};
			channel.ServerHeartbeat(Cluster.InstanceId, 1, 1, 0, 0, (int)(GC.GetTotalMemory(false) >> 20), 0, 0, rooms, new List<Channel.GameUsage> { usage },
				0, 0, 0, 0, 0, 0, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		}

		/// <summary>What a room's game code does to change the room: reported with 53.</summary>
		public void UpdateRoom(string roomId, bool visible, Dictionary<string, string> roomData) {
			report(() => new Channel.ExtendedRoomUpdateCaller { Channel = channel, ExtendedRoomId = roomId, Visible = visible ? 1 : -1, RoomData = roomData }.Call());
		}

		/// <summary>Reports a room's online users, or its close when none are left (40).</summary>
		private void reportUsers(string roomId) {
			report(() => {
				int online;
				lock (users) online = users.Count(user => user.RoomId == roomId);
				new Channel.ExtendedRoomCreateCaller { Channel = channel, ExtendedRoomId = roomId, NewPlayerCount = online, Closed = online == 0 }.Call();
			});
		}

		private void report(Action call) {
			lock (reportLock) {
				try { call(); } catch (PlayerIOError e) { Console.Error.WriteLine("Room server report failed: " + e.Message); }
			}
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
			reportUsers(key.RoomId);
			user.Send(new Message(RoomConnection.JoinedType));
		}

		/// <summary>Each message is serialized once, however many users it goes to.</summary>
		internal void Deliver(RoomUser from, Message message) {
			List<RoomUser> others;
			lock (users) others = users.Where(user => user != from && user.RoomId == from.RoomId).ToList();
			foreach (var user in others) user.Send(message);
		}

		internal void Leave(RoomUser user) {
			bool left;
			lock (users) left = users.Remove(user);
			if (left) reportUsers(user.RoomId);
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
				base.SendBytes(bytes, start + at, Math.Min(chunk, count - at));
				Thread.Sleep(1);
			}
		}
	}
}
