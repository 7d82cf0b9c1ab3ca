using System.Text;
using System.Security.Cryptography;
using System;
using PlayerIOClient.Internal;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using System.Threading;

namespace PlayerIOClient {

	public class BuyItemInfo : IEnumerable<KeyValuePair<string, object>> {
		public string ItemKey { get; private set; }

		internal CoreObject<string> Core = new BuyItemInfoCore();

		public BuyItemInfo(string itemKey) {
			ItemKey = itemKey;
		}

		public override string ToString() {
			return Core.ToString();
		}

		public int Count { get { return Core.Values.Count; } }

		public object this[string propertyExpression] { get { return GetValue(propertyExpression); } }

		public ICollection<string> Properties { get { return Core.Values.Keys; } }

		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() {
			foreach (var kv in Core.Values) {
				yield return new KeyValuePair<string, object>(kv.Key, kv.Value.GetAsObject());
			}
		}

		/// <summary>
		/// The same converted pairs as the generic enumerator.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		// collection
		public void Clear() {
			// The keys are copied first because Remove changes Core.Values, and enumerating a
			// dictionary while it is modified throws.
			string[] keys = new string[Core.Values.Keys.Count];
			Core.Values.Keys.CopyTo(keys, 0);
			Array.ForEach(keys, k => Remove(k));
		}

		public BuyItemInfo Remove(string propertyExpression) {
			Core.PerformDeepAction(propertyExpression, PropertyAction.Remove, null);
			return this;
		}

		public bool Contains(string propertyExpression) {
			var val = Core.PerformDeepAction(propertyExpression, PropertyAction.Get, null);
			// ReferenceEquals compares references, so an equality operator defined on the value
			// type cannot affect the null test.
			return !ReferenceEquals(val, null);
		}

		public bool TryGetValue(string propertyExpression, out object value) {
			var val = Core.PerformDeepAction(propertyExpression, PropertyAction.Get, null);
			if (!ReferenceEquals(val, null)) {
				value = val.GetAsObject();
				return true;
			}
			else {
				value = null;
				return false;
			}
		}

		// object value getters
		public object GetValue(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? null : val.GetAsObject();
		}

		/// <summary>
		/// Overloads without a default pass true to DeepGet and call the getter directly; what
		/// happens for a missing property is left to DeepGet. Overloads with a default pass false
		/// and return the default when the value is null.
		/// </summary>
		public string GetString(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetString();
		}

		public string GetString(string propertyExpression, string defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetString();
		}

		public int GetInt(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetInt();
		}

		public int GetInt(string propertyExpression, int defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetInt();
		}

		public uint GetUInt(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetUInt();
		}

		public uint GetUInt(string propertyExpression, uint defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetUInt();
		}

		public long GetLong(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetLong();
		}

		public long GetLong(string propertyExpression, long defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetLong();
		}

		public bool GetBool(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetBool();
		}

		public bool GetBool(string propertyExpression, bool defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetBool();
		}

		public float GetFloat(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetFloat();
		}

		public float GetFloat(string propertyExpression, float defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetFloat();
		}

		public double GetDouble(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetDouble();
		}

		public double GetDouble(string propertyExpression, double defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetDouble();
		}

		/// <summary>
		/// Unlike the scalar getters, the reference-type getters without a default return null for
		/// a missing property.
		/// </summary>
		public byte[] GetBytes(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? null : val.GetBytes();
		}

		public byte[] GetBytes(string propertyExpression, byte[] defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetBytes();
		}
		
		public DateTime GetDateTime(string propertyExpression) {
			return Core.DeepGet(propertyExpression, true).GetDateTime();
		}
		
		public DateTime GetDateTime(string propertyExpression, DateTime defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetDateTime();
		}

		public DatabaseObject GetObject(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? null : val.GetObject();
		}

		public DatabaseArray GetArray(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? null : val.GetArray();
		}

		// value setters
		public BuyItemInfo Set(string propertyExpression, string value) {
			Core.DeepSet(propertyExpression, new CoreValue.StringValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, int value) {
			Core.DeepSet(propertyExpression, new CoreValue.IntValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, uint value) {
			Core.DeepSet(propertyExpression, new CoreValue.UIntValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, long value) {
			Core.DeepSet(propertyExpression, new CoreValue.LongValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, bool value) {
			Core.DeepSet(propertyExpression, new CoreValue.BoolValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, float value) {
			Core.DeepSet(propertyExpression, new CoreValue.FloatValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, double value) {
			Core.DeepSet(propertyExpression, new CoreValue.DoubleValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, byte[] value) {
			Core.DeepSet(propertyExpression, new CoreValue.ByteArrayValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, DateTime value) {
			Core.DeepSet(propertyExpression, new CoreValue.DateTimeValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, DatabaseObject value) {
			Core.DeepSet(propertyExpression, new CoreValue.DatabaseObjectValue(value));
			return this;
		}

		public BuyItemInfo Set(string propertyExpression, DatabaseArray value) {
			Core.DeepSet(propertyExpression, new CoreValue.DatabaseArrayValue(value));
			return this;
		}
	}

	// QuickConnect ------
	public sealed class ServerEndpoint {
		public ServerEndpoint(string address, int port) {
			Address = address;
			Port = port;
		}
		
		public string Address { get; private set; }
		public int Port { get; private set; }
	}

	// temp data types -----
	public class RoomInfo {
		internal RoomInfo(string id, string roomType, int onlineUsers, Dictionary<string, string> roomData) {
			this.Id = id;
			this.RoomType = roomType;
			this.OnlineUsers = onlineUsers;
			// A null roomData becomes an empty dictionary, so RoomData is never null.
			this.RoomData = roomData ?? new Dictionary<string, string>();
		}

		public string Id { get; private set; }
		public string RoomType { get; private set; }
		public int OnlineUsers { get; private set; }
		public Dictionary<string, string> RoomData { get; private set; }
	}

	/// <summary>
	/// Contains an error code and message, reported by the 
	/// PlayerIO backend servers.
	/// </summary>
	public class PlayerIOError : Exception {
		/// <summary>
		/// The PlayerIO ErrorCode.
		/// </summary>
		public ErrorCode ErrorCode { get; private set; }
		
		/// <summary>
		/// The message is "&lt;ErrorCode&gt;; &lt;message&gt;", for example "GeneralError; text".
		/// </summary>
		public PlayerIOError(ErrorCode errorCode, string message)
			: base(errorCode.ToString() + "; " + message) {
			ErrorCode = errorCode;
		}
	}

	/// <summary>
	/// Contains an error code, a message and error messages for various
	/// things which may go wrong when registering users.
	/// </summary>
	public class PlayerIORegistrationError : PlayerIOError {
		public string UsernameError { get; private set; }
		public string PasswordError { get; private set; }
		public string EmailError { get; private set; }
		public string CaptchaError { get; private set; }

		public PlayerIORegistrationError(ErrorCode errorCode, string message,
			string usernameError, string passwordError, string emailError,
			string captchaError) : base(errorCode, message) {

			this.UsernameError = usernameError;
			this.PasswordError = passwordError;
			this.EmailError = emailError;
			this.CaptchaError = captchaError;
		}
	}

	public class SimpleGetCaptchaOutput {
		public string CaptchaKey { get; private set; }
		public string CaptchaImageUrl { get; private set; }

		internal SimpleGetCaptchaOutput(string captchaKey, string captchaImageUrl) {
			CaptchaKey = captchaKey;
			CaptchaImageUrl = captchaImageUrl;
		}
	}

	public abstract class Client {
		private Multiplayer multiplayer = null;
		private BigDB bigDB = null;
		private ErrorLog errorlog = null;
		private Notifications notifications = null;
		private GameFS gameFS = null;
		private PayVault payVault = null;
		private PlayerInsight playerInsight = null;
		private GameRequests gameRequests = null;
		private Achievements achievements = null;
		private Yahoo yahoo = null;

		public abstract string ConnectUserId { get; }
		public abstract bool ShowBranding { get; }

		protected abstract Multiplayer CreateMultiplayer();
		public abstract void Logout();
		protected abstract BigDB CreateBigDB();
		protected abstract ErrorLog CreateErrorLog();
		protected abstract Notifications CreateNotifications();
		protected abstract GameFS CreateGameFS();
		protected abstract PayVault CreatePayVault();
		protected abstract PlayerInsight CreatePlayerInsight();
		protected abstract GameRequests CreateGameRequests();
		protected abstract Achievements CreateAchievements();
		protected abstract Yahoo CreateYahoo();

		/// <summary>
		/// Each service is created on first access and then cached. A create method that throws
		/// caches nothing, so every later access calls it, and throws, again.
		/// </summary>
		public Multiplayer Multiplayer { get { return this.multiplayer ?? (this.multiplayer = CreateMultiplayer()); } }
		public BigDB BigDB { get { return this.bigDB ?? (this.bigDB = CreateBigDB()); } }
		public ErrorLog ErrorLog { get { return this.errorlog ?? (this.errorlog = CreateErrorLog()); } }
		public Notifications Notifications { get { return this.notifications ?? (this.notifications = CreateNotifications()); } }
		public GameFS GameFS { get { return this.gameFS ?? (this.gameFS = CreateGameFS()); } }
		public PayVault PayVault { get { return this.payVault ?? (this.payVault = CreatePayVault()); } }
		public PlayerInsight PlayerInsight { get { return this.playerInsight ?? (this.playerInsight = CreatePlayerInsight()); } }
		public GameRequests GameRequests { get { return this.gameRequests ?? (this.gameRequests = CreateGameRequests()); } }
		public Achievements Achievements { get { return this.achievements ?? (this.achievements = CreateAchievements()); } }
		public Yahoo Yahoo { get { return this.yahoo ?? (this.yahoo = CreateYahoo()); } }
	}

	public static class PlayerIO {
		/// <summary>
		/// A new channel is created on every call, and the URL is chosen at that moment. Changing
		/// UseSecureApiRequests affects only channels created afterwards, not existing clients.
		/// </summary>
		internal static Channel GetChannel() {
			return new Channel.HttpChannel(UseSecureApiRequests ? "https://api.playerio.com/api" : "http://api.playerio.com/api");
		}

		/// <summary>
		/// You no longer have to call this method - call PlayerIO.Authenticate, and the
		/// plugin will be automatically initialized if needed.
		/// <br/><br/>
		/// Call this method once per Unity session.
		/// </summary>
		[Obsolete("You no longer have to call UnityInit() to use Player.IO in Unity3D")]
		public static void UnityInit(object arg) { }

		/// <summary>
		///  When on, PlayerIO uses encryption for all communication with the
		///  PlayerIO API.
		/// </summary>
		public static bool UseSecureApiRequests {
			get { return useSecureApiRequests; }
			set { useSecureApiRequests = value; }
		}

		private static bool useSecureApiRequests = true;

		/// <summary>
		/// Returns a new instance on each access. Clients created through it ignore partnerId and
		/// never have isSocialNetworkUser set, so their Yahoo property throws.
		/// </summary>
		public static QuickConnect QuickConnect {
			get {
				return new QuickConnectImpl(GetChannel(), (gameId, gameFSRedirectMap, token, connectUserId, showBranding, 
					partnerId, playerInsightState) => {
					return new ClientImpl(GetChannel(), gameId, gameFSRedirectMap, token, connectUserId, showBranding, 
						false, playerInsightState);
				});
			}
		}

		/// <summary>
		/// Builds a server-side auth string of the form "&lt;unix seconds&gt;:&lt;hex HMAC-SHA1 of
		/// "&lt;unix seconds&gt;:&lt;userId&gt;"&gt;", with the shared secret as the UTF-8 key. For
		/// example, with ts = 1000 and userId "bob", the hash input is "1000:bob" and the result is
		/// "1000:" followed by 40 lowercase hex characters, since SHA-1 gives 20 bytes.
		/// </summary>
		public static string CalcAuth(string userId, string sharedSecret) {
			var ts = (int) (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
			var time = ts.ToString();
			
			var alg = new HMACSHA1(Encoding.UTF8.GetBytes(sharedSecret));
			var auth = alg.ComputeHash(Encoding.UTF8.GetBytes(time + ":" + userId));
			
			return time + ":" + toHexString(auth);
		}
		
		/// <summary>
		/// BitConverter gives "0A-1B"; removing the dashes and lowercasing gives "0a1b".
		/// </summary>
		static string toHexString(byte[] bytes) {
			return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
		}

		/// <summary>
		/// Authenticate against a specified Game description. The connectionId identifier is generated by PlayerIO's Authentication service. A connection needs to be created in the PlayerIO administration control panel beforehand. <br/><br/>
		/// The QuickConnect interface usually doesn't need a connection id since it has games authenticating with a secret key on a server side. A connection is still needed for features such as GameFS and ErrorLog to function properly.<br/><br />
		/// The successCallback is called once you have been successfully authenticated.
		/// </summary>
		public static void Connect(string gameId, string connectionId, string userId, string auth, string partnerId,
				string[] playerInsightSegments, Callback<Client> successCallback) {
			Connect(gameId, connectionId, userId, auth, partnerId, playerInsightSegments, successCallback, 
				null);
		}

		/// <summary>
		/// Authenticate against a specified Game description. The connectionId identifier is generated by PlayerIO's Authentication service. A connection needs to be created in the PlayerIO administration control panel beforehand. <br/><br/>
		/// The QuickConnect interface usually doesn't need a connection id since it has games authenticating with a secret key on a server side. A connection is still needed for features such as GameFS and ErrorLog to function properly.<br/><br />
		/// The successCallback is called once you have been successfully authenticated.
		/// </summary>
		public static void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, 
				string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback) {
			var channel = GetChannel();
			channel.Connect(gameId, connectionId, userId, auth, partnerId,
				PlayerInsightImpl.GetSegments(playerInsightSegments), GetClientAPI(), GetClientInfo(),
				result => {
					// Clients from Connect never get isSocialNetworkUser, so Yahoo is unavailable.
					// Unlike Authenticate, no play codes are sent or stored and no dialogs are
					// shown.
					var client = new ClientImpl(channel, gameId, result.GameFSRedirectMap, result.Token, result.UserId,
						result.ShowBranding, false, result.PlayerInsightState);
					if (successCallback != null)
						successCallback(client);
				}, errorCallback);
		}
		
		/// <summary>
		/// Off iOS the callback runs at once on the calling thread. On iOS it runs when the
		/// PlayLink install check completes.
		/// </summary>
		static void ensureInitialized(Callback callback) {
			if (Application.platform != RuntimePlatform.IPhonePlayer) {
				callback();
				return;
			}

			__PlayerIO_PlayLinkInstallCheck.StartCheck(callback);
		}

		// Block until a check has been performed.
		static void ensureInitialized() {
			var evt = new ManualResetEvent(false);
			ensureInitialized(() => evt.Set());
			evt.WaitOne();
		}

		/// <summary>
		/// Authenticate against a specified Game description. The connectionId identifier is generated by PlayerIO's Authentication service. A connection needs to be created in the PlayerIO administration control panel beforehand. <br/><br/>
		/// The QuickConnect interface usually doesn't need a connection id since it has games authenticating with a secret key on a server side. A connection is still needed for features such as GameFS and ErrorLog to function properly.<br/><br />
		/// The successCallback is called once you have been successfully authenticated.
		/// </summary>
		public static void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, string[] playerInsightSegments, Callback<Client> successCallback) {
			ensureInitialized();
			Authenticate(gameId, connectionId, authenticationArguments, playerInsightSegments, successCallback, null);
		}
		/// <summary>
		/// Authenticate against a specified Game description. The connectionId identifier is generated by PlayerIO's Authentication service. A connection needs to be created in the PlayerIO administration control panel beforehand. <br/><br/>
		/// The QuickConnect interface usually doesn't need a connection id since it has games authenticating with a secret key on a server side. A connection is still needed for features such as GameFS and ErrorLog to function properly.<br/><br />
		/// The successCallback is called once you have been successfully authenticated, while the errorCallback is called when an error has occurred, at which point you will have to authenticate again.
		/// </summary>
		public static void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback) {
			// All errors thrown inside this block come from the delegate, not from errorCallback.
			// On non-iOS platforms ensureInitialized runs it synchronously, so they surface to the
			// caller of Authenticate.
			ensureInitialized(() => {
				if (authenticationArguments.ContainsKey("yahoologin")) {
					switch (authenticationArguments["yahoologin"]) {
						case "auto":
							switch (Application.platform) {
								case RuntimePlatform.WindowsEditor:
								case RuntimePlatform.OSXEditor:
									// The editor popup window is not available in Unity3D Editor on Windows or Mac OS X.
									// So instead this Player.IO client library will look for a file called 'yahoo_usertoken.txt'.
									string userTokenPath = "yahoo_usertoken.txt";
									if (File.Exists(userTokenPath)) {
										using (FileStream filestream = File.OpenRead("yahoo_usertoken.txt")) {
											using (StreamReader reader = new StreamReader(filestream)) {
												// The retry carries only userToken and no yahoologin
												// key, so it takes the plain channel.Authenticate
												// branch below.
												Authenticate(gameId, connectionId, new Dictionary<string, string> {
													{ "userToken", reader.ReadToEnd() }
												}, playerInsightSegments, successCallback, errorCallback);
											}
										}
									} else {
										throw new PlayerIOError(ErrorCode.GeneralError, "When using yahoologin:auto in the Unity3D editor, you need to place a valid user token in a 'yahoo_usertoken.txt' file at '" + (new FileInfo(userTokenPath)).FullName + "'.");
									}
									break;
								case RuntimePlatform.OSXWebPlayer:
								case RuntimePlatform.WindowsWebPlayer:
								case RuntimePlatform.IPhonePlayer:
								case RuntimePlatform.Android:
									bool skipStoredCredentials = authenticationArguments.ContainsKey("skipStoredCredentials") && authenticationArguments["skipStoredCredentials"] == "true";
									if (!skipStoredCredentials && YahooCookieHandler.IsSupported) {
										using (YahooCookieHandler yahoo = YahooCookieHandler.Create(null)) {
											Dictionary<string, string> yahooCookies = yahoo.GetCookies("playerio.yahoo.com");
											string yCookie = yahooCookies.ContainsKey("Y") ? yahooCookies["Y"] : null;
											string tCookie = yahooCookies.ContainsKey("T") ? yahooCookies["T"] : null;
											
											if (!string.IsNullOrEmpty(yCookie) && !string.IsNullOrEmpty(tCookie)) {
												Authenticate(gameId, connectionId, new Dictionary<string, string>() { 
													{"yCookie", yCookie}, {"tCookie", tCookie} 
												}, 
												playerInsightSegments, successCallback, error => {
													// Stored cookies that fail to authenticate are
													// skipped on the retry, which then falls through to
													// the login dialog. This writes into the caller's
													// dictionary, so later calls with the same
													// dictionary also skip stored credentials.
													authenticationArguments["skipStoredCredentials"] = "true";
													Authenticate(gameId, connectionId, authenticationArguments, playerInsightSegments, successCallback, errorCallback);
												});
												// Only reached when both the Y and T cookies are
												// present. Otherwise execution leaves the using
												// block and continues to the login dialog below.
												break;
											}
										}
									}
									YahooLoginDialog.ShowDialog("login", new Dictionary<string, string>() {
										{"gameId", gameId},
										{"connectionId", connectionId},
										{"__use_usertoken__", "true"}
									}, null, response => {
										// An error from the dialog is reported as GeneralError. A
										// reply that has neither an error nor a userToken is
										// reported as InternalError.
										if (response.ContainsKey("error")) {
											if (errorCallback != null)
												errorCallback(new PlayerIOError(ErrorCode.GeneralError, response["error"]));
										} else if (!response.ContainsKey("userToken")) {
											if (errorCallback != null)
												errorCallback(new PlayerIOError(ErrorCode.InternalError, "Missing userToken value in result, but no error message given."));
										} else {
											Authenticate(gameId, connectionId, new Dictionary<string, string> {
												{ "userToken", response["userToken"] }
											}, playerInsightSegments, successCallback, errorCallback);
										}
									});
									break;
								default:
									throw new PlayerIOError(ErrorCode.GeneralError, "The current Unity3D platform, " + Application.platform + ", is not supported by yahoologin:auto");
							}
							break;
						default:
							throw new PlayerIOError(ErrorCode.GeneralError, "The Unity3D Client only supports the following 'yahoologin' types: auto.");
					}
				} else {
					var channel = GetChannel();
					channel.Authenticate(gameId, connectionId, authenticationArguments,
						PlayerInsightImpl.GetSegments(playerInsightSegments), GetClientAPI(), GetClientInfo(),
						PlayCodeImpl.GetPlayCodes(),
						result => {
							var client = new ClientImpl(channel, gameId, result.GameFSRedirectMap, result.Token, result.UserId,
								result.ShowBranding, result.IsSocialNetworkUser, result.PlayerInsightState);
							// Play codes are sent with each authentication and replaced by the
							// ones the server returns.
							PlayCodeImpl.SetPlayCodes(result.NewPlayCodes);
							authSuccess(client, channel, result.StartDialogs, successCallback);
						},
						errorCallback
					);
				}
			});
		}

		/// <summary>
		/// Shows the dialogs one at a time in list order. Each one is removed only after its
		/// callback fires, and successCallback runs only after the list is empty. The dialog's
		/// result is ignored. The list is consumed in place.
		/// </summary>
		private static void authSuccess(Client client, Channel channel, List<Channel.StartDialog> dialogs, Callback<Client> successCallback) {
			if (dialogs == null || dialogs.Count == 0) {
				if (successCallback != null) successCallback(client);
			} else {
				var dialog = dialogs[0];
				Dictionary<string, string> options = new Dictionary<string, string>();

				// A null values list gives empty options. A repeated key keeps its last value.
				if(dialog.Arguments != null)
					foreach(Channel.KeyValuePair entry in dialog.Arguments)
						options[entry.Key] = entry.Value;

				YahooImpl.ShowDialog(dialog.Name, options, channel, result => {
					dialogs.RemoveAt(0);
					authSuccess(client, channel, dialogs, successCallback);
				});
			}
		}
		
		internal static string GetClientAPI() {
			return "unity3d";
		}
		
		/// <summary>
		/// Device and platform details are sent with every Connect and Authenticate call.
		/// </summary>
		internal static Dictionary<string, string> GetClientInfo() {
			Dictionary<string, string> clientInfo = new Dictionary<string, string>();

			clientInfo["deviceModel"] = SystemInfo.deviceModel.ToString();
			clientInfo["deviceName"] = SystemInfo.deviceName.ToString();
			clientInfo["deviceType"] = SystemInfo.deviceType.ToString();
			clientInfo["deviceUniqueIdentifier"] = SystemInfo.deviceUniqueIdentifier.ToString();
			clientInfo["applicationPlatform"] = Application.platform.ToString();
			clientInfo["os"] = SystemInfo.operatingSystem;
			clientInfo["processorType"] = SystemInfo.processorType;
			clientInfo["systemMemory"] = SystemInfo.systemMemorySize.ToString();
			clientInfo["graphicsMemory"] = SystemInfo.graphicsMemorySize.ToString();
			
			return clientInfo;
		}
		
		public class ClientImpl : Client {
			private LogoutChannel channel;
			private string connectUserId;
			private string gameId;
			private bool showBranding;
			private bool isSocialNetworkUser;
			private Channel.PlayerInsightState playerInsightState;

			public override string ConnectUserId { get { return this.connectUserId; } }
			public override bool ShowBranding { get { return this.showBranding; } }

			internal ClientImpl(Channel channel, string gameId, string gameFSRedirectMap, string token, string connectUserId, 
					bool showBranding, bool isSocialNetworkUser, Channel.PlayerInsightState playerInsightState) {
				// The GameFS redirect map is registered per gameId. A newer client for the same
				// game replaces the map used by earlier clients.
				GameFSImpl.SetMap(gameId, gameFSRedirectMap);
				// The token is set on the raw channel before it is wrapped. The wrapper only
				// forwards the token, so the order here is not critical, but the token must be set
				// before any service makes a call.
				channel.token = token;
				this.channel = new LogoutChannel(channel);
				this.gameId = gameId;
				this.connectUserId = connectUserId;
				this.showBranding = showBranding;
				this.isSocialNetworkUser = isSocialNetworkUser;
				this.playerInsightState = playerInsightState;
			}

			/// <summary>
			/// This constructor sets no token and no GameFS map, leaves showBranding and
			/// isSocialNetworkUser false, and leaves playerInsightState null. As a result, the
			/// Yahoo property always throws on clients built this way.
			/// </summary>
			public ClientImpl(Channel channel, string gameId, string connectUserId) {
				this.channel = new LogoutChannel(channel);
				this.gameId = gameId;
				this.connectUserId = connectUserId;
			}

			/// <summary>
			/// Logout from the current session. Makes all future API calls
			/// fail, while invalidating auth tokens and removing local session
			/// information.
			/// </summary>
			public override void Logout() {
				// The stored cookies exist only where the web view does (iOS and Android);
				// elsewhere Create throws, so it is guarded as in Authenticate.
				if (YahooCookieHandler.IsSupported) {
					using (YahooCookieHandler yahoo = YahooCookieHandler.Create(null)) {
						yahoo.RemoveAllCookies();
					}
				}
				this.channel.ConstantError = new PlayerIOError(ErrorCode.LoggedOut, "This client has been logged out");
			}

			protected override Multiplayer CreateMultiplayer() {
				return new MultiplayerImpl(this.channel);
			}

			protected override BigDB CreateBigDB() {
				return new BigDBImpl(this.channel);
			}

			protected override ErrorLog CreateErrorLog() {
				return new ErrorLogImpl(this.channel, "Unity3D Client");
			}

			protected override Notifications CreateNotifications() {
				return new NotificationsImpl(this.channel);
			}

			protected override GameFS CreateGameFS() {
				return new GameFSImpl(this.channel, this.gameId);
			}

			protected override PayVault CreatePayVault() {
				return new PayVaultImpl(this.channel);
			}

			protected override PlayerInsight CreatePlayerInsight() {
				return new PlayerInsightImpl(this.channel, this.playerInsightState);
			}

			protected override GameRequests CreateGameRequests() {
				return new GameRequestsImpl(this.channel);
			}

			protected override Achievements CreateAchievements() {
				return new AchievementsImpl(this.channel);
			}

			/// <summary>
			/// Throwing here means the Yahoo property throws on each access for clients that are
			/// not social network users.
			/// </summary>
			protected override Yahoo CreateYahoo() {
				if (!this.isSocialNetworkUser) throw new PlayerIOError(ErrorCode.YahooNotAvailable, "The Yahoo features are only avaliable when authenticated to PlayerIO using Yahoo authentication. Authentication methods are managed in the connections setting of your game in the admin panel on PlayerIO");
				return new YahooImpl(this.channel);
			}

			private class LogoutChannel : Channel {
				public PlayerIOError ConstantError;
				private Channel inner;

				public LogoutChannel(Channel channel) {
					this.inner = channel;
				}

				/// <summary>
				/// Once ConstantError is set, every call fails without reaching the inner channel.
				/// This is checked per call, so services created before Logout stop working too,
				/// because they all hold this same wrapper.
				/// </summary>
				public override O Call<A, O, E>(int methodId, A args) {
					if (this.ConstantError != null) throw this.ConstantError as E;
					return this.inner.Call<A, O, E>(methodId, args);
				}

				/// <summary>
				/// After logout the success callback is never invoked. The error goes only to the
				/// error callback, and is dropped if that callback is null.
				/// </summary>
				public override void Call<A, O, E>(int methodId, A args,
						Callback<O> success, Callback<E> error) {
					if (this.ConstantError != null) {
						if (error != null) error(this.ConstantError as E);
					}
					else this.inner.Call(methodId, args, success, error);
				}

				/// <summary>
				/// The token is stored on the wrapped channel, so requests sent through the inner
				/// channel carry the token set in the ClientImpl constructor.
				/// </summary>
				public override string token {
					get { return this.inner.token; }
					set { this.inner.token = value; }
				}
			}
		}
	}
}
