// Stand-in for the game backend: the calls a game server makes (JoinCluster 504, ServerHeartbeat
// 510, GetGameAssemblyUrl 513, DevServerLogin 524, WebserviceOnlineTest 533, GetServerInfo 540,
// room reports 40 and 53). A joined server's instance id is also its session token, so its later
// calls carry it as the player token.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	public class JoinedServer {
		public Channel.JoinClusterArguments Request;
		public Channel.JoinClusterSuccess Reply;
	}

	public partial class BackendServer {
		/// <summary>Joined game servers by instance id.</summary>
		public readonly Dictionary<string, JoinedServer> JoinedServers = new Dictionary<string, JoinedServer>();
		/// <summary>The last heartbeat of each server.</summary>
		public readonly Dictionary<string, Channel.ServerHeartbeatArguments> Heartbeats = new Dictionary<string, Channel.ServerHeartbeatArguments>();
		/// <summary>Cluster keys DevServerLogin handed out; they join development servers only.</summary>
		public readonly HashSet<string> DevClusterKeys = new HashSet<string>();

		private void RegisterCluster() {
			On<Channel.JoinClusterArguments, Channel.JoinClusterSuccess>(504, (none, args) => {
				checkClusterKey(args.ClusterAccessKey, args.IsDevelopmentServer);
				var session = NewSession(null, "server " + args.MachineName, false);
				var encryptionKey = Guid.NewGuid().ToByteArray();
				var reply = new Channel.JoinClusterSuccess {
					InstanceId = session.Token, JoinedClusterName = args.IsDevelopmentServer ? "development" : Settings.ClusterName, EncryptionKey = encryptionKey,
					ValidEndpoints = (args.Ports ?? new List<int>()).Select(port => new Channel.Endpoint { Address = "127.0.0.1", Port = port }).ToList(),
					APIEndpoints = new List<string> { "http://127.0.0.1:" + Port + "/api" }, ApiServerName = "backend stand-in"
				};
				lock (this) JoinedServers[session.Token] = new JoinedServer { Request = args, Reply = reply };
				return reply;
			});
			On<Channel.ServerHeartbeatArguments, Channel.ServerHeartbeatSuccess>(510, (session, args) => {
				var server = joinedServer(session);
				if (args.ServerId != session.Token) throw new BackendError(ErrorCode.AccessDenied, "A heartbeat for another server");
				lock (this) {
					Heartbeats[args.ServerId] = args;
					Room room;
					foreach (var running in args.RunningRooms ?? new List<Channel.RoomsData>())
						if (Rooms.TryGetValue(running.ExtendedRoomId ?? "", out room)) room.OnlineUsers = running.OnlineCount;
				}
				return new Channel.ServerHeartbeatSuccess { State = "running", APIEndpoints = server.Reply.APIEndpoints };
			});
			On<Channel.GetGameAssemblyUrlArguments, Channel.GetGameAssemblyUrlSuccess>(513, (none, args) => {
				checkClusterKey(args.ClusterAccessKey, true);
				List<string> urls;
				if (!Settings.GameAssemblyUrls.TryGetValue(args.GameCodeId ?? "", out urls)) throw new BackendError(ErrorCode.GeneralError, "Unknown game code " + args.GameCodeId);
				return new Channel.GetGameAssemblyUrlSuccess { FileUrls = urls };
			});
			On<Channel.DevServerLoginArguments, Channel.DevServerLoginSuccess>(524, (none, args) => {
				string password;
				if (!Settings.Developers.TryGetValue(args.Username ?? "", out password) || password != args.Password)
					throw new BackendError(ErrorCode.AccessDenied, "Wrong username or password");
				var key = "dev-" + Guid.NewGuid().ToString("N");
				lock (this) DevClusterKeys.Add(key);
				return new Channel.DevServerLoginSuccess { ClusterAccessKey = key, Username = args.Username };
			});
			On<Channel.WebserviceOnlineTestArguments, Channel.WebserviceOnlineTestSuccess>(533, (none, args) => {
				lock (this) return new Channel.WebserviceOnlineTestSuccess { Message = "online; " + JoinedServers.Count + " servers joined" };
			});
			On<Channel.GetServerInfoArguments, Channel.GetServerInfoSuccess>(540, (session, args) => {
				joinedServer(session);
				lock (this) return new Channel.GetServerInfoSuccess {
					ListenPorts = JoinedServers.Values.Where(s => s.Request.MachineId == args.MachineId).SelectMany(s => s.Request.Ports ?? new List<int>()).ToList()
				};
			});
			// Room reports: 40 gives a room's online users or its close, 53 its visibility (1 shown,
			// -1 hidden, 0 as it was) and room data (when given).
			On<Channel.ExtendedRoomCreate, Channel.ExtendedRoomCreateOutput>(40, (session, args) => {
				joinedServer(session);
				lock (this) {
					var room = reportedRoom(args.ExtendedRoomId);
					if (args.Closed) Rooms.Remove(room.Id);
					else room.OnlineUsers = args.NewPlayerCount;
				}
				return new Channel.ExtendedRoomCreateOutput();
			});
			On<Channel.ExtendedRoomUpdate, Channel.ExtendedRoomUpdateOutput>(53, (session, args) => {
				joinedServer(session);
				lock (this) {
					var room = reportedRoom(args.ExtendedRoomId);
					if (args.Visible != 0) room.Visible = args.Visible > 0;
					if (args.RoomData != null) room.RoomData = Converter.Convert(args.RoomData);
				}
				return new Channel.ExtendedRoomUpdateOutput();
			});
		}

		/// <summary>The live cluster key, or a development key for a development server.</summary>
		private void checkClusterKey(string key, bool developmentServer) {
			lock (this) if (key == Settings.ClusterAccessKey || developmentServer && key != null && DevClusterKeys.Contains(key)) return;
			throw new BackendError(ErrorCode.AccessDenied, "Unknown cluster access key");
		}

		private JoinedServer joinedServer(Session session) {
			JoinedServer server = null;
			if (session != null) lock (this) JoinedServers.TryGetValue(session.Token, out server);
			if (server == null) throw new BackendError(ErrorCode.AccessDenied, "Only a joined game server may call this");
			return server;
		}

		private Room reportedRoom(string id) {
			Room room;
			if (!Rooms.TryGetValue(id ?? "", out room)) throw new BackendError(ErrorCode.GeneralError, "No room with the id " + id);
			return room;
		}
	}
}
