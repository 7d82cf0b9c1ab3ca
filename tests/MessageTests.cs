/*
 * Checks protobuf messages of the API channel without a server. One test writes a request with
 * Serializer and reads it back. The other puts a RecordingChannel in place of the network, so the
 * Notifications and PlayerInsight implementations can be driven directly. The method id and
 * argument message of their last call are then inspected.
 */
using System.Collections.Generic;
using PlayerIOClient.Internal;
using Xunit;

namespace PlayerIOClient.Tests {
	public class MessageTests {
		/// <summary>Records each call and answers it with Reply as written to the wire and read back as O.</summary>
		class RecordingChannel : Channel {
			public int MethodId;
			public IMessageLite Args;
			public IMessageLite Reply;
			public override O Call<A, O, E>(int methodId, A args) {
				MethodId = methodId;
				Args = args;
				// Sending the reply through Serialize and Deserialize gives the caller what a real
				// wire round trip would, and a null Reply becomes an empty message of type O.
				return Serializer.Deserialize<O>(Serializer.Serialize(Reply ?? new O()));
			}
			/// <summary>
			/// Calls success on the calling thread before returning and never calls error, so the
			/// implementation's state is set by the time the test reads it.
			/// </summary>
			public override void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error) {
				var reply = Call<A, O, E>(methodId, args);
				if (success != null) success(reply);
			}
		}

		static Channel.Reachable endpoint(string type, bool enabled) {
			// Configuration is a list of key-value pairs built from a dictionary with the single
			// pair k = v.
			return new Channel.Reachable { Type = type, Identifier = type + "-id", Configuration = Converter.Convert(new Dictionary<string, string> { { "k", "v" } }), Enabled = enabled };
		}

		[Fact]
		public void MergedRegisterEndpointsRequestReadsBackEveryField() {
			var written = new Channel.NotificationsRegisterEndpointsArguments { LastVersion = "v1", Endpoints = new List<Channel.Reachable> { endpoint("email", true), endpoint("push", false) } };
			var read = Serializer.Deserialize<Channel.NotificationsRegisterEndpointsArguments>(Serializer.Serialize(written));
			Assert.Equal("v1", read.LastVersion);
			Assert.Equal(2, read.Endpoints.Count);
			Assert.Equal(new object[] { "email", "email-id", "k", "v", true }, new object[] { read.Endpoints[0].Type, read.Endpoints[0].Identifier, read.Endpoints[0].Configuration[0].Key, read.Endpoints[0].Configuration[0].Value, read.Endpoints[0].Enabled });
			Assert.False(read.Endpoints[1].Enabled);
		}

		[Fact]
		public void ImplReadsTheRefreshReplyAndWrappersSendTheirMethodAndRequest() {
			var channel = new RecordingChannel { Reply = new Channel.NotificationsRefreshSuccess { Version = "v7", Endpoints = new List<Channel.Reachable> { endpoint("email", true) } } };
			var notifications = new NotificationsImpl(channel);
			// Null callbacks are allowed, since the recording channel checks success for null.
			notifications.Refresh(null, null);
			Assert.Equal(213, channel.MethodId);
			var mine = Assert.Single(notifications.MyEndpoints);
			// On the wire the configuration is a list of pairs, while the implementation's
			// endpoint indexes it by key.
			Assert.Equal(new object[] { "email", "email-id", "v", true }, new object[] { mine.Type, mine.Identifier, mine.Configuration["k"], mine.Enabled });

			// With no reply set, the toggle gets an empty success message.
			channel.Reply = null;
			notifications.ToggleEndpoints(notifications.MyEndpoints, true, null, null);
			Assert.Equal(222, channel.MethodId);
			var toggle = Assert.IsType<Channel.NotificationsToggleEndpointsArguments>(channel.Args);
			// The toggle sends the version remembered from the last refresh, "v7".
			Assert.Equal(new object[] { "v7", "email", "email-id", true }, new object[] { toggle.LastVersion, toggle.Endpoints[0].Type, toggle.Endpoints[0].Identifier, toggle.Enabled });

			// A fresh PlayerInsight state is enough to track an event, and it goes out as one
			// event carrying its type and value.
			new PlayerInsightImpl(channel, new Channel.PlayerInsightState()).TrackEvent("jump", 2, null, null);
			Assert.Equal(311, channel.MethodId);
			var sent = Assert.Single(Assert.IsType<Channel.PlayerInsightTrackEventsArguments>(channel.Args).Events);
			Assert.Equal(new object[] { "jump", 2 }, new object[] { sent.EventType, sent.Value });
		}
	}
}
