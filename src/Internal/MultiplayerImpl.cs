using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Rooms through the API channel: CreateRoom 21, JoinRoom 24, CreateJoinRoom 27 and ListRooms
	/// 30. A join reply gives the endpoints and join key from which the room connection is made.
	/// </summary>
	internal class MultiplayerImpl : Multiplayer {
		private Channel channel;

		public MultiplayerImpl(Channel channel) {
			this.channel = channel;
		}

		public override ServerEndpoint DevelopmentServer { get; set; }

		/// <summary>
		/// Requests go to the development server exactly when one is set.
		/// </summary>
		private bool isDevRoom { get { return DevelopmentServer != null; } }

		public override void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData,
				Callback<string> successCallback, Callback<PlayerIOError> errorCallback) {
			// A fresh caller per request, since a caller allows only one asynchronous call.
			new CreateRoomCaller {
				Channel = channel, RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = roomData, IsDevRoom = isDevRoom
			}.CallAsync(successCallback, errorCallback);
		}

		public override void JoinRoom(string roomId, Dictionary<string, string> joinData,
				Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			new JoinRoomCaller {
				Channel = channel, RoomId = roomId, JoinData = joinData, IsDevRoom = isDevRoom
			}.CallAsync(output => connect(output.Endpoints, output.JoinKey, successCallback, errorCallback), errorCallback);
		}

		public override void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData,
				Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			new CreateJoinRoomCaller {
				Channel = channel, RoomId = roomId, RoomType = roomType, Visible = visible, RoomData = roomData, JoinData = joinData, IsDevRoom = isDevRoom
			}.CallAsync(output => connect(output.Endpoints, output.JoinKey, successCallback, errorCallback), errorCallback);
		}

		public override void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset,
				Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback) {
			new ListRoomsCaller {
				Channel = channel, RoomType = roomType, SearchCriteria = searchCriteria, ResultLimit = resultLimit, ResultOffset = resultOffset, OnlyDevRooms = isDevRoom
			}.CallAsync(successCallback, errorCallback);
		}

		/// <summary>
		/// Opens the room connection from a join reply. A PlayerIOError while connecting goes to
		/// the error callback.
		/// </summary>
		private void connect(List<Channel.Endpoint> endpoints, string joinKey,
				Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback) {
			var serverEndpoints = new List<ServerEndpoint>();
			if (endpoints != null) {
				foreach (var endpoint in endpoints) {
					serverEndpoints.Add(new ServerEndpoint(endpoint.Address, endpoint.Port));
				}
			}

			Connection connection;
			try {
				connection = CreateConnection(serverEndpoints.ToArray(), joinKey);
			} catch (PlayerIOError error) {
				if (errorCallback != null) errorCallback(error);
				return;
			}
			if (successCallback != null) successCallback(connection);
		}

		/// <summary>
		/// Connects to the first reachable endpoint, or to the development server when one is set,
		/// and joins the room with the join key.
		/// </summary>
		internal Connection CreateConnection(ServerEndpoint[] endpoints, string joinKey) {
			return new RoomConnection(isDevRoom ? new[] { DevelopmentServer } : endpoints, joinKey);
		}

		private class CreateRoomCaller : Channel.MultiplayerCreateRoomCaller<string> {
			public override string Convert(Channel.MultiplayerCreateRoomSuccess output) {
				return output.RoomId;
			}
		}

		private class JoinRoomCaller : Channel.MultiplayerJoinRoomCaller<Channel.MultiplayerJoinRoomSuccess> {
			public override Channel.MultiplayerJoinRoomSuccess Convert(Channel.MultiplayerJoinRoomSuccess output) {
				return output;
			}
		}

		private class CreateJoinRoomCaller : Channel.MultiplayerCreateJoinRoomCaller<Channel.MultiplayerCreateJoinRoomSuccess> {
			public override Channel.MultiplayerCreateJoinRoomSuccess Convert(Channel.MultiplayerCreateJoinRoomSuccess output) {
				return output;
			}
		}

		/// <summary>
		/// A reply without rooms gives an empty array.
		/// </summary>
		private class ListRoomsCaller : Channel.MultiplayerListRoomsCaller<RoomInfo[]> {
			public override RoomInfo[] Convert(Channel.AvailableRoomsOutput output) {
				var rooms = new List<RoomInfo>();
				if (output.Rooms != null) {
					foreach (var room in output.Rooms) {
						rooms.Add(new RoomInfo(room.Id, room.RoomType, room.OnlineUsers, Converter.Convert(room.RoomData)));
					}
				}
				return rooms.ToArray();
			}
		}
	}
}
