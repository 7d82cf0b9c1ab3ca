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
		public identifier76.identifier606 Request;
		public identifier76.identifier621 Reply;
	}

	public partial class BackendServer {
		/// <summary>Joined game servers by instance id.</summary>
		public readonly Dictionary<string, JoinedServer> JoinedServers = new Dictionary<string, JoinedServer>();
		/// <summary>The last heartbeat of each server.</summary>
		public readonly Dictionary<string, identifier76.identifier640> Heartbeats = new Dictionary<string, identifier76.identifier640>();
		/// <summary>Cluster keys DevServerLogin handed out; they join development servers only.</summary>
		public readonly HashSet<string> DevClusterKeys = new HashSet<string>();

		private void RegisterCluster() {
			On<identifier76.identifier606, identifier76.identifier621>(504, (none, args) => {
				checkClusterKey(args.identifier607, args.identifier608);
				var session = NewSession(null, "server " + args.identifier610, false);
				var encryptionKey = Guid.NewGuid().ToByteArray();
				var reply = new identifier76.identifier621 {
					identifier622 = session.Token, identifier623 = args.identifier608 ? "development" : Settings.ClusterName, identifier628 = encryptionKey,
					identifier629 = (args.identifier609 ?? new List<int>()).Select(port => new identifier76.identifier141 { identifier142 = "127.0.0.1", identifier143 = port }).ToList(),
					identifier634 = new List<string> { "http://127.0.0.1:" + Port + "/api" }, identifier636 = "backend stand-in"
				};
				lock (this) JoinedServers[session.Token] = new JoinedServer { Request = args, Reply = reply };
				return reply;
			});
			On<identifier76.identifier640, identifier76.identifier681>(510, (session, args) => {
				var server = joinedServer(session);
				if (args.ServerId != session.Token) throw new BackendError(ErrorCode.AccessDenied, "A heartbeat for another server");
				lock (this) {
					Heartbeats[args.ServerId] = args;
					Room room;
					foreach (var running in args.RunningRooms ?? new List<identifier76.RoomsData>())
						if (Rooms.TryGetValue(running.ExtendedRoomId ?? "", out room)) room.OnlineUsers = running.OnlineCount;
				}
				return new identifier76.identifier681 { identifier682 = "running", identifier683 = server.Reply.identifier634 };
			});
			On<identifier76.identifier685, identifier76.identifier689>(513, (none, args) => {
				checkClusterKey(args.identifier686, true);
				List<string> urls;
				if (!Settings.GameAssemblyUrls.TryGetValue(args.identifier687 ?? "", out urls)) throw new BackendError(ErrorCode.GeneralError, "Unknown game code " + args.identifier687);
				return new identifier76.identifier689 { identifier690 = urls };
			});
			On<identifier76.identifier692, identifier76.identifier695>(524, (none, args) => {
				string password;
				if (!Settings.Developers.TryGetValue(args.identifier693 ?? "", out password) || password != args.identifier694)
					throw new BackendError(ErrorCode.AccessDenied, "Wrong username or password");
				var key = "dev-" + Guid.NewGuid().ToString("N");
				lock (this) DevClusterKeys.Add(key);
				return new identifier76.identifier695 { identifier696 = key, identifier697 = args.identifier693 };
			});
			On<identifier76.identifier699, identifier76.identifier700>(533, (none, args) => {
				lock (this) return new identifier76.identifier700 { identifier701 = "online; " + JoinedServers.Count + " servers joined" };
			});
			On<identifier76.identifier703, identifier76.identifier705>(540, (session, args) => {
				joinedServer(session);
				lock (this) return new identifier76.identifier705 {
					identifier706 = JoinedServers.Values.Where(s => s.Request.identifier612 == args.identifier704).SelectMany(s => s.Request.identifier609 ?? new List<int>()).ToList()
				};
			});
			// Room reports: 40 gives a room's online users or its close, 53 its visibility (1 shown,
			// -1 hidden, 0 as it was) and room data (when given).
			On<identifier76.ExtendedRoomCreate, identifier76.ExtendedRoomCreateOutput>(40, (session, args) => {
				joinedServer(session);
				lock (this) {
					var room = reportedRoom(args.ExtendedRoomId);
					if (args.Closed) Rooms.Remove(room.Id);
					else room.OnlineUsers = args.NewPlayerCount;
				}
				return new identifier76.ExtendedRoomCreateOutput();
			});
			On<identifier76.ExtendedRoomUpdate, identifier76.ExtendedRoomUpdateOutput>(53, (session, args) => {
				joinedServer(session);
				lock (this) {
					var room = reportedRoom(args.ExtendedRoomId);
					if (args.Visible != 0) room.Visible = args.Visible > 0;
					if (args.RoomData != null) room.RoomData = identifier0.Convert(args.RoomData);
				}
				return new identifier76.ExtendedRoomUpdateOutput();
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
