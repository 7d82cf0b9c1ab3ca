/*
 * Wraps a PlayerInsightState snapshot from the Channel and reads player counts and segments from
 * it. Refresh and SetSegments both replace the whole snapshot with the one the server returns
 * before calling success. The Track methods send data without touching the snapshot. Reads between
 * calls see the last snapshot, not live values.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class PlayerInsightImpl : PlayerInsight
    {
        internal Channel Channel;

        private Channel.PlayerInsightState state;

        /// <summary>
        /// A null array stays null rather than becoming an empty list, so the Channel receives null
        /// in that case.
        /// </summary>
        internal static List<String> GetSegments(string[] playerInsightSegments)
        {
            if (playerInsightSegments != null)
                return new List<String>(playerInsightSegments);
            
            return null;
        }

        public PlayerInsightImpl(Channel channel, Channel.PlayerInsightState state)
        {
            Channel = channel;
            this.state = state;
        }

        public override int PlayersOnline
        {
            get
            {
                // A value of -1 marks a connection without the rights to read this count, and it
                // is reported as AccessDenied instead of being returned.
                if (state.PlayersOnline == -1)
                    throw new PlayerIOError(ErrorCode.AccessDenied, "The current connection does not have the rights required to read the playersonline variable.");
                return state.PlayersOnline;
            }
        }

        public override String GetSegment(String segmentGroup)
        {
            if (state.Segments != null)
            {
                // A linear search returns the value of the first entry whose key equals
                // segmentGroup. No segments or no match gives null.
                foreach (var p in state.Segments)
                {
                    if (p.Key == segmentGroup)
                    {
                        return p.Value;
                    }
                }
            }
            return null;
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightRefresh(delegate(Channel.PlayerInsightState state)
            {
                // The field is replaced before success is called, so the callback already sees the
                // new values.
                this.state = state;
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }

        public override void SetSegments(string[] playerInsightSegments, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightSetSegments(GetSegments(playerInsightSegments), delegate(Channel.PlayerInsightState state)
            {
                this.state = state;
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }

        public override void TrackInvitedBy(string invitingUserId, string invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightTrackInvitedBy(invitingUserId, invitationChannel, successCallback, errorCallback);
        }

        public override void TrackEvent(string eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // The single event is wrapped in a one-element list for the Channel's batch call.
            Channel.PlayerInsightTrackEvents(new List<Channel.Event>() { new Channel.Event { EventType = eventType, Value = value } }, successCallback, errorCallback);
        }

        public override void TrackExternalPayment(string currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PlayerInsightTrackExternalPayment(currency, amount, successCallback, errorCallback);
        }
    }
}
