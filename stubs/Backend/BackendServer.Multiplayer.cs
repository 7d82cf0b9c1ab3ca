// Stand-in for the game backend: multiplayer rooms (CreateRoom 21, JoinRoom 24, CreateJoinRoom 27,
// ListRooms 30). The rooms run on the room server stand-in (RoomServer.cs), started on first use;
// a join answers a one-time join key for it and its endpoint. ListRooms shows the online users the
// room server reports (BackendServer.Cluster.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	public class Room {
		public string Id, RoomType;
		public bool Visible, IsDevRoom;
		public int OnlineUsers;
		public Dictionary<string, string> RoomData;
	}

	/// <summary>What a join key lets its holder join.</summary>
	public class JoinKey {
		public string RoomId, UserId;
		public Dictionary<string, string> JoinData;
	}

	public partial class BackendServer {
		public readonly Dictionary<string, Room> Rooms = new Dictionary<string, Room>();
		public readonly Dictionary<string, JoinKey> JoinKeys = new Dictionary<string, JoinKey>();
		private RoomServer roomServer;
		private readonly object roomServerLock = new object();

		/// <summary>
		/// The room server, started on first use: it joins the cluster through the API, so it
		/// starts once the proxy setting that reaches this backend is in place.
		/// </summary>
		public RoomServer RoomServer {
			get { lock (roomServerLock) return roomServer ?? (roomServer = new RoomServer(this)); }
		}

		private void RegisterMultiplayer() {
			On<identifier76.identifier125, identifier76.identifier131>(21, (session, args) => {
				Require(session);
				return new identifier76.identifier131 { identifier132 = createRoom(args.identifier126, args.identifier127, args.identifier128, args.identifier129, args.identifier130).Id };
			});
			On<identifier76.identifier134, identifier76.identifier138>(24, (session, args) => {
				Require(session);
				Room room;
				lock (this) Rooms.TryGetValue(args.identifier135 ?? "", out room);
				if (room == null) throw new BackendError(ErrorCode.GeneralError, "No room with the id " + args.identifier135);
				return new identifier76.identifier138 { identifier139 = joinKey(session, room, args.identifier136), identifier140 = roomEndpoints() };
			});
			On<identifier76.identifier145, identifier76.identifier152>(27, (session, args) => {
				Require(session);
				Room room = null;
				lock (this) {
					if (args.identifier146 != null) Rooms.TryGetValue(args.identifier146, out room);
					if (room == null) room = createRoom(args.identifier146, args.identifier147, args.identifier148, args.identifier149, args.identifier151);
				}
				return new identifier76.identifier152 { identifier153 = room.Id, identifier154 = joinKey(session, room, args.identifier150), identifier155 = roomEndpoints() };
			});
			On<identifier76.identifier157, identifier76.identifier163>(30, (session, args) => {
				Require(session);
				var criteria = identifier0.Convert(args.identifier159) ?? new Dictionary<string, string>();
				List<Room> rooms;
				lock (this) rooms = Rooms.Values.Where(room => room.Visible && room.RoomType == args.identifier158 && room.IsDevRoom == args.identifier162
					&& criteria.All(c => room.RoomData.TryGetValue(c.Key, out var value) && value == c.Value)).ToList();
				return new identifier76.identifier163 {
					identifier164 = rooms.Skip(args.identifier161).Take(args.identifier160 > 0 ? args.identifier160 : 100).Select(room => new identifier76.identifier165 {
						identifier166 = room.Id, identifier167 = room.RoomType, identifier168 = room.OnlineUsers, identifier169 = identifier0.Convert(room.RoomData)
					}).ToList()
				};
			});
		}

		/// <summary>A new room; a null id gets a fresh one, a taken id is refused.</summary>
		private Room createRoom(string id, string roomType, bool visible, List<identifier76.identifier87> roomData, bool isDevRoom) {
			if (string.IsNullOrEmpty(roomType)) throw new BackendError(ErrorCode.GeneralError, "A room type is required");
			var room = new Room { Id = id ?? Guid.NewGuid().ToString("N"), RoomType = roomType, Visible = visible, IsDevRoom = isDevRoom,
				RoomData = identifier0.Convert(roomData) ?? new Dictionary<string, string>() };
			lock (this) {
				if (Rooms.ContainsKey(room.Id)) throw new BackendError(ErrorCode.GeneralError, "A room with the id " + room.Id + " is running");
				Rooms[room.Id] = room;
			}
			return room;
		}

		private string joinKey(Session session, Room room, List<identifier76.identifier87> joinData) {
			var key = Guid.NewGuid().ToString("N");
			lock (this) JoinKeys[key] = new JoinKey { RoomId = room.Id, UserId = session.UserId, JoinData = identifier0.Convert(joinData) };
			return key;
		}

		private List<identifier76.identifier141> roomEndpoints() {
			return RoomServer.Cluster.identifier629;
		}
	}
}
