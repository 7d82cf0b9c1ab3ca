/*
 * Declares the player insight API: reading online players and segments, refreshing them, setting
 * segments, and tracking invites, events and external payments. Each operation has a full form
 * with success and error callbacks and a shorter overload that passes null for the error callback.
 * Reads return at once, while the rest report through callbacks.
 */
using System;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    public abstract class PlayerInsight
    {
        /// <summary>
        /// PlayerInsightImpl throws AccessDenied here when the connection may not read this value.
        /// </summary>
        public abstract int PlayersOnline { get; }
        public abstract void SetSegments(string[] segments, Callback successCallback, Callback<PlayerIOError> errorCallback);
        public abstract String GetSegment(String segmentGroup);
        public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
        public abstract void TrackInvitedBy(String invitingUserId, String invitationChannel, Callback successCallback, Callback<PlayerIOError> errorCallback);
        public abstract void TrackEvent(String eventType, int value, Callback successCallback, Callback<PlayerIOError> errorCallback);
        public abstract void TrackExternalPayment(String currency, int amount, Callback successCallback, Callback<PlayerIOError> errorCallback);
        
        public void SetSegments(string[] segments, Callback successCallback) { SetSegments(segments, successCallback, null); }
        public void Refresh(Callback successCallback) { Refresh(successCallback, null); }
        public void TrackInvitedBy(String invitingUserId, String invitationChannel, Callback successCallback) { TrackInvitedBy(invitingUserId, invitationChannel, successCallback, null); }
        public void TrackEvent(String eventType, int value, Callback successCallback) { TrackEvent(eventType, value, successCallback, null); }
        public void TrackExternalPayment(String currency, int amount, Callback successCallback) { TrackExternalPayment(currency, amount, successCallback, null); }
    }
}
