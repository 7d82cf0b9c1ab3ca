using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace PlayerIOClient.Internal {
public abstract partial class identifier76 {

  /// <summary>
  /// Sign-in with a user id and auth (method 10). The whole reply reaches the caller; the client
  /// info dictionary goes out as an identifier87 list.
  /// </summary>
  public identifier90 Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo) {
    return Call<identifier78, identifier90, PlayerIOError>(10, new identifier78 { identifier79 = gameId, identifier80 = connectionId, identifier81 = userId, identifier82 = auth, identifier83 = partnerId, identifier84 = playerInsightSegments, identifier85 = clientAPI, identifier86 = identifier0.Convert(clientInfo) });
  }
  public void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<identifier90> onSuccess, Callback<PlayerIOError> onError) {
    Call<identifier78, identifier90, PlayerIOError>(10, new identifier78 { identifier79 = gameId, identifier80 = connectionId, identifier81 = userId, identifier82 = auth, identifier83 = partnerId, identifier84 = playerInsightSegments, identifier85 = clientAPI, identifier86 = identifier0.Convert(clientInfo) }, onSuccess == null ? null : new Callback<identifier90>(delegate(identifier90 output) { onSuccess(output); }), onError);
  }
  /// <summary>
  /// Sign-in with authentication arguments and the stored play codes (method 13). The reply also
  /// carries the start dialogs, the social-network flag and the new play codes.
  /// </summary>
  public identifier112 Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes) {
    return Call<identifier104, identifier112, PlayerIOError>(13, new identifier104 { identifier105 = gameId, identifier106 = connectionId, identifier107 = identifier0.Convert(authenticationArguments), identifier108 = playerInsightSegments, identifier109 = clientAPI, identifier110 = identifier0.Convert(clientInfo), identifier111 = playCodes });
  }
  public void Authenticate(string gameId, string connectionId, Dictionary<string, string> authenticationArguments, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, List<string> playCodes, Callback<identifier112> onSuccess, Callback<PlayerIOError> onError) {
    Call<identifier104, identifier112, PlayerIOError>(13, new identifier104 { identifier105 = gameId, identifier106 = connectionId, identifier107 = identifier0.Convert(authenticationArguments), identifier108 = playerInsightSegments, identifier109 = clientAPI, identifier110 = identifier0.Convert(clientInfo), identifier111 = playCodes }, onSuccess == null ? null : new Callback<identifier112>(delegate(identifier112 output) { onSuccess(output); }), onError);
  }

  /// <summary>
  /// This is the blocking form of the overload below and returns the whole reply object.
  /// </summary>
  public identifier695 DevServerLogin(string username, string password) {
    identifier695 identifier695 = Call<identifier692, identifier695, PlayerIOError>(524, new identifier692 { identifier693 = username, identifier694 = password });
    return identifier695;
  }
  public void DevServerLogin(string username, string password, Callback<identifier695> onSuccess, Callback<PlayerIOError> onError) {
    // A null onSuccess is passed on as null, so a successful reply is discarded. onError is handed
    // over unchanged. This overload and the blocking one must keep the same method number and
    // message types.
    Call<identifier692, identifier695, PlayerIOError>(524, new identifier692 { identifier693 = username, identifier694 = password }, onSuccess == null ? null : new Callback<identifier695>(delegate(identifier695 output) { onSuccess(output); }), onError);
  }
  public string WebserviceOnlineTest() {
    identifier700 identifier700 = Call<identifier699, identifier700, PlayerIOError>(533, new identifier699  { });
    // Only the single field of the reply is returned; nothing else in the reply reaches the
    // caller.
    return identifier700.identifier701;
  }
  public void WebserviceOnlineTest(Callback<string> onSuccess, Callback<PlayerIOError> onError) {
    // The wrapper unwraps the reply to the same field the blocking overload returns, so both
    // overloads give callers the same value.
    Call<identifier699, identifier700, PlayerIOError>(533, new identifier699  { }, onSuccess == null ? null : new Callback<identifier700>(delegate(identifier700 output) { onSuccess(output.identifier701); }), onError);
  }
  public List<int> GetServerInfo(string machineId) {
    // The list handed back is the reply's own instance, as the property getter returns its field
    // directly.
    identifier705 identifier705 = Call<identifier703, identifier705, PlayerIOError>(540, new identifier703 { identifier704 = machineId });
    return identifier705.identifier706;
  }
  public void GetServerInfo(string machineId, Callback<List<int>> onSuccess, Callback<PlayerIOError> onError) {
    // onSuccess receives the list field alone, matching the blocking overload.
    Call<identifier703, identifier705, PlayerIOError>(540, new identifier703 { identifier704 = machineId }, onSuccess == null ? null : new Callback<identifier705>(delegate(identifier705 output) { onSuccess(output.identifier706); }), onError);
  }
  public identifier709 SocialRefresh() {
    identifier709 identifier709 = Call<identifier708, identifier709, PlayerIOError>(601, new identifier708  { });
    return identifier709;
  }
  public void SocialRefresh(Callback<identifier709> onSuccess, Callback<PlayerIOError> onError) {
    Call<identifier708, identifier709, PlayerIOError>(601, new identifier708  { }, onSuccess == null ? null : new Callback<identifier709>(delegate(identifier709 output) { onSuccess(output); }), onError);
  }
  public List<identifier713> SocialLoadProfiles(List<string> userIds) {
    // userIds goes into the request as the caller passed it. The result is the list field of the
    // reply.
    identifier722 identifier722 = Call<identifier720, identifier722, PlayerIOError>(604, new identifier720 { identifier721 = userIds });
    return identifier722.identifier723;
  }
  public void SocialLoadProfiles(List<string> userIds, Callback<List<identifier713>> onSuccess, Callback<PlayerIOError> onError) {
    // The reply is unwrapped to its profile list before onSuccess sees it, matching the blocking
    // overload.
    Call<identifier720, identifier722, PlayerIOError>(604, new identifier720 { identifier721 = userIds }, onSuccess == null ? null : new Callback<identifier722>(delegate(identifier722 output) { onSuccess(output.identifier723); }), onError);
  }
  public static E GetError<E>(Stream errorStream) where E : Exception {
    // Dispatch is on the exact type E. A subclass of either error type does not match these
    // branches. The int code is cast to ErrorCode without a range check, so a number the enum does
    // not define stays as an undefined enum value.
    if (typeof(E) == typeof(PlayerIOError)) {
      identifier100 error = identifier981.Deserialize<identifier100>(errorStream);
      return new PlayerIOError((ErrorCode)error.identifier101, error.identifier102) as E;
    } if (typeof(E) == typeof(PlayerIORegistrationError)) {
      identifier540 error = identifier981.Deserialize<identifier540>(errorStream);
      // The registration error carries five more fields after the code, passed in this order to
      // the constructor.
      return new PlayerIORegistrationError((ErrorCode)error.identifier541, error.identifier542, error.identifier543, error.identifier544, error.identifier545, error.identifier546) as E;
    }
    return new Exception("Unexpected error type: " + typeof(E)) as E;
  }

  /// <summary>
  /// This is the request that identifier103 sends with method number 10. The ClientInfo dictionary
  /// reaches this class already turned into the identifier87 list of field 8.
  /// </summary>
  public class identifier78 : identifier954 {
    private object cachedSizeId;
    private int cachedSize;
    private string gameId;
    private string connectionId;
    private string userId;
    private string auth;
    private string partnerId;
    private List<string> playerInsightSegments;
    private string clientApi;
    private List<identifier87> clientInfo;
    
    #region properties
    public string identifier79 {
      get { return gameId; }
      set { gameId = value; }
    }
    public string identifier80 {
      get { return connectionId; }
      set { connectionId = value; }
    }
    public string identifier81 {
      get { return userId; }
      set { userId = value; }
    }
    public string identifier82 {
      get { return auth; }
      set { auth = value; }
    }
    public string identifier83 {
      get { return partnerId; }
      set { partnerId = value; }
    }
    public List<string> identifier84 {
      get { return playerInsightSegments; }
      set { playerInsightSegments = value; }
    }
    public string identifier85 {
      get { return clientApi; }
      set { clientApi = value; }
    }
    public List<identifier87> identifier86 {
      get { return clientInfo; }
      set { clientInfo = value; }
    }
    
    #endregion
    #region instanceMethods

    /// <summary>
    /// Each field must be written under exactly the condition that CalculateSize uses to count it.
    /// A parent writes its length prefix from CalculateSize, so a field that is written but not
    /// counted, or counted but not written, misframes every byte after it. Field numbers 1 to 8 are
    /// the wire contract, so renumbering breaks peers.
    /// </summary>
    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier79 != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(identifier79);
      }
      if (identifier80 != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(identifier80);
      }
      if (identifier81 != null) {
        writer.WriteTag(3, identifier958.LengthDelimited);
        writer.WriteString(identifier81);
      }
      if (identifier82 != null) {
        writer.WriteTag(4, identifier958.LengthDelimited);
        writer.WriteString(identifier82);
      }
      if (identifier83 != null) {
        writer.WriteTag(5, identifier958.LengthDelimited);
        writer.WriteString(identifier83);
      }
      // Repeated strings go out one tag per element, not packed. Null elements are dropped. An
      // empty list writes nothing, so after a round trip it comes back as null rather than empty.
      if (identifier84 != null && identifier84.Count > 0) {
        foreach (string item in identifier84) {
          if (item != null) {
            writer.WriteTag(6, identifier958.LengthDelimited);
            writer.WriteString(item);
          }
        }
      }
      if (identifier85 != null) {
        writer.WriteTag(7, identifier958.LengthDelimited);
        writer.WriteString(identifier85);
      }
      // Nested items share sizeCacheId with this message, so their cached sizes line up with the
      // size counted for this one.
      if (identifier86 != null && identifier86.Count > 0) {
        foreach (identifier87 item in identifier86) {
          if (item != null) {
            writer.WriteTag(8, identifier958.LengthDelimited);
            writer.WriteMessage(item, sizeCacheId);
          }
        }
      }
    }
    /// <summary>
    /// When a scalar field number repeats in the input, the last value wins. Fields absent from the
    /// input keep whatever this instance held before the call.
    /// </summary>
    public void Deserialize(identifier978 reader) {
      int fieldNumber;
      identifier958 wireType;
      // The loop reads until the reader reports no further header. Unknown field numbers are
      // skipped, so input carrying extra fields still decodes. A known number with the wrong wire
      // type throws and names the field.
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == identifier958.LengthDelimited) {
              identifier79 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(1, "GameId");
            }
            break;
          case 2:
            if (wireType == identifier958.LengthDelimited) {
              identifier80 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(2, "ConnectionId");
            }
            break;
          case 3:
            if (wireType == identifier958.LengthDelimited) {
              identifier81 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(3, "UserId");
            }
            break;
          case 4:
            if (wireType == identifier958.LengthDelimited) {
              identifier82 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(4, "Auth");
            }
            break;
          case 5:
            if (wireType == identifier958.LengthDelimited) {
              identifier83 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(5, "PartnerId");
            }
            break;
          case 6:
            if (wireType == identifier958.LengthDelimited) {
              // Elements are appended. A list assigned before Deserialize keeps its old items and
              // gains the decoded ones.
              if (identifier84 == null) {
                identifier84 = new List<string>();
              }
              identifier84.Add(reader.ReadString());
            } else {
              throw new identifier973.identifier974(6, "PlayerInsightSegments");
            }
            break;
          case 7:
            if (wireType == identifier958.LengthDelimited) {
              identifier85 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(7, "ClientAPI");
            }
            break;
          case 8:
            if (wireType == identifier958.LengthDelimited) {
              if (identifier86 == null) {
                identifier86 = new List<identifier87>();
              }
              // Each element is decoded into its own fresh instance.
              identifier86.Add(reader.ReadMessage<identifier87>(new identifier87()));
            } else {
              throw new identifier973.identifier974(8, "ClientInfo");
            }
            break;
          default:
            reader.Skip(fieldNumber, wireType);
            break;
        }
      }
    }
    public int CalculateSize(object sizeCacheId) {
      // The cache is keyed on the identity of sizeCacheId, not on the field values. Passing the
      // same object again returns the stored size even if a field has changed since then. A caller
      // that edits the message must therefore pass a new cache object before measuring or writing
      // it again. Nested items get the same sizeCacheId, so one object covers the whole message
      // tree.
      if (cachedSizeId == sizeCacheId) return cachedSize;
      int size = 0;
      if (identifier79 != null) {
        size += identifier979.GetTagSize(1);
        size += identifier979.GetStringSize(identifier79);
      }
      if (identifier80 != null) {
        size += identifier979.GetTagSize(2);
        size += identifier979.GetStringSize(identifier80);
      }
      if (identifier81 != null) {
        size += identifier979.GetTagSize(3);
        size += identifier979.GetStringSize(identifier81);
      }
      if (identifier82 != null) {
        size += identifier979.GetTagSize(4);
        size += identifier979.GetStringSize(identifier82);
      }
      if (identifier83 != null) {
        size += identifier979.GetTagSize(5);
        size += identifier979.GetStringSize(identifier83);
      }
      if (identifier84 != null && identifier84.Count > 0) {
        foreach (string item in identifier84) {
          if (item != null) {
            size += identifier979.GetTagSize(6);
            size += identifier979.GetStringSize(item);
          }
        }
      }
      if (identifier85 != null) {
        size += identifier979.GetTagSize(7);
        size += identifier979.GetStringSize(identifier85);
      }
      if (identifier86 != null && identifier86.Count > 0) {
        foreach (identifier87 item in identifier86) {
          if (item != null) {
            size += identifier979.GetTagSize(8);
            size += identifier979.GetMessageSize(item, sizeCacheId);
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
  /// This is the key/value pair used for the client info of identifier78 and the segments of
  /// identifier97. Either half may be null, and a null half is left off the wire.
  /// </summary>
  public class identifier87 : identifier954 {
    private object cachedSizeId;
    private int cachedSize;
    private string entryKey;
    private string entryValue;
    
    #region properties
    public string identifier88 {
      get { return entryKey; }
      set { entryKey = value; }
    }
    public string identifier89 {
      get { return entryValue; }
      set { entryValue = value; }
    }
    
    #endregion
    #region instanceMethods

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier88 != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(identifier88);
      }
      if (identifier89 != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(identifier89);
      }
    }
    public void Deserialize(identifier978 reader) {
      int fieldNumber;
      identifier958 wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == identifier958.LengthDelimited) {
              identifier88 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(1, "Key");
            }
            break;
          case 2:
            if (wireType == identifier958.LengthDelimited) {
              identifier89 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(2, "Value");
            }
            break;
          default:
            reader.Skip(fieldNumber, wireType);
            break;
        }
      }
    }
    /// <summary>
    /// Under the protocol-buffer wire format, a field number below 16 needs a one-byte tag. A short
    /// string needs a one-byte length. So Key "ab" and Value "c" give (1+1+2)+(1+1+1) = 7 bytes.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId) return cachedSize;
      int size = 0;
      if (identifier88 != null) {
        size += identifier979.GetTagSize(1);
        size += identifier979.GetStringSize(identifier88);
      }
      if (identifier89 != null) {
        size += identifier979.GetTagSize(2);
        size += identifier979.GetStringSize(identifier89);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }

    #endregion
  }
  /// <summary>
  /// This is the reply to the identifier78 request. identifier103 passes it to Convert.
  /// </summary>
  public class identifier90 : identifier954 {
    private object cachedSizeId;
    private int cachedSize;
    private string token;
    private string userId;
    private bool showBranding;
    private string gameFSRedirectMap;
    private string partnerId;
    private identifier97 playerInsightState;
    
    #region properties
    public string identifier91 {
      get { return token; }
      set { token = value; }
    }
    public string identifier92 {
      get { return userId; }
      set { userId = value; }
    }
    /// <summary>
    /// A bool is sent as a varint, so its wire type in Serialize and Deserialize must stay Varint.
    /// </summary>
    public bool identifier93 {
      get { return showBranding; }
      set { showBranding = value; }
    }
    public string identifier94 {
      get { return gameFSRedirectMap; }
      set { gameFSRedirectMap = value; }
    }
    public string identifier95 {
      get { return partnerId; }
      set { partnerId = value; }
    }
    public identifier97 identifier96 {
      get { return playerInsightState; }
      set { playerInsightState = value; }
    }
    
    #endregion
    #region instanceMethods

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier91 != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(identifier91);
      }
      if (identifier92 != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(identifier92);
      }
      // false is never written, and a missing field 3 leaves the property untouched on read. A
      // receiver therefore cannot tell an explicit false from an absent one. Zero ints in
      // identifier97 and identifier100 behave the same way.
      if (identifier93 != false) {
        writer.WriteTag(3, identifier958.Varint);
        writer.WriteBool(identifier93);
      }
      if (identifier94 != null) {
        writer.WriteTag(4, identifier958.LengthDelimited);
        writer.WriteString(identifier94);
      }
      if (identifier95 != null) {
        writer.WriteTag(5, identifier958.LengthDelimited);
        writer.WriteString(identifier95);
      }
      if (identifier96 != null) {
        writer.WriteTag(6, identifier958.LengthDelimited);
        writer.WriteMessage(identifier96, sizeCacheId);
      }
    }
    public void Deserialize(identifier978 reader) {
      int fieldNumber;
      identifier958 wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == identifier958.LengthDelimited) {
              identifier91 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(1, "Token");
            }
            break;
          case 2:
            if (wireType == identifier958.LengthDelimited) {
              identifier92 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(2, "UserId");
            }
            break;
          case 3:
            if (wireType == identifier958.Varint) {
              identifier93 = reader.ReadBool();
            } else {
              throw new identifier973.identifier974(3, "ShowBranding");
            }
            break;
          case 4:
            if (wireType == identifier958.LengthDelimited) {
              identifier94 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(4, "GameFSRedirectMap");
            }
            break;
          case 5:
            if (wireType == identifier958.LengthDelimited) {
              identifier95 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(5, "PartnerId");
            }
            break;
          case 6:
            if (wireType == identifier958.LengthDelimited) {
              // The nested message is decoded into a new instance and replaces any earlier value
              // instead of merging into it.
              identifier96 = reader.ReadMessage<identifier97>(new identifier97());
            } else {
              throw new identifier973.identifier974(6, "PlayerInsightState");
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
      if (identifier91 != null) {
        size += identifier979.GetTagSize(1);
        size += identifier979.GetStringSize(identifier91);
      }
      if (identifier92 != null) {
        size += identifier979.GetTagSize(2);
        size += identifier979.GetStringSize(identifier92);
      }
      if (identifier93 != false) {
        size += identifier979.GetTagSize(3);
        size += identifier979.GetBoolSize(identifier93);
      }
      if (identifier94 != null) {
        size += identifier979.GetTagSize(4);
        size += identifier979.GetStringSize(identifier94);
      }
      if (identifier95 != null) {
        size += identifier979.GetTagSize(5);
        size += identifier979.GetStringSize(identifier95);
      }
      if (identifier96 != null) {
        size += identifier979.GetTagSize(6);
        size += identifier979.GetMessageSize(identifier96, sizeCacheId);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }

    #endregion
  }
  /// <summary>
  /// A zero count is left off the wire. Segments follow the same append and null-skip rules as the
  /// repeated fields of identifier78.
  /// </summary>
  public class identifier97 : identifier954 {
    private object cachedSizeId;
    private int cachedSize;
    private int playersOnline;
    private List<identifier87> segments;
    
    #region properties
    public int identifier98 {
      get { return playersOnline; }
      set { playersOnline = value; }
    }
    public List<identifier87> identifier99 {
      get { return segments; }
      set { segments = value; }
    }
    
    #endregion
    #region instanceMethods

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier98 != 0) {
        writer.WriteTag(1, identifier958.Varint);
        writer.WriteInt32(identifier98);
      }
      if (identifier99 != null && identifier99.Count > 0) {
        foreach (identifier87 item in identifier99) {
          if (item != null) {
            writer.WriteTag(2, identifier958.LengthDelimited);
            writer.WriteMessage(item, sizeCacheId);
          }
        }
      }
    }
    public void Deserialize(identifier978 reader) {
      int fieldNumber;
      identifier958 wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == identifier958.Varint) {
              identifier98 = reader.ReadInt32();
            } else {
              throw new identifier973.identifier974(1, "PlayersOnline");
            }
            break;
          case 2:
            if (wireType == identifier958.LengthDelimited) {
              if (identifier99 == null) {
                identifier99 = new List<identifier87>();
              }
              identifier99.Add(reader.ReadMessage<identifier87>(new identifier87()));
            } else {
              throw new identifier973.identifier974(2, "Segments");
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
      if (identifier98 != 0) {
        size += identifier979.GetTagSize(1);
        size += identifier979.GetInt32Size(identifier98);
      }
      if (identifier99 != null && identifier99.Count > 0) {
        foreach (identifier87 item in identifier99) {
          if (item != null) {
            size += identifier979.GetTagSize(2);
            size += identifier979.GetMessageSize(item, sizeCacheId);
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
  /// This is the error body decoded by GetError when E is PlayerIOError. A zero code is not
  /// written, so a missing code reads back as 0.
  /// </summary>
  public class identifier100 : identifier954 {
    private object cachedSizeId;
    private int cachedSize;
    private int errorCode;
    private string message;
    
    #region properties
    public int identifier101 {
      get { return errorCode; }
      set { errorCode = value; }
    }
    public string identifier102 {
      get { return message; }
      set { message = value; }
    }
    
    #endregion
    #region instanceMethods

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier101 != 0) {
        writer.WriteTag(1, identifier958.Varint);
        writer.WriteInt32(identifier101);
      }
      if (identifier102 != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(identifier102);
      }
    }
    public void Deserialize(identifier978 reader) {
      int fieldNumber;
      identifier958 wireType;
      while(reader.ReadHeader(out fieldNumber, out wireType)) {
        switch (fieldNumber) {
          case 1:
            if (wireType == identifier958.Varint) {
              identifier101 = reader.ReadInt32();
            } else {
              throw new identifier973.identifier974(1, "ErrorCode");
            }
            break;
          case 2:
            if (wireType == identifier958.LengthDelimited) {
              identifier102 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(2, "Message");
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
      if (identifier101 != 0) {
        size += identifier979.GetTagSize(1);
        size += identifier979.GetInt32Size(identifier101);
      }
      if (identifier102 != null) {
        size += identifier979.GetTagSize(2);
        size += identifier979.GetStringSize(identifier102);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }

    #endregion
  }
  /// <summary>
  /// This is the base for typed wrappers around the identifier78/identifier90 exchange. A subclass
  /// decides through Convert what the caller receives. Set Channel and the public fields before
  /// calling.
  /// </summary>
  public abstract class identifier103<T> {
    public identifier76 Channel;

    public string GameId;
    public string ConnectionId;
    public string UserId;
    public string Auth;
    public string PartnerId;
    public List<string> PlayerInsightSegments;
    public string ClientAPI;
    public Dictionary<string, string> ClientInfo;
    
    private bool inUse;
    private Callback<T> onSuccess;
    public abstract T Convert(identifier90 output);

    /// <summary>
    /// This call blocks and is not guarded by inUse, so it may run any number of times on one
    /// instance.
    /// </summary>
    public T Call() {
      // The request is built from the public fields as they stand at this moment. Call and
      // CallAsync must send the same fields under the same method number.
      return Convert(Channel.Call<identifier78, identifier90, PlayerIOError>(10, new identifier78 { identifier79 = GameId, identifier80 = ConnectionId, identifier81 = UserId, identifier82 = Auth, identifier83 = PartnerId, identifier84 = PlayerInsightSegments, identifier85 = ClientAPI, identifier86 = identifier0.Convert(ClientInfo) }));
    }
    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
      // inUse is set here and never cleared, so an instance accepts one CallAsync. Every later
      // CallAsync throws, even after the first one has finished. The synchronous Call never looks
      // at this flag.
      if (!inUse) {
        inUse = true;
        this.onSuccess = onSuccess;
        // The private success handler is registered in place of onSuccess so that Convert is
        // applied before the caller's callback. onError goes through unwrapped.
        Channel.Call<identifier78, identifier90, PlayerIOError>(10, new identifier78 { identifier79 = GameId, identifier80 = ConnectionId, identifier81 = UserId, identifier82 = Auth, identifier83 = PartnerId, identifier84 = PlayerInsightSegments, identifier85 = ClientAPI, identifier86 = identifier0.Convert(ClientInfo) }, success, onError);
      } else {
        throw new Exception("Caller already in use");
      }
    }
    /// <summary>
    /// Convert runs before the null check, so it is applied to every successful reply even when no
    /// onSuccess was given.
    /// </summary>
    private void success(identifier90 output) {
      T converted = Convert(output);
      if (this.onSuccess != null) {
        this.onSuccess(converted);
      }
    }
  }

  public partial class identifier104 : identifier954 {
    private object cachedSizeId;
    private int cachedSize;
    private string identifier105Value;
    private string identifier106Value;
    private List<identifier87> identifier107Value;
    private List<string> identifier108Value;
    private string identifier109Value;
    private List<identifier87> identifier110Value;
    private List<string> identifier111Value;

    #region properties
    public string identifier105 {
      get { return identifier105Value; }
      set { identifier105Value = value; }
    }
    public string identifier106 {
      get { return identifier106Value; }
      set { identifier106Value = value; }
    }
    public List<identifier87> identifier107 {
      get { return identifier107Value; }
      set { identifier107Value = value; }
    }
    public List<string> identifier108 {
      get { return identifier108Value; }
      set { identifier108Value = value; }
    }
    public string identifier109 {
      get { return identifier109Value; }
      set { identifier109Value = value; }
    }
    public List<identifier87> identifier110 {
      get { return identifier110Value; }
      set { identifier110Value = value; }
    }
    public List<string> identifier111 {
      get { return identifier111Value; }
      set { identifier111Value = value; }
    }

    #endregion
  }
}
}
