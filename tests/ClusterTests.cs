using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PlayerIOClient.Internal;
using Xunit;

namespace PlayerIOClient.Tests {
	/// <summary>The calls a game server makes on the API channel.</summary>
	[Collection("Backend")]
	public class ClusterTests {
		private readonly BackendFixture backend;
		public ClusterTests(BackendFixture backend) { this.backend = backend; }

		/// <summary>Compares every public property, lists element by element.</summary>
		private static void AssertSameFields(object expected, object actual, string path = "") {
			if (expected == null || expected is string || expected.GetType().IsPrimitive || expected is byte[]) {
				// Equals on two byte arrays compares references, so equal contents fall back to
				// SequenceEqual.
				Assert.True(Equals(expected, actual) || expected is byte[] && ((byte[])expected).SequenceEqual((byte[])actual), path + ": " + expected + " != " + actual);
			} else if (expected is IList) {
				var list = (IList)actual;
				// The count check comes first, so the loop can index both lists by actual's count.
				Assert.True(list != null && list.Count == ((IList)expected).Count, path + ": lengths differ");
				for (int i = 0; i < list.Count; i++) AssertSameFields(((IList)expected)[i], list[i], path + "[" + i + "]");
			} else {
				foreach (var property in expected.GetType().GetProperties())
					AssertSameFields(property.GetValue(expected), property.GetValue(actual), path + "." + property.Name);
			}
		}

		/// <summary>
		/// Spreads one argument message over JoinCluster's parameters, so a test can build a single
		/// request and later compare it with what the server received.
		/// </summary>
		private static Channel.JoinClusterSuccess Join(Channel channel, Channel.JoinClusterArguments a) {
			return channel.JoinCluster(a.ClusterAccessKey, a.IsDevelopmentServer, a.Ports, a.MachineName, a.Version, a.MachineId, a.Os,
				a.Cpu, a.CpuCores, a.CpuLogicalCores, a.CpuAddressWidth, a.CpuMaxClockSpeed, a.RamMegabytes, a.RamSpeed);
		}

		/// <summary>
		/// The fixture's access key makes the join accepted. Most other values are non-default, so
		/// a field lost on the way shows as a mismatch.
		/// </summary>
		private Channel.JoinClusterArguments Server(string machineId, params int[] ports) {
			return new Channel.JoinClusterArguments { ClusterAccessKey = backend.Server.Settings.ClusterAccessKey, Ports = ports.ToList(), MachineName = "name", Version = "2.0",
				MachineId = machineId, Os = "os", Cpu = "cpu", CpuCores = 4, CpuLogicalCores = 8, CpuAddressWidth = 64, CpuMaxClockSpeed = 3000, RamMegabytes = 16000, RamSpeed = 2400 };
		}

		[Fact]
		public void JoinClusterAnswersWhatTheStandInAssignedAndServesServerInfoAndAssemblyUrls() {
			var channel = PlayerIO.GetChannel();
			var request = Server("machine-j", 5001, 5002);
			var reply = Join(channel, request);
			var joined = backend.Server.JoinedServers[reply.InstanceId];
			AssertSameFields(request, joined.Request);
			AssertSameFields(joined.Reply, reply);
			Assert.Equal(new[] { 5001, 5002 }, reply.ValidEndpoints.Select(endpoint => endpoint.Port));

			// The calls below authenticate as the joined server through this token.
			channel.token = reply.InstanceId;
			// Asking by machine id gives back the ports that machine joined with.
			Assert.Equal(new[] { 5001, 5002 }, channel.GetServerInfo("machine-j"));
			Assert.Equal(backend.Server.Settings.GameAssemblyUrls["test-code"], BackendFixture.Wait<List<string>>((ok, fail) =>
				channel.GetGameAssemblyUrl(request.ClusterAccessKey, "test-code", "machine-j", ok, fail)));

			// The same request with a changed key must be refused with AccessDenied.
			request.ClusterAccessKey = "wrong-key";
			Assert.Equal(ErrorCode.AccessDenied, Assert.Throws<PlayerIOError>(() => Join(channel, request)).ErrorCode);
		}

		[Fact]
		public void AHeartbeatWithRoomsAndResourcesReachesTheBackendFieldForField() {
			var channel = PlayerIO.GetChannel();
			var id = Join(channel, Server("machine-h", 5003)).InstanceId;
			channel.token = id;
			// CodeTicks needs more than 32 bits, so a field narrowed on the wire would show.
			var usage = new Channel.GameUsage { GameId = 1, CodeTicks = 1L << 40 };
			uint n = 100;
			// Gives every uint counter except GameId its own value, 100, 101 and so on, so two
			// swapped counters can't compare equal.
			foreach (var counter in typeof(Channel.GameUsage).GetProperties().Where(p => p.PropertyType == typeof(uint) && p.Name != "GameId")) counter.SetValue(usage, n++);
			var room = new Channel.RoomsData { ExtendedRoomId = "hb-room", OnlineCount = 2, RoomData = Converter.Convert(new Dictionary<string, string> { { "k", "v" } }),
				OnlineUserIds = new List<uint> { 7, uint.MaxValue }, OnlinePlayerTokens = new List<string> { "t1", "t2" } };
			// A negative FreeMemory and a timestamp past 32 bits test sign and width. The second
			// usage leaves its counters at zero.
			var e = new Channel.ServerHeartbeatArguments { ServerId = id, AppDomains = 2, ServerTypes = 3, MachineCPU = 4, ProcessCPU = 5, MemoryUsage = 6, AvaliableMemory = 7, FreeMemory = -8,
				RunningRooms = new List<Channel.RoomsData> { room }, UsedResources = new List<Channel.GameUsage> { usage, new Channel.GameUsage { GameId = 2 } },
				APIRequests = 9, APIRequestsError = 10, APIRequestsFailed = 11, APIRequestsExecuting = 12, APIRequestsQueued = 13, APIRequestsTime = 14, ServerUnixTimeUtc = 1700000000123 };
			var reply = channel.ServerHeartbeat(e.ServerId, e.AppDomains, e.ServerTypes, e.MachineCPU, e.ProcessCPU, e.MemoryUsage, e.AvaliableMemory, e.FreeMemory, e.RunningRooms, e.UsedResources,
				e.APIRequests, e.APIRequestsError, e.APIRequestsFailed, e.APIRequestsExecuting, e.APIRequestsQueued, e.APIRequestsTime, e.ServerUnixTimeUtc);
			AssertSameFields(e, backend.Server.Heartbeats[id]);
			Assert.Equal(backend.Server.JoinedServers[id].Reply.APIEndpoints, reply.APIEndpoints);

			// Without a token the heartbeat is refused.
			channel.token = null;
			Assert.Throws<PlayerIOError>(() => channel.ServerHeartbeat(id, 0, 0, 0, 0, 0, 0, 0, null, null, 0, 0, 0, 0, 0, 0, 0));
		}

		[Fact]
		public void DevServerLoginChecksThePasswordAndItsKeyJoinsDevelopmentServersOnly() {
			var channel = PlayerIO.GetChannel();
			// A wrong password is refused with AccessDenied before the good login.
			Assert.Equal(ErrorCode.AccessDenied, Assert.Throws<PlayerIOError>(() => channel.DevServerLogin("developer", "wrong")).ErrorCode);
			var login = channel.DevServerLogin("developer", "dev-password");
			Assert.Equal("developer", login.Username);

			var request = Server("machine-d", 5004);
			request.ClusterAccessKey = login.ClusterAccessKey;
			// The key from a developer login fails for a server that isn't marked as a development
			// server.
			Assert.Throws<PlayerIOError>(() => Join(channel, request));
			request.IsDevelopmentServer = true;
			// Once marked, the same request joins the cluster named "development".
			Assert.Equal("development", Join(channel, request).JoinedClusterName);

			Assert.StartsWith("online", BackendFixture.Wait<string>((ok, fail) => channel.WebserviceOnlineTest(ok, fail)));
		}

		[Fact]
		public void RoomReportsChangeWhatListRoomsShows() {
			var client = backend.Connect("cl-ivy");
			BackendFixture.Wait<string>((ok, fail) => client.Multiplayer.CreateRoom("cl-room", "Report", true, new Dictionary<string, string> { { "mode", "old" } }, ok, fail));
			// Lists visible "Report" rooms with no search criteria and no paging, fresh on every
			// call.
			RoomInfo[] list() => BackendFixture.Wait<RoomInfo[]>((ok, fail) => client.Multiplayer.ListRooms("Report", null, 0, 0, ok, fail));

			// Room data sent from the room server replaces the data the room was created with.
			backend.Server.RoomServer.UpdateRoom("cl-room", true, new Dictionary<string, string> { { "mode", "new" } });
			Assert.Equal("new", Assert.Single(list()).RoomData["mode"]);
			var connection = BackendFixture.Wait<Connection>((ok, fail) => client.Multiplayer.JoinRoom("cl-room", null, ok, fail));
			// A joined connection counts as one online user.
			Assert.Equal(1, Assert.Single(list()).OnlineUsers);
			// A room marked invisible drops out of the list.
			backend.Server.RoomServer.UpdateRoom("cl-room", false, null);
			Assert.Empty(list());
			// Null data leaves the data stored before, so "new" remains.
			backend.Server.RoomServer.UpdateRoom("cl-room", true, null);
			Assert.Equal("new", Assert.Single(list()).RoomData["mode"]);

			// The last user leaving closes the room.
			connection.Disconnect();
			// The room closes some time after the disconnect, so this polls up to 50 times at 100
			// ms, about five seconds.
			for (int i = 0; i < 50 && list().Length > 0; i++) Thread.Sleep(100);
			Assert.Empty(list());
		}
	}
}
