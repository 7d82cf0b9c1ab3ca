/*
 * Gives Channel its sign-in and service calls, each as a blocking overload that returns a result
 * and a callback overload, and defines the protobuf-style messages that carry the method 10
 * exchange. Every call hands a method number and a newly built arguments message to the shared
 * generic Channel.Call, naming PlayerIOError as the error type; some overloads return the whole
 * reply and others pick one field out of it. GetError turns an error stream into the requested
 * exception type by reading ApiError or RegistrationError. The message classes write only their
 * set fields, read fields back in any order while skipping unknown numbers, and cache their
 * computed size against an id object the caller passes in. ConnectCaller wraps the method 10
 * exchange for callers that want the reply converted to their own type.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace PlayerIOClient.Internal {
public abstract partial class Channel {

  /// <summary>
  /// Sign-in with a user id and auth (method 10). The whole reply reaches the caller; the client
  /// info dictionary goes out as an KeyValuePair list.
  /// </summary>
  public ConnectSuccess Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo) {
    // The reply object is returned as it is, with no field picked out, unlike WebserviceOnlineTest
    // or GetServerInfo below. The segments list is placed in the message by reference, so later
    // changes to it by the caller show up in the same object the message holds.
    return Call<ConnectArguments, ConnectSuccess, PlayerIOError>(10, new ConnectArguments { GameId = gameId, ConnectionId = connectionId, UserId = userId, Auth = auth, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) });
  }
  public void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<ConnectSuccess> onSuccess, Callback<PlayerIOError> onError) {
    // A null onSuccess is passed on as null rather than wrapped, so Call receives no success
    // callback; otherwise the wrapper forwards the reply unchanged. onError goes to Call exactly
    // as given.
    Call<ConnectArguments, ConnectSuccess, PlayerIOError>(10, new ConnectArguments { GameId = gameId, ConnectionId = connectionId, UserId = userId, Auth = auth, PartnerId = partnerId, PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo) }, onSuccess == null ? null : new Callback<ConnectSuccess>(delegate(ConnectSuccess output) { onSuccess(output); }), onError);
  }
  /// <summary>
  /// Sign-in with authentication arguments and the stored play codes (method 13). The reply also
  /// carries the start dialogs, the social-network flag and the new play codes.
  /// </summary>
  public AuthenticateSuccess Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes) {
    // The authentication arguments and the client info are two separate dictionaries, each
    // converted into its own KeyValuePair list; the play codes list goes in by reference.
    return Call<AuthenticateArguments, AuthenticateSuccess, PlayerIOError>(13, new AuthenticateArguments { GameId = gameId, ConnectionId = connectionId, AuthenticationArguments = Converter.Convert(authenticationArguments), PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo), PlayCodes = playCodes });
  }
  public void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes, Callback<AuthenticateSuccess> onSuccess, Callback<PlayerIOError> onError) {
    // Same wrapping as the callback form of Connect: null stays null, and otherwise the
    // AuthenticateSuccess reaches onSuccess unchanged.
    Call<AuthenticateArguments, AuthenticateSuccess, PlayerIOError>(13, new AuthenticateArguments { GameId = gameId, ConnectionId = connectionId, AuthenticationArguments = Converter.Convert(authenticationArguments), PlayerInsightSegments = playerInsightSegments, ClientAPI = clientAPI, ClientInfo = Converter.Convert(clientInfo), PlayCodes = playCodes }, onSuccess == null ? null : new Callback<AuthenticateSuccess>(delegate(AuthenticateSuccess output) { onSuccess(output); }), onError);
  }

  /// <summary>
  /// Sends the username and password as method 524 and returns the full DevServerLoginSuccess
  /// reply.
  /// </summary>
  public DevServerLoginSuccess DevServerLogin(string username, string password) {
    return Call<DevServerLoginArguments, DevServerLoginSuccess, PlayerIOError>(524, new DevServerLoginArguments { Username = username, Password = password });
  }
  public void DevServerLogin(string username, string password, Callback<DevServerLoginSuccess> onSuccess, Callback<PlayerIOError> onError) {
    Call<DevServerLoginArguments, DevServerLoginSuccess, PlayerIOError>(524, new DevServerLoginArguments { Username = username, Password = password }, onSuccess == null ? null : new Callback<DevServerLoginSuccess>(delegate(DevServerLoginSuccess output) { onSuccess(output); }), onError);
  }
  /// <summary>
  /// Method 533 takes an arguments message with no fields; only the Message string of the reply is
  /// returned to the caller.
  /// </summary>
  public string WebserviceOnlineTest() {
    WebserviceOnlineTestSuccess output = Call<WebserviceOnlineTestArguments, WebserviceOnlineTestSuccess, PlayerIOError>(533, new WebserviceOnlineTestArguments  { });
    return output.Message;
  }
  public void WebserviceOnlineTest(Callback<string> onSuccess, Callback<PlayerIOError> onError) {
    // Here the wrapper does more than forward: it projects the reply to output.Message, so
    // onSuccess is typed Callback<string> while Call is given a
    // Callback<WebserviceOnlineTestSuccess>.
    Call<WebserviceOnlineTestArguments, WebserviceOnlineTestSuccess, PlayerIOError>(533, new WebserviceOnlineTestArguments  { }, onSuccess == null ? null : new Callback<WebserviceOnlineTestSuccess>(delegate(WebserviceOnlineTestSuccess output) { onSuccess(output.Message); }), onError);
  }
  /// <summary>
  /// Asks method 540 about the given machine id and returns only the ListenPorts list of the reply.
  /// </summary>
  public List<int> GetServerInfo(string machineId) {
    GetServerInfoSuccess output = Call<GetServerInfoArguments, GetServerInfoSuccess, PlayerIOError>(540, new GetServerInfoArguments { MachineId = machineId });
    return output.ListenPorts;
  }
  public void GetServerInfo(string machineId, Callback<List<int>> onSuccess, Callback<PlayerIOError> onError) {
    // As with WebserviceOnlineTest, the wrapper hands onSuccess just the ListenPorts list, not the
    // reply object.
    Call<GetServerInfoArguments, GetServerInfoSuccess, PlayerIOError>(540, new GetServerInfoArguments { MachineId = machineId }, onSuccess == null ? null : new Callback<GetServerInfoSuccess>(delegate(GetServerInfoSuccess output) { onSuccess(output.ListenPorts); }), onError);
  }
  /// <summary>
  /// Method 601 takes no arguments; the whole reply is returned.
  /// </summary>
  public SocialRefreshSuccess SocialRefresh() {
    return Call<SocialRefreshArguments, SocialRefreshSuccess, PlayerIOError>(601, new SocialRefreshArguments  { });
  }
  public void SocialRefresh(Callback<SocialRefreshSuccess> onSuccess, Callback<PlayerIOError> onError) {
    Call<SocialRefreshArguments, SocialRefreshSuccess, PlayerIOError>(601, new SocialRefreshArguments  { }, onSuccess == null ? null : new Callback<SocialRefreshSuccess>(delegate(SocialRefreshSuccess output) { onSuccess(output); }), onError);
  }
  /// <summary>
  /// All ids go out in one request to method 604, and only the Profiles list of the reply comes
  /// back, so callers never see the SocialLoadProfilesSuccess wrapper.
  /// </summary>
  public List<SocialNetworkProfile> SocialLoadProfiles(List<string> userIds) {
    SocialLoadProfilesSuccess output = Call<SocialLoadProfilesArguments, SocialLoadProfilesSuccess, PlayerIOError>(604, new SocialLoadProfilesArguments { UserIds = userIds });
    return output.Profiles;
  }
  public void SocialLoadProfiles(List<string> userIds, Callback<List<SocialNetworkProfile>> onSuccess, Callback<PlayerIOError> onError) {
    Call<SocialLoadProfilesArguments, SocialLoadProfilesSuccess, PlayerIOError>(604, new SocialLoadProfilesArguments { UserIds = userIds }, onSuccess == null ? null : new Callback<SocialLoadProfilesSuccess>(delegate(SocialLoadProfilesSuccess output) { onSuccess(output.Profiles); }), onError);
  }
  /// <summary>
  /// Picks the message to read by comparing E with the two known error types; the stream is read by
  /// whichever branch matches. The numeric code becomes an ErrorCode by a plain cast, so a number
  /// with no named enum member still casts without throwing.
  /// </summary>
  public static E GetError<E>(Stream errorStream) where E : Exception {
    if (typeof(E) == typeof(PlayerIOError)) {
      ApiError error = Serializer.Deserialize<ApiError>(errorStream);
      // The as E here cannot yield null, because this branch runs only when E is exactly
      // PlayerIOError.
      return new PlayerIOError((ErrorCode)error.ErrorCode, error.Message) as E;
    } if (typeof(E) == typeof(PlayerIORegistrationError)) {
      RegistrationError error = Serializer.Deserialize<RegistrationError>(errorStream);
      // RegistrationError carries one message per form field besides the code and text, and all
      // four are handed to the exception.
      return new PlayerIORegistrationError((ErrorCode)error.ErrorCode, error.Message, error.UsernameError, error.PasswordError, error.EmailError, error.CaptchaError) as E;
    }
    return new Exception("Unexpected error type: " + typeof(E)) as E;
  }

  /// <summary>
  /// This is the request that ConnectCaller sends with method number 10. The ClientInfo dictionary
  /// reaches this class already turned into the KeyValuePair list of field 8.
  /// </summary>
  public class ConnectArguments : IMessageLite {
    /// <summary>
    /// cachedSizeId and cachedSize form a one-entry cache for CalculateSize: the stored size is
    /// reused only while the same id object, compared by reference, is passed in.
    /// </summary>
    private object cachedSizeId;
    private int cachedSize;
    private string gameId;
    private string connectionId;
    private string userId;
    private string auth;
    private string partnerId;
    private List<string> playerInsightSegments;
    private string clientApi;
    /// <summary>
    /// Holds the already converted client info; each entry becomes its own field 8 on the wire.
    /// </summary>
    private List<KeyValuePair> clientInfo;
    
    #region properties
    public string GameId {
      get { return gameId; }
      set { gameId = value; }
    }
    public string ConnectionId {
      get { return connectionId; }
      set { connectionId = value; }
    }
    public string UserId {
      get { return userId; }
      set { userId = value; }
    }
    public string Auth {
      get { return auth; }
      set { auth = value; }
    }
    public string PartnerId {
      get { return partnerId; }
      set { partnerId = value; }
    }
    public List<string> PlayerInsightSegments {
      get { return playerInsightSegments; }
      set { playerInsightSegments = value; }
    }
    public string ClientAPI {
      get { return clientApi; }
      set { clientApi = value; }
    }
    public List<KeyValuePair> ClientInfo {
      get { return clientInfo; }
      set { clientInfo = value; }
    }
    
    #endregion
    #region instanceMethods

    /// <summary>
    /// Writes fields in ascending number order 1 to 8, each only when set; a null string is left
    /// out entirely, while an empty string is still written. The sizeCacheId is passed down to
    /// nested messages so they are keyed by the same id.
    /// </summary>
    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(GameId);
      }
      if (ConnectionId != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(ConnectionId);
      }
      if (UserId != null) {
        writer.WriteTag(3, WireFormat.LengthDelimited);
        writer.WriteString(UserId);
      }
      if (Auth != null) {
        writer.WriteTag(4, WireFormat.LengthDelimited);
        writer.WriteString(Auth);
      }
      if (PartnerId != null) {
        writer.WriteTag(5, WireFormat.LengthDelimited);
        writer.WriteString(PartnerId);
      }
      // A repeated string is written as one field 6 per element, with null elements dropped.
      // Example: segments ["a", null, "b"] give two field 6 entries, and reading them back yields
      // ["a", "b"].
      if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
        foreach (string item in PlayerInsightSegments) {
          if (item != null) {
            writer.WriteTag(6, WireFormat.LengthDelimited);
            writer.WriteString(item);
          }
        }
      }
      if (ClientAPI != null) {
        writer.WriteTag(7, WireFormat.LengthDelimited);
        writer.WriteString(ClientAPI);
      }
      // Each pair is written as a separate length-delimited nested message under field 8; null
      // pairs are dropped in the same way.
      if (ClientInfo != null && ClientInfo.Count > 0) {
        foreach (KeyValuePair item in ClientInfo) {
          if (item != null) {
            writer.WriteTag(8, WireFormat.LengthDelimited);
            writer.WriteMessage(item, sizeCacheId);
          }
        }
      }
    }
    /// <summary>
    /// Loops until ReadHeader reports no further header. A known field number with the wrong wire
    /// type throws InvalidArgument naming the field, while an unknown number is skipped, so
    /// messages carrying extra fields still parse.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int fieldNumber;
      WireFormat wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == WireFormat.LengthDelimited) {
              // Scalar fields are assigned, so when a number repeats the last value wins: two
              // field 1 entries "a" then "b" leave GameId as "b".
              GameId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(1, "GameId");
            }
            break;
          case 2:
            if (wireType == WireFormat.LengthDelimited) {
              ConnectionId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "ConnectionId");
            }
            break;
          case 3:
            if (wireType == WireFormat.LengthDelimited) {
              UserId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(3, "UserId");
            }
            break;
          case 4:
            if (wireType == WireFormat.LengthDelimited) {
              Auth = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(4, "Auth");
            }
            break;
          case 5:
            if (wireType == WireFormat.LengthDelimited) {
              PartnerId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(5, "PartnerId");
            }
            break;
          case 6:
            if (wireType == WireFormat.LengthDelimited) {
              // The list is created on the first field 6 only, and later entries append. A message
              // with no field 6 leaves the property as it was, and reading into an instance that
              // already holds a list adds to that list.
              if (PlayerInsightSegments == null) {
                PlayerInsightSegments = new List<string>();
              }
              PlayerInsightSegments.Add(reader.ReadString());
            } else {
              throw new ProtocolBufferException.InvalidArgument(6, "PlayerInsightSegments");
            }
            break;
          case 7:
            if (wireType == WireFormat.LengthDelimited) {
              ClientAPI = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(7, "ClientAPI");
            }
            break;
          case 8:
            if (wireType == WireFormat.LengthDelimited) {
              if (ClientInfo == null) {
                ClientInfo = new List<KeyValuePair>();
              }
              // A new KeyValuePair is passed in for each entry, so every list element is its own
              // object.
              ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
            } else {
              throw new ProtocolBufferException.InvalidArgument(8, "ClientInfo");
            }
            break;
          default:
            reader.Skip(fieldNumber, wireType);
            break;
        }
      }
    }
    /// <summary>
    /// Mirrors Serialize field for field, with the same null and empty checks, so the counted size
    /// matches what Serialize writes for the same field values.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      // Reference comparison on the id object: a repeated id skips all work, so fields changed
      // since the last call with that id are not counted again.
      if (cachedSizeId == sizeCacheId) return cachedSize;
      int size = 0;
      if (GameId != null) {
        // On the protobuf wire format, field numbers up to 15 need a one-byte tag, and a string
        // adds a length prefix before its UTF-8 bytes: GameId "abc" takes 1 + 1 + 3 = 5 bytes.
        size += CodedOutputStreamComputeSize.GetTagSize(1);
        size += CodedOutputStreamComputeSize.GetStringSize(GameId);
      }
      if (ConnectionId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2);
        size += CodedOutputStreamComputeSize.GetStringSize(ConnectionId);
      }
      if (UserId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(3);
        size += CodedOutputStreamComputeSize.GetStringSize(UserId);
      }
      if (Auth != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(4);
        size += CodedOutputStreamComputeSize.GetStringSize(Auth);
      }
      if (PartnerId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(5);
        size += CodedOutputStreamComputeSize.GetStringSize(PartnerId);
      }
      // Counts per element with the same null filter as Serialize, so an empty or all-null list
      // adds nothing.
      if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
        foreach (string item in PlayerInsightSegments) {
          if (item != null) {
            size += CodedOutputStreamComputeSize.GetTagSize(6);
            size += CodedOutputStreamComputeSize.GetStringSize(item);
          }
        }
      }
      if (ClientAPI != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(7);
        size += CodedOutputStreamComputeSize.GetStringSize(ClientAPI);
      }
      if (ClientInfo != null && ClientInfo.Count > 0) {
        foreach (KeyValuePair item in ClientInfo) {
          if (item != null) {
            size += CodedOutputStreamComputeSize.GetTagSize(8);
            size += CodedOutputStreamComputeSize.GetMessageSize(item, sizeCacheId);
          }
        }
      }
      // The id and size are stored only after a full computation, and the cache holds a single
      // entry, so alternating between two ids recomputes every time.
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }

    #endregion
  }
  /// <summary>
  /// This is the key/value pair used for the client info of ConnectArguments and the segments of
  /// PlayerInsightState. Either half may be null, and a null half is left off the wire.
  /// </summary>
  public class KeyValuePair : IMessageLite {
    /// <summary>
    /// Same single-entry size cache as ConnectArguments, keyed by the id object passed to
    /// CalculateSize.
    /// </summary>
    private object cachedSizeId;
    private int cachedSize;
    private string entryKey;
    private string entryValue;
    
    #region properties
    public string Key {
      get { return entryKey; }
      set { entryKey = value; }
    }
    public string Value {
      get { return entryValue; }
      set { entryValue = value; }
    }
    
    #endregion
    #region instanceMethods

    /// <summary>
    /// Key goes out as field 1 and Value as field 2; a pair with both halves null writes nothing
    /// here.
    /// </summary>
    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (Key != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(Key);
      }
      if (Value != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(Value);
      }
    }
    /// <summary>
    /// A half that is absent on the wire stays null after reading, which matches how Serialize
    /// leaves a null half out.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int fieldNumber;
      WireFormat wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == WireFormat.LengthDelimited) {
              Key = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(1, "Key");
            }
            break;
          case 2:
            if (wireType == WireFormat.LengthDelimited) {
              Value = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "Value");
            }
            break;
          default:
            reader.Skip(fieldNumber, wireType);
            break;
        }
      }
    }
    /// <summary>
    /// Example: Key "k" and Value "vv" count (1 + 1 + 1) + (1 + 1 + 2) = 7 bytes.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId) return cachedSize;
      int size = 0;
      if (Key != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1);
        size += CodedOutputStreamComputeSize.GetStringSize(Key);
      }
      if (Value != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2);
        size += CodedOutputStreamComputeSize.GetStringSize(Value);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }

    #endregion
  }
  /// <summary>
  /// This is the reply to the ConnectArguments request. ConnectCaller passes it to Convert.
  /// </summary>
  public class ConnectSuccess : IMessageLite {
    private object cachedSizeId;
    private int cachedSize;
    private string token;
    private string userId;
    private bool showBranding;
    private string gameFSRedirectMap;
    private string partnerId;
    private PlayerInsightState playerInsightState;
    
    #region properties
    public string Token {
      get { return token; }
      set { token = value; }
    }
    public string UserId {
      get { return userId; }
      set { userId = value; }
    }
    public bool ShowBranding {
      get { return showBranding; }
      set { showBranding = value; }
    }
    public string GameFSRedirectMap {
      get { return gameFSRedirectMap; }
      set { gameFSRedirectMap = value; }
    }
    public string PartnerId {
      get { return partnerId; }
      set { partnerId = value; }
    }
    public PlayerInsightState PlayerInsightState {
      get { return playerInsightState; }
      set { playerInsightState = value; }
    }
    
    #endregion
    #region instanceMethods

    /// <summary>
    /// Fields go out in order 1 to 6, and strings are left off when null.
    /// </summary>
    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (Token != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(Token);
      }
      if (UserId != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(UserId);
      }
      // false is never written, and a missing field 3 leaves the property untouched on read. A
      // receiver therefore cannot tell an explicit false from an absent one. Zero ints in
      // PlayerInsightState and ApiError behave the same way.
      if (ShowBranding != false) {
        writer.WriteTag(3, WireFormat.Varint);
        writer.WriteBool(ShowBranding);
      }
      if (GameFSRedirectMap != null) {
        writer.WriteTag(4, WireFormat.LengthDelimited);
        writer.WriteString(GameFSRedirectMap);
      }
      if (PartnerId != null) {
        writer.WriteTag(5, WireFormat.LengthDelimited);
        writer.WriteString(PartnerId);
      }
      // The nested state is written under field 6 only when present, with the same sizeCacheId
      // handed down.
      if (PlayerInsightState != null) {
        writer.WriteTag(6, WireFormat.LengthDelimited);
        writer.WriteMessage(PlayerInsightState, sizeCacheId);
      }
    }
    /// <summary>
    /// Same read loop as ConnectArguments; ShowBranding is the only field here read as a varint.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int fieldNumber;
      WireFormat wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == WireFormat.LengthDelimited) {
              Token = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(1, "Token");
            }
            break;
          case 2:
            if (wireType == WireFormat.LengthDelimited) {
              UserId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "UserId");
            }
            break;
          case 3:
            if (wireType == WireFormat.Varint) {
              // Only a field 3 that is actually present can set ShowBranding to true; a new
              // instance starts as false.
              ShowBranding = reader.ReadBool();
            } else {
              throw new ProtocolBufferException.InvalidArgument(3, "ShowBranding");
            }
            break;
          case 4:
            if (wireType == WireFormat.LengthDelimited) {
              GameFSRedirectMap = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(4, "GameFSRedirectMap");
            }
            break;
          case 5:
            if (wireType == WireFormat.LengthDelimited) {
              PartnerId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(5, "PartnerId");
            }
            break;
          case 6:
            if (wireType == WireFormat.LengthDelimited) {
              // A new PlayerInsightState is read as a whole message, so a repeated field 6
              // replaces the earlier object rather than merging into it.
              PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
            } else {
              throw new ProtocolBufferException.InvalidArgument(6, "PlayerInsightState");
            }
            break;
          default:
            reader.Skip(fieldNumber, wireType);
            break;
        }
      }
    }
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId) return cachedSize;
      int size = 0;
      if (Token != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1);
        size += CodedOutputStreamComputeSize.GetStringSize(Token);
      }
      if (UserId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2);
        size += CodedOutputStreamComputeSize.GetStringSize(UserId);
      }
      // Counted under the same condition that Serialize writes it, so a false flag adds zero bytes
      // and a true flag adds one tag byte and one value byte.
      if (ShowBranding != false) {
        size += CodedOutputStreamComputeSize.GetTagSize(3);
        size += CodedOutputStreamComputeSize.GetBoolSize(ShowBranding);
      }
      if (GameFSRedirectMap != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(4);
        size += CodedOutputStreamComputeSize.GetStringSize(GameFSRedirectMap);
      }
      if (PartnerId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(5);
        size += CodedOutputStreamComputeSize.GetStringSize(PartnerId);
      }
      if (PlayerInsightState != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(6);
        // The nested size is computed with the same id passed down, as in Serialize.
        size += CodedOutputStreamComputeSize.GetMessageSize(PlayerInsightState, sizeCacheId);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }

    #endregion
  }
  /// <summary>
  /// A zero count is left off the wire. Segments follow the same append and null-skip rules as the
  /// repeated fields of ConnectArguments.
  /// </summary>
  public class PlayerInsightState : IMessageLite {
    private object cachedSizeId;
    private int cachedSize;
    private int playersOnline;
    private List<KeyValuePair> segments;
    
    #region properties
    public int PlayersOnline {
      get { return playersOnline; }
      set { playersOnline = value; }
    }
    public List<KeyValuePair> Segments {
      get { return segments; }
      set { segments = value; }
    }
    
    #endregion
    #region instanceMethods

    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      // A negative count is still written, since only zero is skipped; on the protobuf wire a
      // negative int32 varint takes ten bytes.
      if (PlayersOnline != 0) {
        writer.WriteTag(1, WireFormat.Varint);
        writer.WriteInt32(PlayersOnline);
      }
      if (Segments != null && Segments.Count > 0) {
        foreach (KeyValuePair item in Segments) {
          if (item != null) {
            writer.WriteTag(2, WireFormat.LengthDelimited);
            writer.WriteMessage(item, sizeCacheId);
          }
        }
      }
    }
    /// <summary>
    /// Segments arrive as repeated nested field 2 messages, each read into a new KeyValuePair and
    /// appended to the list.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int fieldNumber;
      WireFormat wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == WireFormat.Varint) {
              PlayersOnline = reader.ReadInt32();
            } else {
              throw new ProtocolBufferException.InvalidArgument(1, "PlayersOnline");
            }
            break;
          case 2:
            if (wireType == WireFormat.LengthDelimited) {
              if (Segments == null) {
                Segments = new List<KeyValuePair>();
              }
              Segments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "Segments");
            }
            break;
          default:
            reader.Skip(fieldNumber, wireType);
            break;
        }
      }
    }
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId) return cachedSize;
      int size = 0;
      if (PlayersOnline != 0) {
        size += CodedOutputStreamComputeSize.GetTagSize(1);
        // Example: 300 players online counts 1 tag byte plus 2 varint bytes, because 300 needs
        // more than seven bits.
        size += CodedOutputStreamComputeSize.GetInt32Size(PlayersOnline);
      }
      if (Segments != null && Segments.Count > 0) {
        foreach (KeyValuePair item in Segments) {
          if (item != null) {
            size += CodedOutputStreamComputeSize.GetTagSize(2);
            size += CodedOutputStreamComputeSize.GetMessageSize(item, sizeCacheId);
          }
        }
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }

    #endregion
  }
  /// <summary>
  /// Error reply that GetError reads when the expected error type is PlayerIOError: a numeric code
  /// in field 1 and a text in field 2.
  /// </summary>
  public class ApiError : IMessageLite {
    private object cachedSizeId;
    private int cachedSize;
    private int errorCode;
    private string message;
    
    #region properties
    public int ErrorCode {
      get { return errorCode; }
      set { errorCode = value; }
    }
    public string Message {
      get { return message; }
      set { message = value; }
    }
    
    #endregion
    #region instanceMethods

    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      // A zero ErrorCode is not written, so it reads back as the default 0, and GetError then
      // casts that 0 to ErrorCode.
      if (ErrorCode != 0) {
        writer.WriteTag(1, WireFormat.Varint);
        writer.WriteInt32(ErrorCode);
      }
      if (Message != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(Message);
      }
    }
    /// <summary>
    /// Reading accepts fields in any order and skips every number other than 1 and 2.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int fieldNumber;
      WireFormat wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == WireFormat.Varint) {
              ErrorCode = reader.ReadInt32();
            } else {
              throw new ProtocolBufferException.InvalidArgument(1, "ErrorCode");
            }
            break;
          case 2:
            if (wireType == WireFormat.LengthDelimited) {
              Message = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "Message");
            }
            break;
          default:
            reader.Skip(fieldNumber, wireType);
            break;
        }
      }
    }
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId) return cachedSize;
      int size = 0;
      if (ErrorCode != 0) {
        size += CodedOutputStreamComputeSize.GetTagSize(1);
        size += CodedOutputStreamComputeSize.GetInt32Size(ErrorCode);
      }
      if (Message != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2);
        size += CodedOutputStreamComputeSize.GetStringSize(Message);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }

    #endregion
  }
  /// <summary>
  /// This is the base for typed wrappers around the ConnectArguments/ConnectSuccess exchange. A subclass
  /// decides through Convert what the caller receives. Set Channel and the public fields before
  /// calling.
  /// </summary>
  public abstract class ConnectCaller<T> {
    /// <summary>
    /// Must be set before Call or CallAsync, which both send method 10 through it.
    /// </summary>
    public Channel Channel;

    /// <summary>
    /// The public request fields are read at each call, so changing them between calls changes the
    /// next request.
    /// </summary>
    public string GameId;
    public string ConnectionId;
    public string UserId;
    public string Auth;
    public string PartnerId;
    public List<string> PlayerInsightSegments;
    public string ClientAPI;
    public Dictionary<string, string> ClientInfo;
    
    /// <summary>
    /// Set by the first CallAsync and checked by each later one.
    /// </summary>
    private bool inUse;
    /// <summary>
    /// The success callback given to CallAsync, kept so the private success method can reach it
    /// after Convert.
    /// </summary>
    private Callback<T> onSuccess;
    /// <summary>
    /// Turns the raw reply into what callers get; both Call and the async path run through it.
    /// </summary>
    public abstract T Convert(ConnectSuccess output);

    /// <summary>
    /// Builds the request from the current field values, converts ClientInfo, and returns Convert
    /// applied to the reply; inUse is neither read nor set here.
    /// </summary>
    public T Call() {
      return Convert(Channel.Call<ConnectArguments, ConnectSuccess, PlayerIOError>(10, new ConnectArguments { GameId = GameId, ConnectionId = ConnectionId, UserId = UserId, Auth = Auth, PartnerId = PartnerId, PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo) }));
    }
    /// <summary>
    /// Only the success path is wrapped: the reply goes through success and then Convert, while
    /// onError is passed straight to Channel.Call.
    /// </summary>
    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
      if (!inUse) {
        // The flag is set before the request goes out, so another CallAsync on this instance
        // throws instead of replacing the stored onSuccess.
        inUse = true;
        this.onSuccess = onSuccess;
        Channel.Call<ConnectArguments, ConnectSuccess, PlayerIOError>(10, new ConnectArguments { GameId = GameId, ConnectionId = ConnectionId, UserId = UserId, Auth = Auth, PartnerId = PartnerId, PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo) }, success, onError);
      } else {
        throw new Exception("Caller already in use");
      }
    }
    /// <summary>
    /// Convert runs even when no onSuccess was given, so its work always happens; a null callback
    /// just means the converted value goes nowhere.
    /// </summary>
    private void success(ConnectSuccess output) {
      T converted = Convert(output);
      if (this.onSuccess != null) {
        this.onSuccess(converted);
      }
    }
  }

  public partial class AuthenticateArguments : IMessageLite {
    /// <summary>
    /// Same single-entry size cache fields as the other messages in this document.
    /// </summary>
    private object cachedSizeId;
    private int cachedSize;
    private string gameId;
    private string connectionId;
    /// <summary>
    /// Authentication arguments and client info are both KeyValuePair lists, so each dictionary
    /// reaches this message already converted by Converter.
    /// </summary>
    private List<KeyValuePair> authenticationArguments;
    private List<string> playerInsightSegments;
    private string clientAPI;
    private List<KeyValuePair> clientInfo;
    /// <summary>
    /// Play codes stay plain strings and are set by reference from the Authenticate argument.
    /// </summary>
    private List<string> playCodes;

    #region properties
    public string GameId {
      get { return gameId; }
      set { gameId = value; }
    }
    public string ConnectionId {
      get { return connectionId; }
      set { connectionId = value; }
    }
    public List<KeyValuePair> AuthenticationArguments {
      get { return authenticationArguments; }
      set { authenticationArguments = value; }
    }
    public List<string> PlayerInsightSegments {
      get { return playerInsightSegments; }
      set { playerInsightSegments = value; }
    }
    public string ClientAPI {
      get { return clientAPI; }
      set { clientAPI = value; }
    }
    public List<KeyValuePair> ClientInfo {
      get { return clientInfo; }
      set { clientInfo = value; }
    }
    public List<string> PlayCodes {
      get { return playCodes; }
      set { playCodes = value; }
    }

    #endregion
  }
}
}
