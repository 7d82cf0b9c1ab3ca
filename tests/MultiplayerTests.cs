/*
 * Runs room traffic end to end against the shared backend's room server. Clients sign in and
 * create or join rooms, and incoming messages are gathered from OnMessage into a
 * BlockingCollection, waiting at most five seconds each. The tests also reach the room port in
 * other ways: through MultiplayerImpl.CreateConnection with a chosen join key, and as bare
 * websocket clients of a current and an older handshake. One test changes the server's chunk size,
 * which every test in the collection shares, so it restores it in finally.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using PlayerIOClient.Internal;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class MultiplayerTests {
		private readonly BackendFixture backend;
		public MultiplayerTests(BackendFixture backend) { this.backend = backend; }

		/// <summary>
		/// Creates the room visible, with optional room data, and joins it in one call.
		/// </summary>
		private static Connection CreateJoin(Client client, string roomId, string roomType, Dictionary<string, string> roomData = null) {
			return BackendFixture.Wait<Connection>((ok, fail) => client.Multiplayer.CreateJoinRoom(roomId, roomType, true, roomData, null, ok, fail));
		}

		private static Connection Join(Client client, string roomId) {
			return BackendFixture.Wait<Connection>((ok, fail) => client.Multiplayer.JoinRoom(roomId, null, ok, fail));
		}

		/// <summary>
		/// Only messages raised after the handler is added land in the inbox, so it is made before
		/// the awaited send.
		/// </summary>
		private static BlockingCollection<Message> Inbox(Connection connection) {
			var inbox = new BlockingCollection<Message>();
			connection.OnMessage += (sender, message) => inbox.Add(message);
			return inbox;
		}

		/// <summary>
		/// Fails the test after five seconds without a message.
		/// </summary>
		private static Message Take(BlockingCollection<Message> inbox) {
			Message message;
			Assert.True(inbox.TryTake(out message, 5000), "no message arrived");
			return message;
		}

		[Fact]
		public void TwoUsersInARoomExchangeMessagesWithEveryValueType() {
			var a = CreateJoin(backend.Connect("mp-ann"), "mp-room", "Chat");
			var b = Join(backend.Connect("mp-ben"), "mp-room");
			var atA = Inbox(a);
			var atB = Inbox(b);
			// Covers each value type at an edge: a non-ASCII character, integer minimums and
			// maximums, bytes 0 and 255, and an empty string last.
			a.Send("all", "héllo", -5, uint.MaxValue, long.MinValue, ulong.MaxValue, true, 1.5f, -2.25, new byte[] { 0, 255, 7 }, "");

			var got = Take(atB);
			Assert.Equal("all", got.Type);
			// Count holds the values only, not the type.
			Assert.Equal(10, got.Count);
			Assert.Equal("héllo", got.GetString(0));
			Assert.Equal(-5, got.GetInt(1));
			Assert.Equal(uint.MaxValue, got.GetUInt(2));
			Assert.Equal(long.MinValue, got.GetLong(3));
			Assert.Equal(ulong.MaxValue, got.GetULong(4));
			Assert.True(got.GetBoolean(5));
			Assert.Equal(1.5f, got.GetFloat(6));
			Assert.Equal(-2.25, got.GetDouble(7));
			Assert.Equal(new byte[] { 0, 255, 7 }, got.GetByteArray(8));
			Assert.Equal("", got.GetString(9));

			b.Send("reply", false);
			Assert.False(Take(atA).GetBoolean(0));
			// b's own message must not come back to b; 200 ms is how long the check waits for one.
			Assert.False(atB.TryTake(out got, 200), "a sender got its own message");

			string reason = null;
			b.OnDisconnect += (sender, message) => reason = message;
			b.Disconnect();
			Assert.False(b.Connected);
			// The reason is already set once Disconnect returns, so OnDisconnect is raised before
			// it returns.
			Assert.NotNull(reason);
			Assert.True(a.Connected);
			a.Disconnect();
		}

		[Fact]
		public void AMessageChangedAfterSendingGoesOutAsItNowStands() {
			var a = CreateJoin(backend.Connect("mp-dan"), "mp-reuse", "Chat");
			var atB = Inbox(Join(backend.Connect("mp-eve"), "mp-reuse"));
			var message = new Message("reuse", 1);
			a.Send(message);
			// The first send fills the serialized cache; the second must reuse the very same
			// array.
			var cached = message.SerializedCache_Binary;
			a.Send(message);
			Assert.Same(cached, message.SerializedCache_Binary);
			// Adding a value must drop the cache, so the third send carries two values and the
			// receive counts read 1, 1, 2.
			message.Add(2);
			a.Send(message);
			Assert.Equal(new[] { 1, 1, 2 }, new[] { Take(atB).Count, Take(atB).Count, Take(atB).Count });
			a.Disconnect();
		}

		[Fact]
		public void RefusedJoinsFailOrDisconnectWithAReason() {
			var client = backend.Connect("mp-cid");
			Assert.Throws<PlayerIOError>(() => Join(client, "mp-no-such-room"));

			var multiplayer = (MultiplayerImpl)client.Multiplayer;
			// The server refuses the key, so the connection comes back unconnected. The reason,
			// naming the join key, still reaches the handler added afterwards.
			var connection = multiplayer.CreateConnection(new[] { new ServerEndpoint("127.0.0.1", backend.Server.RoomServer.Port) }, "bad-key");
			string reason = null;
			connection.OnDisconnect += (sender, message) => reason = message;
			Assert.False(connection.Connected);
			Assert.Contains("join key", reason);

			// Takes a port that was free a moment ago and is now closed, so connecting there is
			// refused and CreateConnection throws.
			var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			closed.Start();
			int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
			closed.Stop();
			Assert.Throws<PlayerIOError>(() => multiplayer.CreateConnection(new[] { new ServerEndpoint("127.0.0.1", port) }, "key"));
		}

		[Fact]
		public void ListRoomsFiltersByTypeAndSearchCriteriaAndShowsOnlineUsers() {
			var client = backend.Connect("mp-dee");
			Action<string, string, bool, string> create = (id, type, visible, mode) => BackendFixture.Wait<string>((ok, fail) =>
				client.Multiplayer.CreateRoom(id, type, visible, new Dictionary<string, string> { { "mode", mode } }, ok, fail));
			create("mp-list-a", "Arena", true, "duel");
			create("mp-list-b", "Arena", true, "team");
			create("mp-list-hidden", "Arena", false, "duel");
			create("mp-list-other", "Lobby", true, "duel");
			// Creating a room with an id already in use fails.
			Assert.Throws<PlayerIOError>(() => create("mp-list-a", "Arena", true, "duel"));
			var one = Join(client, "mp-list-a");
			var two = Join(backend.Connect("mp-eve"), "mp-list-a");

			// Search criteria must match the room data; the hidden room and the Lobby room of the
			// same mode are left out.
			var duels = BackendFixture.Wait<RoomInfo[]>((ok, fail) => client.Multiplayer.ListRooms("Arena", new Dictionary<string, string> { { "mode", "duel" } }, 0, 0, ok, fail));
			var room = Assert.Single(duels);
			Assert.Equal("mp-list-a", room.Id);
			Assert.Equal(2, room.OnlineUsers);
			Assert.Equal("duel", room.RoomData["mode"]);

			var arenas = BackendFixture.Wait<RoomInfo[]>((ok, fail) => client.Multiplayer.ListRooms("Arena", null, 0, 0, ok, fail));
			// The list has no set order, so the ids are sorted before comparing.
			Assert.Equal(new[] { "mp-list-a", "mp-list-b" }, arenas.Select(r => r.Id).OrderBy(id => id));
			one.Disconnect();
			two.Disconnect();
		}

		[Fact]
		public void MessagesSplitAcrossReadsArriveWhole() {
			var a = CreateJoin(backend.Connect("mp-fay"), "mp-split", "Chat");
			var atB = Inbox(Join(backend.Connect("mp-gus"), "mp-split"));
			// A chunk size of 1 splits each message into pieces, so the client must rebuild it
			// across reads.
			backend.Server.Settings.RoomChunkSize = 1;
			try {
				// The 40 zero bytes and the large int make the message long enough to span many
				// pieces.
				a.Send("first", "split me", 1234567, new byte[40]);
				a.Send("second", 2.5);
				var first = Take(atB);
				Assert.Equal("split me", first.GetString(0));
				Assert.Equal(1234567, first.GetInt(1));
				Assert.Equal(40, first.GetByteArray(2).Length);
				Assert.Equal(2.5, Take(atB).GetDouble(0));
			} finally {
				backend.Server.Settings.RoomChunkSize = 0;
			}
			a.Disconnect();
		}

		/// <summary>A join reply for userId to the room, from JoinRoom on a channel of its own.</summary>
		private Channel.MultiplayerJoinRoomSuccess joinReply(string userId, string roomId) {
			var channel = PlayerIO.GetChannel();
			channel.token = channel.Connect(backend.Server.Settings.GameId, "public", userId,
				PlayerIO.CalcAuth(userId, backend.Server.Settings.SharedSecret), null, null, null, null).Token;
			return channel.Call<Channel.MultiplayerJoinRoomArguments, Channel.MultiplayerJoinRoomSuccess, PlayerIOError>(24, new Channel.MultiplayerJoinRoomArguments { RoomId = roomId });
		}

		/// <summary>
		/// The binary wire form of a message, as the room server reads and writes it.
		/// </summary>
		private static byte[] serialized(Message message) {
			using (var stream = new ByteStreamWriter()) {
				new MessageSerializer().Serialize(message, stream);
				return stream.GetBytes();
			}
		}

		[Fact]
		public async System.Threading.Tasks.Task WebsocketClientsOfBothDraftsJoinAndExchangeMessages() {
			var a = CreateJoin(backend.Connect("mp-hal"), "mp-web", "Chat");
			var atA = Inbox(a);
			var join = joinReply("mp-ivy", "mp-web");
			int port = join.Endpoints[0].Port;
			using (var web = new ClientWebSocket())
			using (var timeout = new CancellationTokenSource(5000)) {
				// The proxy is cleared so the socket goes straight to the room port.
				web.Options.Proxy = null;
				await web.ConnectAsync(new Uri("ws://127.0.0.1:" + port + "/"), timeout.Token);
				// The first binary frame must be the join message with the key, and the answer is
				// the Joined message, byte for byte.
				await web.SendAsync(serialized(new Message(RoomConnection.JoinType, join.JoinKey)), WebSocketMessageType.Binary, true, timeout.Token);
				var buffer = new byte[1024];
				var got = await web.ReceiveAsync(new ArraySegment<byte>(buffer), timeout.Token);
				Assert.Equal(serialized(new Message(RoomConnection.JoinedType)), buffer.Take(got.Count));
				a.Send("to-web", "hi", 7);
				got = await web.ReceiveAsync(new ArraySegment<byte>(buffer), timeout.Token);
				// Each room message travels as one binary frame holding the same bytes as the
				// plain socket protocol.
				Assert.Equal(serialized(new Message("to-web", "hi", 7)), buffer.Take(got.Count));
				await web.SendAsync(serialized(new Message("from-web", "yo")), WebSocketMessageType.Binary, true, timeout.Token);
				Assert.Equal("yo", Take(atA).GetString(0));
			}

			// The old draft, with its request arriving in two reads.
			join = joinReply("mp-jan", "mp-web");
			using (var tcp = new TcpClient("127.0.0.1", port)) {
				var stream = tcp.GetStream();
				stream.ReadTimeout = 5000;
				var request = Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nHost: 127.0.0.1\r\nUpgrade: WebSocket\r\nConnection: Upgrade\r\n" +
					"Sec-WebSocket-Key1: 1 2 3\r\nSec-WebSocket-Key2: 4 5\r\n\r\n12345678");
				// The first 20 bytes go alone, and the rest only after a pause, so the server must
				// put the handshake together from two reads.
				stream.Write(request, 0, 20);
				Thread.Sleep(100);
				stream.Write(request, 20, request.Length - 20);
				var reply = new List<byte>();
				// Reads byte by byte until the blank line that ends the headers, so nothing after
				// them is consumed.
				for (int b; !Encoding.ASCII.GetString(reply.ToArray()).EndsWith("\r\n\r\n") && (b = stream.ReadByte()) >= 0;) reply.Add((byte)b);
				Assert.StartsWith("HTTP/1.1 101 ", Encoding.ASCII.GetString(reply.ToArray()));
				// In this handshake a 16-byte answer to the key challenge follows the headers and
				// must be read before any frame.
				stream.ReadExactly(new byte[16]);
				// An old-style frame is a 0 byte, the base64 text of the binary message, then a
				// 255 byte.
				Func<Message, byte[]> frame = message => new byte[] { 0 }.Concat(Encoding.ASCII.GetBytes(Convert.ToBase64String(serialized(message)))).Concat(new byte[] { 255 }).ToArray();
				stream.Write(frame(new Message(RoomConnection.JoinType, join.JoinKey)));
				var joined = frame(new Message(RoomConnection.JoinedType));
				var answer = new byte[joined.Length];
				// The Joined reply comes in the same framing, so its exact length is known in
				// advance.
				stream.ReadExactly(answer);
				Assert.Equal(joined, answer);
				stream.Write(frame(new Message("from-old", 3)));
				Assert.Equal(3, Take(atA).GetInt(0));
			}
			a.Disconnect();
		}
	}
}
