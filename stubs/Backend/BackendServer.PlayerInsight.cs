// Stand-in for the game backend: PlayerInsight (Refresh 301, SetSegments 304, TrackInvitedBy 307,
// TrackEvents 311, TrackExternalPayment 314) and PartnerPay (Trigger 200, SetTag 203), from
// in-memory state. Players online and segments come from PlayerInsightState (BackendServer.SignIn.cs).
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace Backend {
	public partial class BackendServer {
		/// <summary>Tracked events as "userId eventType value".</summary>
		public readonly List<string> TrackedEvents = new List<string>();
		/// <summary>Tracked external payments as "userId currency amount".</summary>
		public readonly List<string> TrackedPayments = new List<string>();
		/// <summary>Tracked invitations as "userId invitingUserId invitationChannel".</summary>
		public readonly List<string> TrackedInvitations = new List<string>();
		/// <summary>Partner tag per user.</summary>
		public readonly Dictionary<string, string> PartnerTags = new Dictionary<string, string>();
		/// <summary>Trigger counts per "partner/key"; a user without a tag counts under partner "".</summary>
		public readonly Dictionary<string, uint> PartnerTriggers = new Dictionary<string, uint>();

		private void RegisterPlayerInsight() {
			On<Channel.PlayerInsightRefreshArguments, Channel.PlayerInsightRefreshSuccess>(301, (session, args) =>
				new Channel.PlayerInsightRefreshSuccess { State = PlayerInsightState(Require(session)) });
			On<Channel.PlayerInsightSetSegmentsArguments, Channel.PlayerInsightSetSegmentsSuccess>(304, (session, args) => {
				lock (this) SetSegments(Require(session).UserId, args.Segments);
				return new Channel.PlayerInsightSetSegmentsSuccess { State = PlayerInsightState(session) };
			});
			On<Channel.PlayerInsightTrackInvitedByArguments, Channel.PlayerInsightTrackInvitedBySuccess>(307, (session, args) => {
				lock (this) TrackedInvitations.Add(Require(session).UserId + " " + args.InvitingUserId + " " + args.InvitationChannel);
				return new Channel.PlayerInsightTrackInvitedBySuccess();
			});
			On<Channel.PlayerInsightTrackEventsArguments, Channel.PlayerInsightTrackEventsSuccess>(311, (session, args) => {
				var userId = Require(session).UserId;
				lock (this) foreach (var e in args.Events ?? new List<Channel.Event>()) TrackedEvents.Add(userId + " " + e.EventType + " " + e.Value);
				return new Channel.PlayerInsightTrackEventsSuccess();
			});
			On<Channel.PlayerInsightTrackExternalPaymentArguments, Channel.PlayerInsightTrackExternalPaymentSuccess>(314, (session, args) => {
				lock (this) TrackedPayments.Add(Require(session).UserId + " " + args.Currency + " " + args.Amount);
				return new Channel.PlayerInsightTrackExternalPaymentSuccess();
			});
			On<Channel.PartnerPaySetTagArguments, Channel.PartnerPaySetTagSuccess>(203, (session, args) => {
				lock (this) PartnerTags[Require(session).UserId] = args.PartnerId;
				return new Channel.PartnerPaySetTagSuccess();
			});
			On<Channel.PartnerPayTriggerArguments, Channel.PartnerPayTriggerSuccess>(200, (session, args) => {
				lock (this) {
					string partner;
					PartnerTags.TryGetValue(Require(session).UserId, out partner);
					var key = (partner ?? "") + "/" + args.Key;
					uint count;
					PartnerTriggers.TryGetValue(key, out count);
					PartnerTriggers[key] = count + args.Count;
				}
				return new Channel.PartnerPayTriggerSuccess();
			});
		}
	}
}
