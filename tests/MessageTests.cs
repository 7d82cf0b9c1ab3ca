using System.Collections.Generic;
using PlayerIOClient.Internal;
using Xunit;

namespace PlayerIOClient.Tests {
	public class MessageTests {
		/// <summary>Records each call and answers it with Reply as written to the wire and read back as O.</summary>
		class RecordingChannel : identifier76 {
			public int MethodId;
			public IMessageLite Args;
			public IMessageLite Reply;
			public override O Call<A, O, E>(int methodId, A args) {
				MethodId = methodId;
				Args = args;
				return Serializer.Deserialize<O>(Serializer.Serialize(Reply ?? new O()));
			}
			public override void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error) {
				var reply = Call<A, O, E>(methodId, args);
				if (success != null) success(reply);
			}
		}

		static identifier76.identifier367 endpoint(string type, bool enabled) {
			return new identifier76.identifier367 { identifier368 = type, identifier369 = type + "-id", identifier370 = identifier0.Convert(new Dictionary<string, string> { { "k", "v" } }), identifier371 = enabled };
		}

		[Fact]
		public void MergedRegisterEndpointsRequestReadsBackEveryField() {
			var written = new identifier76.GetHostsForIdInput { LastVersion = "v1", Endpoints = new List<identifier76.identifier367> { endpoint("email", true), endpoint("push", false) } };
			var read = Serializer.Deserialize<identifier76.GetHostsForIdInput>(Serializer.Serialize(written));
			Assert.Equal("v1", read.LastVersion);
			Assert.Equal(2, read.Endpoints.Count);
			Assert.Equal(new object[] { "email", "email-id", "k", "v", true }, new object[] { read.Endpoints[0].identifier368, read.Endpoints[0].identifier369, read.Endpoints[0].identifier370[0].identifier88, read.Endpoints[0].identifier370[0].identifier89, read.Endpoints[0].identifier371 });
			Assert.False(read.Endpoints[1].identifier371);
		}

		[Fact]
		public void ImplReadsTheRefreshReplyAndWrappersSendTheirMethodAndRequest() {
			var channel = new RecordingChannel { Reply = new identifier76.identifier364 { identifier365 = "v7", identifier366 = new List<identifier76.identifier367> { endpoint("email", true) } } };
			var notifications = new identifier39(channel);
			notifications.Refresh(null, null);
			Assert.Equal(213, channel.MethodId);
			var mine = Assert.Single(notifications.MyEndpoints);
			Assert.Equal(new object[] { "email", "email-id", "v", true }, new object[] { mine.Type, mine.Identifier, mine.Configuration["k"], mine.Enabled });

			channel.Reply = null;
			notifications.ToggleEndpoints(notifications.MyEndpoints, true, null, null);
			Assert.Equal(222, channel.MethodId);
			var toggle = Assert.IsType<identifier76.UpdateEndpointsInput>(channel.Args);
			Assert.Equal(new object[] { "v7", "email", "email-id", true }, new object[] { toggle.LastVersion, toggle.Endpoints[0].Type, toggle.Endpoints[0].Identifier, toggle.Enabled });

			new identifier54(channel, new identifier76.identifier97()).TrackEvent("jump", 2, null, null);
			Assert.Equal(311, channel.MethodId);
			var sent = Assert.Single(Assert.IsType<identifier76.ApplyEventsInputV5>(channel.Args).Events);
			Assert.Equal(new object[] { "jump", 2 }, new object[] { sent.EventType, sent.Value });
		}
	}
}
