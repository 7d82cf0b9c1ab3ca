/*
 * Wraps a set of numbered remote operations as typed methods on the abstract Channel. Each method
 * builds a fresh arguments message from its parameters and hands it, with a fixed method id, to
 * one of two abstract Call methods that a subclass implements. Most operations come in pairs: a
 * blocking overload that returns the reply, one field of it, or nothing, and a callback overload
 * that sends the same id and message and adapts the raw reply to the caller's callback. No state
 * is kept between calls. The two overloads of a pair must keep the same id, the same argument
 * fields and the same reply projection, or the sync and async paths drift apart.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace PlayerIOClient.Internal {
  public abstract partial class Channel {
    /// <summary>
    /// Blocking transport hook. A is the request message type, O the reply type and E the exception
    /// type used for failures, and the new() constraints let implementations create message
    /// instances. Every blocking wrapper below passes its own fixed methodId here and either
    /// returns or discards the O it gets back. How failures surface, including whether an E is
    /// thrown, is decided by the subclass that implements this.
    /// </summary>
    public abstract O Call<A,O,E>(Int32 methodId, A input) where A: ServiceMessage,new() where O: ServiceMessage,new() where E: Exception;
    /// <summary>
    /// Callback transport hook taking the same methodId and message as the blocking form.
    /// successCallback is typed on the raw reply O and errorCallback on E, so a wrapper's error
    /// callback parameter has to match the E it names. SimpleRegister's PlayerIORegistrationError
    /// callback is the one case where that type differs from PlayerIOError.
    /// </summary>
    public abstract void Call<A,O,E>(Int32 methodId, A input, Callback<O> successCallback, Callback<E> errorCallback) where A: ServiceMessage,new() where O: ServiceMessage,new() where E: Exception;
    /// <summary>
    /// Call 213 sends the last known version; the reply carries the current version and the
    /// endpoint list.
    /// </summary>
    public NotificationsRefreshSuccess NotificationsRefresh(System.String lastVersion) {
      // The reply message is returned unchanged. The callback overload below reuses id 213 and
      // builds the same message with only LastVersion set.
      return Call<NotificationsRefreshArguments,NotificationsRefreshSuccess,PlayerIOError>(213,new NotificationsRefreshArguments { LastVersion = lastVersion });
      }
    public void NotificationsRefresh(System.String lastVersion, Callback<NotificationsRefreshSuccess>onSuccess, Callback<PlayerIOError>onError) {
      // The null test before wrapping matters. If a null onSuccess were wrapped anyway, the lambda
      // would invoke a null delegate when a reply arrived and throw NullReferenceException.
      // Passing null leaves Call with no success callback at all, while onError goes through
      // unchanged whether it is null or not.
      Call<NotificationsRefreshArguments,NotificationsRefreshSuccess,PlayerIOError>(213,new NotificationsRefreshArguments { LastVersion = lastVersion }, 
        onSuccess != null ? new Callback<NotificationsRefreshSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// Only a callback form exists for id 216. The endpoints list reference is assigned into the
    /// message, not copied here, so the message holds the caller's own List instance.
    /// </summary>
    public void NotificationsRegisterEndpoints(System.String lastVersion, System.Collections.Generic.List<Reachable> endpoints, Callback<NotificationsRegisterEndpointsSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<NotificationsRegisterEndpointsArguments,NotificationsRegisterEndpointsSuccess,PlayerIOError>(216,new NotificationsRegisterEndpointsArguments { LastVersion = lastVersion, Endpoints = endpoints }, 
        onSuccess != null ? new Callback<NotificationsRegisterEndpointsSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// The blocking form discards the NotificationsSendSuccess that Call returns, so the caller
    /// gets nothing back beyond Call returning normally.
    /// </summary>
    public void NotificationsSend(System.Collections.Generic.List<ConnectionNotification> notifications) {
      Call<NotificationsSendArguments,NotificationsSendSuccess,PlayerIOError>(219,new NotificationsSendArguments { Notifications = notifications });
      }
    public void NotificationsSend(System.Collections.Generic.List<ConnectionNotification> notifications, Callback onSuccess, Callback<PlayerIOError> onError) {
      // The caller's parameterless Callback is adapted to Callback<NotificationsSendSuccess> by a
      // lambda that ignores r, so the reply content never reaches the caller. Every overload below
      // that takes a plain Callback uses this same adapter.
      Call<NotificationsSendArguments,NotificationsSendSuccess,PlayerIOError>(219,new NotificationsSendArguments { Notifications = notifications }, 
        onSuccess != null ? new Callback<NotificationsSendSuccess>(r => onSuccess()) : null, onError);
      }
    /// <summary>
    /// A single Enabled flag is sent together with the whole Endpoints list, under id 222, and the
    /// full reply is returned. For example, passing two keys with enabled false builds one message
    /// holding both keys and Enabled = false.
    /// </summary>
    public NotificationsToggleEndpointsSuccess NotificationsToggleEndpoints(System.String lastVersion, System.Collections.Generic.List<EndpointKey> endpoints, bool enabled) {
      return Call<NotificationsToggleEndpointsArguments,NotificationsToggleEndpointsSuccess,PlayerIOError>(222,new NotificationsToggleEndpointsArguments { LastVersion = lastVersion, Endpoints = endpoints, Enabled = enabled });
      }
    public void NotificationsToggleEndpoints(System.String lastVersion, System.Collections.Generic.List<EndpointKey> endpoints, bool enabled, Callback<NotificationsToggleEndpointsSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<NotificationsToggleEndpointsArguments,NotificationsToggleEndpointsSuccess,PlayerIOError>(222,new NotificationsToggleEndpointsArguments { LastVersion = lastVersion, Endpoints = endpoints, Enabled = enabled }, 
        onSuccess != null ? new Callback<NotificationsToggleEndpointsSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// Same shape as the toggle call but without the flag, and it uses id 225. The EndpointKey list
    /// is assigned by reference.
    /// </summary>
    public NotificationsDeleteEndpointsSuccess NotificationsDeleteEndpoints(System.String lastVersion, System.Collections.Generic.List<EndpointKey> endpoints) {
      return Call<NotificationsDeleteEndpointsArguments,NotificationsDeleteEndpointsSuccess,PlayerIOError>(225,new NotificationsDeleteEndpointsArguments { LastVersion = lastVersion, Endpoints = endpoints });
      }
    public void NotificationsDeleteEndpoints(System.String lastVersion, System.Collections.Generic.List<EndpointKey> endpoints, Callback<NotificationsDeleteEndpointsSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<NotificationsDeleteEndpointsArguments,NotificationsDeleteEndpointsSuccess,PlayerIOError>(225,new NotificationsDeleteEndpointsArguments { LastVersion = lastVersion, Endpoints = endpoints }, 
        onSuccess != null ? new Callback<NotificationsDeleteEndpointsSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// requestData is passed through Converter.Convert before it is stored in the message, while
    /// requestRecipients is assigned as given. The reply is dropped. A call with type t, data d and
    /// recipient list ids sends id 241 with RequestType t, the converted d and the ids list.
    /// </summary>
    public void GameRequestsSend(System.String requestType, Dictionary<string, string> requestData, List<string> requestRecipients) {
      Call<GameRequestsSendArguments,GameRequestsSendSuccess,PlayerIOError>(241,new GameRequestsSendArguments { RequestType = requestType, RequestData = Converter.Convert(requestData), RequestRecipients = requestRecipients });
      }
    public void GameRequestsSend(System.String requestType, Dictionary<string, string> requestData, List<string> requestRecipients, Callback onSuccess, Callback<PlayerIOError> onError) {
      // Builds exactly the same message as the blocking overload, including the Converter.Convert
      // step on requestData. Any change to that conversion has to be made in both places.
      Call<GameRequestsSendArguments,GameRequestsSendSuccess,PlayerIOError>(241,new GameRequestsSendArguments { RequestType = requestType, RequestData = Converter.Convert(requestData), RequestRecipients = requestRecipients }, 
        onSuccess != null ? new Callback<GameRequestsSendSuccess>(r => onSuccess()) : null, onError);
      }
    /// <summary>
    /// playCodes is the only argument, and the whole GameRequestsRefreshSuccess comes back to the
    /// caller.
    /// </summary>
    public GameRequestsRefreshSuccess GameRequestsRefresh(System.Collections.Generic.List<string> playCodes) {
      return Call<GameRequestsRefreshArguments,GameRequestsRefreshSuccess,PlayerIOError>(244,new GameRequestsRefreshArguments { PlayCodes = playCodes });
      }
    public void GameRequestsRefresh(System.Collections.Generic.List<string> playCodes, Callback<GameRequestsRefreshSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<GameRequestsRefreshArguments,GameRequestsRefreshSuccess,PlayerIOError>(244,new GameRequestsRefreshArguments { PlayCodes = playCodes }, 
        onSuccess != null ? new Callback<GameRequestsRefreshSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// Sends the request ids under id 247 and returns the reply message unchanged.
    /// </summary>
    public GameRequestsDeleteSuccess GameRequestsDelete(System.Collections.Generic.List<string> requestIds) {
      return Call<GameRequestsDeleteArguments,GameRequestsDeleteSuccess,PlayerIOError>(247,new GameRequestsDeleteArguments { RequestIds = requestIds });
      }
    public void GameRequestsDelete(System.Collections.Generic.List<string> requestIds, Callback<GameRequestsDeleteSuccess>onSuccess, Callback<PlayerIOError>onError) {
      // The reply reaches onSuccess whole, so the callback sees the same GameRequestsDeleteSuccess
      // the blocking form returns.
      Call<GameRequestsDeleteArguments,GameRequestsDeleteSuccess,PlayerIOError>(247,new GameRequestsDeleteArguments { RequestIds = requestIds }, 
        onSuccess != null ? new Callback<GameRequestsDeleteSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// Same pattern as the notifications refresh: lastVersion is sent under id 271 and the full
    /// reply is returned.
    /// </summary>
    public AchievementsRefreshSuccess AchievementsRefresh(System.String lastVersion) {
      return Call<AchievementsRefreshArguments,AchievementsRefreshSuccess,PlayerIOError>(271,new AchievementsRefreshArguments { LastVersion = lastVersion });
      }
    public void AchievementsRefresh(System.String lastVersion, Callback<AchievementsRefreshSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<AchievementsRefreshArguments,AchievementsRefreshSuccess,PlayerIOError>(271,new AchievementsRefreshArguments { LastVersion = lastVersion }, 
        onSuccess != null ? new Callback<AchievementsRefreshSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// The caller receives only the UserAchievements list, not the whole reply message. Any other fields of
    /// AchievementsLoadSuccess are not exposed through this wrapper.
    /// </summary>
    public System.Collections.Generic.List<AchievementProgress> AchievementsLoad(System.Collections.Generic.List<string> userIds) {
      // userIds is assigned into the message by reference and sent under id 274.
      AchievementsLoadSuccess ret = Call<AchievementsLoadArguments,AchievementsLoadSuccess,PlayerIOError>(274,new AchievementsLoadArguments { UserIds = userIds});
      // This reads UserAchievements straight off the value returned by Call, without a null check.
      return ret.UserAchievements;
      }
    public void AchievementsLoad(System.Collections.Generic.List<string> userIds, Callback<System.Collections.Generic.List<AchievementProgress>> onSuccess, Callback<PlayerIOError>onError) {
      // The success callback is handed r.UserAchievements rather than r, which keeps the async result type
      // the same as the sync return type.
      Call<AchievementsLoadArguments,AchievementsLoadSuccess,PlayerIOError>(274,new AchievementsLoadArguments { UserIds = userIds}, 
        onSuccess != null ? new Callback<AchievementsLoadSuccess>(r => onSuccess(r.UserAchievements)) : null, onError);
      }
    /// <summary>
    /// progress goes into the Progress field, whereas the Add call below fills ProgressDelta
    /// instead. Neither wrapper checks the value's range, so negative numbers reach the message
    /// unchanged.
    /// </summary>
    public AchievementsProgressSetSuccess AchievementsProgressSet(System.String achievementId, System.Int32 progress) {
      return Call<AchievementsProgressSetArguments,AchievementsProgressSetSuccess,PlayerIOError>(277,new AchievementsProgressSetArguments { AchievementId = achievementId, Progress = progress });
      }
    public void AchievementsProgressSet(System.String achievementId, System.Int32 progress, Callback<AchievementsProgressSetSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<AchievementsProgressSetArguments,AchievementsProgressSetSuccess,PlayerIOError>(277,new AchievementsProgressSetArguments { AchievementId = achievementId, Progress = progress }, 
        onSuccess != null ? new Callback<AchievementsProgressSetSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// For example, passing "x" and 5 builds { AchievementId = "x", ProgressDelta = 5 } and sends
    /// it under id 280.
    /// </summary>
    public AchievementsProgressAddSuccess AchievementsProgressAdd(System.String achievementId, System.Int32 progressDelta) {
      return Call<AchievementsProgressAddArguments,AchievementsProgressAddSuccess,PlayerIOError>(280,new AchievementsProgressAddArguments { AchievementId = achievementId, ProgressDelta = progressDelta });
      }
    public void AchievementsProgressAdd(System.String achievementId, System.Int32 progressDelta, Callback<AchievementsProgressAddSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<AchievementsProgressAddArguments,AchievementsProgressAddSuccess,PlayerIOError>(280,new AchievementsProgressAddArguments { AchievementId = achievementId, ProgressDelta = progressDelta }, 
        onSuccess != null ? new Callback<AchievementsProgressAddSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// The argument fields are the same as in the Set call (AchievementId and Progress). The two
    /// operations differ only by message type and by id, 283 here versus 277.
    /// </summary>
    public AchievementsProgressMaxSuccess AchievementsProgressMax(System.String achievementId, System.Int32 progress) {
      return Call<AchievementsProgressMaxArguments,AchievementsProgressMaxSuccess,PlayerIOError>(283,new AchievementsProgressMaxArguments { AchievementId = achievementId, Progress = progress });
      }
    public void AchievementsProgressMax(System.String achievementId, System.Int32 progress, Callback<AchievementsProgressMaxSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<AchievementsProgressMaxArguments,AchievementsProgressMaxSuccess,PlayerIOError>(283,new AchievementsProgressMaxArguments { AchievementId = achievementId, Progress = progress }, 
        onSuccess != null ? new Callback<AchievementsProgressMaxSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// Only the achievement id is sent, under id 286, and the full reply is returned.
    /// </summary>
    public AchievementsProgressCompleteSuccess AchievementsProgressComplete(System.String achievementId) {
      return Call<AchievementsProgressCompleteArguments,AchievementsProgressCompleteSuccess,PlayerIOError>(286,new AchievementsProgressCompleteArguments { AchievementId = achievementId });
      }
    public void AchievementsProgressComplete(System.String achievementId, Callback<AchievementsProgressCompleteSuccess>onSuccess, Callback<PlayerIOError>onError) {
      // As in the other pairs, the callback overload repeats the blocking message and id exactly.
      Call<AchievementsProgressCompleteArguments,AchievementsProgressCompleteSuccess,PlayerIOError>(286,new AchievementsProgressCompleteArguments { AchievementId = achievementId }, 
        onSuccess != null ? new Callback<AchievementsProgressCompleteSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// purchaseArguments is passed through Converter.Convert, and items go into the message as
    /// given; null items ask for coins only. The reply's provider arguments are converted back
    /// into a dictionary.
    /// </summary>
    public Dictionary<string, string> PayVaultPaymentInfo(System.String provider, Dictionary<string, string> purchaseArguments, System.Collections.Generic.List<BuyItem> items) {
      PayVaultPaymentInfoSuccess ret = Call<PayVaultPaymentInfoArguments,PayVaultPaymentInfoSuccess,PlayerIOError>(181,new PayVaultPaymentInfoArguments { Provider = provider, PurchaseArguments = Converter.Convert(purchaseArguments), Items = items });
      return Converter.Convert(ret.ProviderArguments);
      }
    public void PayVaultPaymentInfo(System.String provider, Dictionary<string, string> purchaseArguments, System.Collections.Generic.List<BuyItem> items, Callback<Dictionary<string, string>> onSuccess, Callback<PlayerIOError> onError) {
      // The callback path applies the same reverse conversion inside the lambda. onSuccess
      // therefore receives a Dictionary<string, string> like the one the blocking overload
      // returns, never the raw PayVaultPaymentInfoSuccess.
      Call<PayVaultPaymentInfoArguments,PayVaultPaymentInfoSuccess,PlayerIOError>(181,new PayVaultPaymentInfoArguments { Provider = provider, PurchaseArguments = Converter.Convert(purchaseArguments), Items = items }, 
        onSuccess != null ? new Callback<PayVaultPaymentInfoSuccess>(r => onSuccess(Converter.Convert(r.ProviderArguments))) : null, onError);
      }
    /// <summary>
    /// key and count are forwarded unchanged, and the empty reply is discarded.
    /// </summary>
    public void PartnerPayTrigger(System.String key, System.UInt32 count) {
      Call<PartnerPayTriggerArguments,PartnerPayTriggerSuccess,PlayerIOError>(200,new PartnerPayTriggerArguments { Key = key, Count = count });
      }
    /// <summary>
    /// count is UInt32, so callers cannot express a negative count. The lambda drops the reply
    /// before calling onSuccess.
    /// </summary>
    public void PartnerPayTrigger(System.String key, System.UInt32 count, Callback onSuccess, Callback<PlayerIOError> onError) {
      Call<PartnerPayTriggerArguments,PartnerPayTriggerSuccess,PlayerIOError>(200,new PartnerPayTriggerArguments { Key = key, Count = count }, 
        onSuccess != null ? new Callback<PartnerPayTriggerSuccess>(r => onSuccess()) : null, onError);
      }
    /// <summary>
    /// Sends partnerId under id 203 and returns nothing. The PartnerPaySetTagSuccess reply is
    /// discarded.
    /// </summary>
    public void PartnerPaySetTag(System.String partnerId) {
      Call<PartnerPaySetTagArguments,PartnerPaySetTagSuccess,PlayerIOError>(203,new PartnerPaySetTagArguments { PartnerId = partnerId });
      }
    public void PartnerPaySetTag(System.String partnerId, Callback onSuccess, Callback<PlayerIOError> onError) {
      Call<PartnerPaySetTagArguments,PartnerPaySetTagSuccess,PlayerIOError>(203,new PartnerPaySetTagArguments { PartnerId = partnerId }, 
        onSuccess != null ? new Callback<PartnerPaySetTagSuccess>(r => onSuccess()) : null, onError);
      }
    /// <summary>
    /// The request carries no arguments. The reply is reduced to its State segments.
    /// </summary>
    public PlayerInsightSegments PlayerInsightRefresh() {
      // An empty object initializer still creates a new PlayerInsightRefreshArguments, so Call is
      // always handed a non-null message.
      PlayerInsightRefreshSuccess ret = Call<PlayerInsightRefreshArguments,PlayerInsightRefreshSuccess,PlayerIOError>(301,new PlayerInsightRefreshArguments { });
      return ret.State;
      }
    public void PlayerInsightRefresh(Callback<PlayerInsightSegments>onSuccess, Callback<PlayerIOError>onError) {
      // The callback receives r.State, matching what the sync overload returns.
      Call<PlayerInsightRefreshArguments,PlayerInsightRefreshSuccess,PlayerIOError>(301,new PlayerInsightRefreshArguments { }, 
        onSuccess != null ? new Callback<PlayerInsightRefreshSuccess>(r => onSuccess(r.State)) : null, onError);
      }
    /// <summary>
    /// Returns only ret.State, the same PlayerInsightSegments type the refresh call returns, so
    /// callers handle both results the same way. segments is assigned by reference under id 304.
    /// </summary>
    public PlayerInsightSegments PlayerInsightSetSegments(System.Collections.Generic.List<string> segments) {
      PlayerInsightSetSegmentsSuccess ret = Call<PlayerInsightSetSegmentsArguments,PlayerInsightSetSegmentsSuccess,PlayerIOError>(304,new PlayerInsightSetSegmentsArguments { Segments = segments});
      return ret.State;
      }
    public void PlayerInsightSetSegments(System.Collections.Generic.List<string> segments, Callback<PlayerInsightSegments> onSuccess, Callback<PlayerIOError>onError) {
      // The callback receives r.State only, mirroring the sync overload.
      Call<PlayerInsightSetSegmentsArguments,PlayerInsightSetSegmentsSuccess,PlayerIOError>(304,new PlayerInsightSetSegmentsArguments { Segments = segments}, 
        onSuccess != null ? new Callback<PlayerInsightSetSegmentsSuccess>(r => onSuccess(r.State)) : null, onError);
      }
    /// <summary>
    /// Both strings are sent as given under id 307. Nothing here checks them for null or empty.
    /// </summary>
    public void PlayerInsightTrackInvitedBy(System.String invitingUserId, System.String invitationChannel) {
      Call<PlayerInsightTrackInvitedByArguments,PlayerInsightTrackInvitedBySuccess,PlayerIOError>(307,new PlayerInsightTrackInvitedByArguments { InvitingUserId = invitingUserId, InvitationChannel = invitationChannel });
      }
    public void PlayerInsightTrackInvitedBy(System.String invitingUserId, System.String invitationChannel, Callback onSuccess, Callback<PlayerIOError> onError) {
      Call<PlayerInsightTrackInvitedByArguments,PlayerInsightTrackInvitedBySuccess,PlayerIOError>(307,new PlayerInsightTrackInvitedByArguments { InvitingUserId = invitingUserId, InvitationChannel = invitationChannel }, 
        onSuccess != null ? new Callback<PlayerInsightTrackInvitedBySuccess>(r => onSuccess()) : null, onError);
      }
    /// <summary>
    /// The events list is assigned by reference under id 311, and its contents are not inspected
    /// here.
    /// </summary>
    public void PlayerInsightTrackEvents(System.Collections.Generic.List<PlayerInsightEvent> events) {
      Call<PlayerInsightTrackEventsArguments,PlayerInsightTrackEventsSuccess,PlayerIOError>(311,new PlayerInsightTrackEventsArguments { Events = events });
      }
    public void PlayerInsightTrackEvents(System.Collections.Generic.List<PlayerInsightEvent> events, Callback onSuccess, Callback<PlayerIOError> onError) {
      Call<PlayerInsightTrackEventsArguments,PlayerInsightTrackEventsSuccess,PlayerIOError>(311,new PlayerInsightTrackEventsArguments { Events = events }, 
        onSuccess != null ? new Callback<PlayerInsightTrackEventsSuccess>(r => onSuccess()) : null, onError);
      }
    /// <summary>
    /// currency and the Int32 amount are forwarded unchanged under id 314. The reply is dropped.
    /// </summary>
    public void PlayerInsightTrackExternalPayment(System.String currency, System.Int32 amount) {
      Call<PlayerInsightTrackExternalPaymentArguments,PlayerInsightTrackExternalPaymentSuccess,PlayerIOError>(314,new PlayerInsightTrackExternalPaymentArguments { Currency = currency, Amount = amount });
      }
    public void PlayerInsightTrackExternalPayment(System.String currency, System.Int32 amount, Callback onSuccess, Callback<PlayerIOError> onError) {
      Call<PlayerInsightTrackExternalPaymentArguments,PlayerInsightTrackExternalPaymentSuccess,PlayerIOError>(314,new PlayerInsightTrackExternalPaymentArguments { Currency = currency, Amount = amount }, 
        onSuccess != null ? new Callback<PlayerInsightTrackExternalPaymentSuccess>(r => onSuccess()) : null, onError);
      }
    /// <summary>
    /// Each connect call shares a tail of playerInsightSegments, clientAPI and clientInfo, and
    /// clientInfo is passed through Converter.Convert before it is stored. The blocking form
    /// returns the whole SimpleConnectSuccess, sent under id 400.
    /// </summary>
    public SimpleConnectSuccess SimpleConnect(System.String gameId, System.String usernameOrEmail, System.String password, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo) {
      return Call<SimpleConnectArguments,SimpleConnectSuccess,PlayerIOError>(400,new SimpleConnectArguments { GameId = gameId, UsernameOrEmail = usernameOrEmail, Password = password, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) });
      }
    public void SimpleConnect(System.String gameId, System.String usernameOrEmail, System.String password, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo, Callback<SimpleConnectSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<SimpleConnectArguments,SimpleConnectSuccess,PlayerIOError>(400,new SimpleConnectArguments { GameId = gameId, UsernameOrEmail = usernameOrEmail, Password = password, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, 
        onSuccess != null ? new Callback<SimpleConnectSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// This is the only wrapper whose error type is PlayerIORegistrationError rather than
    /// PlayerIOError. extraData and clientInfo are each passed through Converter.Convert, and the
    /// other nine parameters are assigned directly.
    /// </summary>
    public SimpleRegisterSuccess SimpleRegister(System.String gameId, System.String username, System.String password, System.String email, System.String captchaKey, System.String captchaValue, Dictionary<string, string> extraData, System.String partnerId, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo) {
      return Call<SimpleRegisterArguments,SimpleRegisterSuccess,PlayerIORegistrationError>(403,new SimpleRegisterArguments { GameId = gameId, Username = username, Password = password, Email = email, CaptchaKey = captchaKey, CaptchaValue = captchaValue, ExtraData = Converter.Convert(extraData), PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) });
      }
    /// <summary>
    /// onError must be a Callback&lt;PlayerIORegistrationError&gt; because that is the E type
    /// argument given to Call here. Changing one without the other would not compile.
    /// </summary>
    public void SimpleRegister(System.String gameId, System.String username, System.String password, System.String email, System.String captchaKey, System.String captchaValue, Dictionary<string, string> extraData, System.String partnerId, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo, Callback<SimpleRegisterSuccess>onSuccess, Callback<PlayerIORegistrationError>onError) {
      Call<SimpleRegisterArguments,SimpleRegisterSuccess,PlayerIORegistrationError>(403,new SimpleRegisterArguments { GameId = gameId, Username = username, Password = password, Email = email, CaptchaKey = captchaKey, CaptchaValue = captchaValue, ExtraData = Converter.Convert(extraData), PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, 
        onSuccess != null ? new Callback<SimpleRegisterSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// Sends only gameId and usernameOrEmail, under id 406, and the reply is dropped.
    /// </summary>
    public void SimpleRecoverPassword(System.String gameId, System.String usernameOrEmail) {
      Call<SimpleRecoverPasswordArguments,SimpleRecoverPasswordSuccess,PlayerIOError>(406,new SimpleRecoverPasswordArguments { GameId = gameId, UsernameOrEmail = usernameOrEmail });
      }
    public void SimpleRecoverPassword(System.String gameId, System.String usernameOrEmail, Callback onSuccess, Callback<PlayerIOError> onError) {
      Call<SimpleRecoverPasswordArguments,SimpleRecoverPasswordSuccess,PlayerIOError>(406,new SimpleRecoverPasswordArguments { GameId = gameId, UsernameOrEmail = usernameOrEmail }, 
        onSuccess != null ? new Callback<SimpleRecoverPasswordSuccess>(r => onSuccess()) : null, onError);
      }
    /// <summary>
    /// Same shape as SimpleConnect, with userId and gameAuthToken in place of the username and
    /// password, and it uses id 412.
    /// </summary>
    public KongregateConnectSuccess KongregateConnect(System.String gameId, System.String userId, System.String gameAuthToken, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo) {
      return Call<KongregateConnectArguments,KongregateConnectSuccess,PlayerIOError>(412,new KongregateConnectArguments { GameId = gameId, UserId = userId, GameAuthToken = gameAuthToken, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) });
      }
    public void KongregateConnect(System.String gameId, System.String userId, System.String gameAuthToken, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo, Callback<KongregateConnectSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<KongregateConnectArguments,KongregateConnectSuccess,PlayerIOError>(412,new KongregateConnectArguments { GameId = gameId, UserId = userId, GameAuthToken = gameAuthToken, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, 
        onSuccess != null ? new Callback<KongregateConnectSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// width and height are Int32 values forwarded without bounds checks, and the whole reply is
    /// returned.
    /// </summary>
    public SimpleGetCaptchaSuccess SimpleGetCaptcha(System.String gameId, System.Int32 width, System.Int32 height) {
      return Call<SimpleGetCaptchaArguments,SimpleGetCaptchaSuccess,PlayerIOError>(415,new SimpleGetCaptchaArguments { GameId = gameId, Width = width, Height = height });
      }
    public void SimpleGetCaptcha(System.String gameId, System.Int32 width, System.Int32 height, Callback<SimpleGetCaptchaSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<SimpleGetCaptchaArguments,SimpleGetCaptchaSuccess,PlayerIOError>(415,new SimpleGetCaptchaArguments { GameId = gameId, Width = width, Height = height }, 
        onSuccess != null ? new Callback<SimpleGetCaptchaSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// accessToken and partnerId sit between gameId and the shared segments, clientAPI and
    /// clientInfo tail, and the call uses id 418.
    /// </summary>
    public FacebookOAuthConnectSuccess FacebookOAuthConnect(System.String gameId, System.String accessToken, System.String partnerId, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo) {
      return Call<FacebookOAuthConnectArguments,FacebookOAuthConnectSuccess,PlayerIOError>(418,new FacebookOAuthConnectArguments { GameId = gameId, AccessToken = accessToken, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) });
      }
    public void FacebookOAuthConnect(System.String gameId, System.String accessToken, System.String partnerId, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo, Callback<FacebookOAuthConnectSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<FacebookOAuthConnectArguments,FacebookOAuthConnectSuccess,PlayerIOError>(418,new FacebookOAuthConnectArguments { GameId = gameId, AccessToken = accessToken, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, 
        onSuccess != null ? new Callback<FacebookOAuthConnectSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// steamAppId and steamSessionTicket are strings passed as given under id 421.
    /// </summary>
    public SteamConnectSuccess SteamConnect(System.String gameId, System.String steamAppId, System.String steamSessionTicket, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo) {
      return Call<SteamConnectArguments,SteamConnectSuccess,PlayerIOError>(421,new SteamConnectArguments { GameId = gameId, SteamAppId = steamAppId, SteamSessionTicket = steamSessionTicket, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) });
      }
    public void SteamConnect(System.String gameId, System.String steamAppId, System.String steamSessionTicket, System.Collections.Generic.List<string> playerInsightSegments, System.String clientAPI, Dictionary<string, string> clientInfo, Callback<SteamConnectSuccess>onSuccess, Callback<PlayerIOError>onError) {
      Call<SteamConnectArguments,SteamConnectSuccess,PlayerIOError>(421,new SteamConnectArguments { GameId = gameId, SteamAppId = steamAppId, SteamSessionTicket = steamSessionTicket, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, 
        onSuccess != null ? new Callback<SteamConnectSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// All fourteen parameters map one to one onto JoinClusterArguments fields of the same names.
    /// ports is an Int32 list and the six hardware figures are UInt32. When editing, keep each
    /// parameter paired with its matching field assignment.
    /// </summary>
    public JoinClusterSuccess JoinCluster(System.String clusterAccessKey, System.Boolean isDevelopmentServer, System.Collections.Generic.List<System.Int32> ports, System.String machineName, System.String version, System.String machineId, System.String os, System.String cpu, System.UInt32 cpuCores, System.UInt32 cpuLogicalCores, System.UInt32 cpuAddressWidth, System.UInt32 cpuMaxClockSpeed, System.UInt32 ramMegabytes, System.UInt32 ramSpeed) {
      return Call<JoinClusterArguments,JoinClusterSuccess,PlayerIOError>(504,new JoinClusterArguments { ClusterAccessKey = clusterAccessKey, IsDevelopmentServer = isDevelopmentServer, Ports = ports, MachineName = machineName, Version = version, MachineId = machineId, Os = os, Cpu = cpu, CpuCores = cpuCores, CpuLogicalCores = cpuLogicalCores, CpuAddressWidth = cpuAddressWidth, CpuMaxClockSpeed = cpuMaxClockSpeed, RamMegabytes = ramMegabytes, RamSpeed = ramSpeed });
      }
    public void JoinCluster(System.String clusterAccessKey, System.Boolean isDevelopmentServer, System.Collections.Generic.List<System.Int32> ports, System.String machineName, System.String version, System.String machineId, System.String os, System.String cpu, System.UInt32 cpuCores, System.UInt32 cpuLogicalCores, System.UInt32 cpuAddressWidth, System.UInt32 cpuMaxClockSpeed, System.UInt32 ramMegabytes, System.UInt32 ramSpeed, Callback<JoinClusterSuccess>onSuccess, Callback<PlayerIOError>onError) {
      // Mirrors the blocking JoinCluster field for field under id 504, and the reply passes to
      // onSuccess unchanged.
      Call<JoinClusterArguments,JoinClusterSuccess,PlayerIOError>(504,new JoinClusterArguments { ClusterAccessKey = clusterAccessKey, IsDevelopmentServer = isDevelopmentServer, Ports = ports, MachineName = machineName, Version = version, MachineId = machineId, Os = os, Cpu = cpu, CpuCores = cpuCores, CpuLogicalCores = cpuLogicalCores, CpuAddressWidth = cpuAddressWidth, CpuMaxClockSpeed = cpuMaxClockSpeed, RamMegabytes = ramMegabytes, RamSpeed = ramSpeed }, 
        onSuccess != null ? new Callback<JoinClusterSuccess>(r => onSuccess(r)) : null, onError);
      }
    /// <summary>
    /// Seventeen values map onto ServerHeartbeatArguments with their spelling kept: avaliableMemory
    /// feeds AvaliableMemory, and each aPIRequests parameter feeds the matching APIRequests field.
    /// The CPU and memory figures are Int32, the request counters UInt32 and serverUnixTimeUtc
    /// Int64.
    /// </summary>
    public ServerHeartbeatSuccess ServerHeartbeat(System.String serverId, System.Int32 appDomains, System.Int32 serverTypes, System.Int32 machineCPU, System.Int32 processCPU, System.Int32 memoryUsage, System.Int32 avaliableMemory, System.Int32 freeMemory, System.Collections.Generic.List<ServerInfo> runningRooms, System.Collections.Generic.List<BeammServer> usedResources, System.UInt32 aPIRequests, System.UInt32 aPIRequestsError, System.UInt32 aPIRequestsFailed, System.UInt32 aPIRequestsExecuting, System.UInt32 aPIRequestsQueued, System.UInt32 aPIRequestsTime, System.Int64 serverUnixTimeUtc) {
      return Call<ServerHeartbeatArguments,ServerHeartbeatSuccess,PlayerIOError>(510,new ServerHeartbeatArguments { ServerId = serverId, AppDomains = appDomains, ServerTypes = serverTypes, MachineCPU = machineCPU, ProcessCPU = processCPU, MemoryUsage = memoryUsage, AvaliableMemory = avaliableMemory, FreeMemory = freeMemory, RunningRooms = runningRooms, UsedResources = usedResources, APIRequests = aPIRequests, APIRequestsError = aPIRequestsError, APIRequestsFailed = aPIRequestsFailed, APIRequestsExecuting = aPIRequestsExecuting, APIRequestsQueued = aPIRequestsQueued, APIRequestsTime = aPIRequestsTime, ServerUnixTimeUtc = serverUnixTimeUtc });
      }
    public void ServerHeartbeat(System.String serverId, System.Int32 appDomains, System.Int32 serverTypes, System.Int32 machineCPU, System.Int32 processCPU, System.Int32 memoryUsage, System.Int32 avaliableMemory, System.Int32 freeMemory, System.Collections.Generic.List<ServerInfo> runningRooms, System.Collections.Generic.List<BeammServer> usedResources, System.UInt32 aPIRequests, System.UInt32 aPIRequestsError, System.UInt32 aPIRequestsFailed, System.UInt32 aPIRequestsExecuting, System.UInt32 aPIRequestsQueued, System.UInt32 aPIRequestsTime, System.Int64 serverUnixTimeUtc, Callback<ServerHeartbeatSuccess>onSuccess, Callback<PlayerIOError>onError) {
      // Builds the same message as the blocking heartbeat under id 510. Because every field is set
      // in two places, a new field must be added to both overloads.
      Call<ServerHeartbeatArguments,ServerHeartbeatSuccess,PlayerIOError>(510,new ServerHeartbeatArguments { ServerId = serverId, AppDomains = appDomains, ServerTypes = serverTypes, MachineCPU = machineCPU, ProcessCPU = processCPU, MemoryUsage = memoryUsage, AvaliableMemory = avaliableMemory, FreeMemory = freeMemory, RunningRooms = runningRooms, UsedResources = usedResources, APIRequests = aPIRequests, APIRequestsError = aPIRequestsError, APIRequestsFailed = aPIRequestsFailed, APIRequestsExecuting = aPIRequestsExecuting, APIRequestsQueued = aPIRequestsQueued, APIRequestsTime = aPIRequestsTime, ServerUnixTimeUtc = serverUnixTimeUtc }, 
        onSuccess != null ? new Callback<ServerHeartbeatSuccess>(r => onSuccess(r)) : null, onError);
      }
    public System.Collections.Generic.List<System.String> GetGameAssemblyUrl(System.String clusterAccessKey, System.String gameCodeId, System.String machineId) {
      // clusterAccessKey, gameCodeId and machineId go in under id 513. As with AchievementsLoad,
      // only one list from the reply is handed back.
      GetGameAssemblyUrlSuccess ret = Call<GetGameAssemblyUrlArguments,GetGameAssemblyUrlSuccess,PlayerIOError>(513,new GetGameAssemblyUrlArguments { ClusterAccessKey = clusterAccessKey, GameCodeId = gameCodeId, MachineId = machineId});
      return ret.FileUrls;
      }
    public void GetGameAssemblyUrl(System.String clusterAccessKey, System.String gameCodeId, System.String machineId, Callback<System.Collections.Generic.List<System.String>> onSuccess, Callback<PlayerIOError>onError) {
      // The callback receives r.FileUrls (the assembly sources), matching the sync return type.
      Call<GetGameAssemblyUrlArguments,GetGameAssemblyUrlSuccess,PlayerIOError>(513,new GetGameAssemblyUrlArguments { ClusterAccessKey = clusterAccessKey, GameCodeId = gameCodeId, MachineId = machineId}, 
        onSuccess != null ? new Callback<GetGameAssemblyUrlSuccess>(r => onSuccess(r.FileUrls)) : null, onError);
      }
    }
}
