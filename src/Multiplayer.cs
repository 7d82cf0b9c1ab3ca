using System.Collections.Generic;

namespace PlayerIOClient {
	/// <summary>
	/// The multiplayer service: create, list and join rooms. Joining a room gives a Connection to
	/// the server that runs it.
	/// </summary>
	public abstract class Multiplayer {
		/// <summary>
		/// When set, rooms are created, joined and listed on your development server instead of the
		/// live servers. Null (the default) uses the live servers.
		/// </summary>
		public abstract ServerEndpoint DevelopmentServer { get; set; }

		/// <summary>
		/// Create a room. The success callback receives the id of the new room.
		/// </summary>
		/// <param name="roomId">The id of the room, or null to let the server choose one.</param>
		/// <param name="roomType">The room type (the server-side class) to run.</param>
		/// <param name="visible">Whether the room is shown by ListRooms.</param>
		/// <param name="roomData">Data to store on the room, shown by ListRooms.</param>
		public abstract void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData,
			Callback<string> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Join a running room. The success callback receives the connection to the room.
		/// </summary>
		/// <param name="joinData">Data handed to the room about the joining user.</param>
		public abstract void JoinRoom(string roomId, Dictionary<string, string> joinData,
			Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Join the room with the given id, creating it first if it is not running. The success
		/// callback receives the connection to the room.
		/// </summary>
		public abstract void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData,
			Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// List the visible rooms of a room type.
		/// </summary>
		/// <param name="searchCriteria">Room data values the rooms must have; null matches all.</param>
		/// <param name="resultLimit">The most rooms to return; 0 leaves the limit to the server.</param>
		/// <param name="resultOffset">The number of matching rooms to skip.</param>
		public abstract void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset,
			Callback<RoomInfo[]> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// This and the following short overloads pass null as the error callback.
		/// </summary>
		public void CreateRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Callback<string> successCallback) {
			CreateRoom(roomId, roomType, visible, roomData, successCallback, null);
		}

		public void JoinRoom(string roomId, Dictionary<string, string> joinData, Callback<Connection> successCallback) {
			JoinRoom(roomId, joinData, successCallback, null);
		}

		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData,
				Dictionary<string, string> joinData, Callback<Connection> successCallback) {
			CreateJoinRoom(roomId, roomType, visible, roomData, joinData, successCallback, null);
		}

		public void ListRooms(string roomType, Dictionary<string, string> searchCriteria, int resultLimit, int resultOffset,
				Callback<RoomInfo[]> successCallback) {
			ListRooms(roomType, searchCriteria, resultLimit, resultOffset, successCallback, null);
		}
	}

	/// <summary>
	/// A connection to a multiplayer room. Messages from the room arrive through OnMessage; a
	/// closed connection raises OnDisconnect once.
	/// </summary>
	public abstract class Connection {
		public abstract event MessageReceivedEventHandler OnMessage;
		public abstract event DisconnectEventHandler OnDisconnect;

		/// <summary>
		/// True until the connection is closed by either side.
		/// </summary>
		public abstract bool Connected { get; }

		/// <summary>
		/// Send a message to the room.
		/// </summary>
		public abstract void Send(Message message);

		/// <summary>
		/// Send a message of the given type holding the given values.
		/// </summary>
		public void Send(string type, params object[] parameters) {
			Send(Message.Create(type, parameters));
		}

		/// <summary>
		/// Close the connection.
		/// </summary>
		public abstract void Disconnect();
	}
}
