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
			On<Channel.MultiplayerCreateRoomArguments, Channel.MultiplayerCreateRoomSuccess>(21, (session, args) => {
				Require(session);
				return new Channel.MultiplayerCreateRoomSuccess { RoomId = createRoom(args.RoomId, args.RoomType, args.Visible, args.RoomData, args.IsDevRoom).Id };
			});
			On<Channel.MultiplayerJoinRoomArguments, Channel.MultiplayerJoinRoomSuccess>(24, (session, args) => {
				Require(session);
				Room room;
				lock (this) Rooms.TryGetValue(args.RoomId ?? "", out room);
				if (room == null) throw new BackendError(ErrorCode.GeneralError, "No room with the id " + args.RoomId);
				return new Channel.MultiplayerJoinRoomSuccess { JoinKey = joinKey(session, room, args.JoinData), Endpoints = roomEndpoints() };
			});
			On<Channel.MultiplayerCreateJoinRoomArguments, Channel.MultiplayerCreateJoinRoomSuccess>(27, (session, args) => {
				Require(session);
				Room room = null;
				lock (this) {
					if (args.RoomId != null) Rooms.TryGetValue(args.RoomId, out room);
					if (room == null) room = createRoom(args.RoomId, args.RoomType, args.Visible, args.RoomData, args.IsDevRoom);
				}
				return new Channel.MultiplayerCreateJoinRoomSuccess { RoomId = room.Id, JoinKey = joinKey(session, room, args.JoinData), Endpoints = roomEndpoints() };
			});
			On<Channel.AvailableRoomsInput, Channel.AvailableRoomsOutput>(30, (session, args) => {
				Require(session);
				var criteria = Converter.Convert(args.SearchCriteria) ?? new Dictionary<string, string>();
				List<Room> rooms;
				lock (this) rooms = Rooms.Values.Where(room => room.Visible && room.RoomType == args.RoomType && room.IsDevRoom == args.OnlyDevRooms
					&& criteria.All(c => room.RoomData.TryGetValue(c.Key, out var value) && value == c.Value)).ToList();
				return new Channel.AvailableRoomsOutput {
					Rooms = rooms.Skip(args.ResultOffset).Take(args.ResultLimit > 0 ? args.ResultLimit : 100).Select(room => new Channel.AvailableRoom {
						Id = room.Id, RoomType = room.RoomType, OnlineUsers = room.OnlineUsers, RoomData = Converter.Convert(room.RoomData)
					}).ToList()
				};
			});
		}

		/// <summary>A new room; a null id gets a fresh one, a taken id is refused.</summary>
		private Room createRoom(string id, string roomType, bool visible, List<Channel.KeyValuePair> roomData, bool isDevRoom) {
			if (string.IsNullOrEmpty(roomType)) throw new BackendError(ErrorCode.GeneralError, "A room type is required");
			var room = new Room { Id = id ?? Guid.NewGuid().ToString("N"), RoomType = roomType, Visible = visible, IsDevRoom = isDevRoom,
				RoomData = Converter.Convert(roomData) ?? new Dictionary<string, string>() };
			lock (this) {
				if (Rooms.ContainsKey(room.Id)) throw new BackendError(ErrorCode.GeneralError, "A room with the id " + room.Id + " is running");
				Rooms[room.Id] = room;
			}
			return room;
		}

		private string joinKey(Session session, Room room, List<Channel.KeyValuePair> joinData) {
			var key = Guid.NewGuid().ToString("N");
			lock (this) JoinKeys[key] = new JoinKey { RoomId = room.Id, UserId = session.UserId, JoinData = Converter.Convert(joinData) };
			return key;
		}

		private List<Channel.Endpoint> roomEndpoints() {
			return RoomServer.Cluster.ValidEndpoints;
		}
	}
}
