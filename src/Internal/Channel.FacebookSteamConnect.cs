/*
 * Defines the wire messages and call helpers for two sign-in requests, plus the request sent to
 * join a server cluster, all encoded as protocol-buffer-style tagged fields. Each message class
 * writes its set properties in field-number order in Serialize and rebuilds itself from a stream
 * in Deserialize. CalculateSize reports the encoded byte count and caches it per size-cache id, so
 * a nested message's size is computed once per serialization pass. The two generic caller classes
 * copy their public fields into an arguments message, send it through Channel.Call under a fixed
 * method id, and pass the decoded success message to a subclass's Convert.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
namespace PlayerIOClient.Internal {
public abstract partial class Channel {
  /// <summary>
  /// Request for the access-token sign-in: GameId, AccessToken, PartnerId, PlayerInsightSegments,
  /// ClientAPI and ClientInfo on fields 1 to 6.
  /// </summary>
  public partial class FacebookOAuthConnectArguments : IMessageLite {
    /// <summary>
    /// Reference to the id object of the last size computation; while a later call passes the same
    /// object, CalculateSize returns cachedSize without walking the fields again.
    /// </summary>
    private object cachedSizeId = default(object);
    /// <summary>
    /// Byte count stored alongside cachedSizeId; it is only meaningful when the ids match, and it
    /// starts at 0 for a message never sized.
    /// </summary>
    private int cachedSize = 0;
    public string GameId { get; set; }
    public string AccessToken { get; set; }
    public string PartnerId { get; set; }
    /// <summary>
    /// Repeated field 4: each non-null entry becomes its own tag and string on the wire, and
    /// decoding appends one entry per occurrence.
    /// </summary>
    public List<string> PlayerInsightSegments { get; set; }
    public string ClientAPI { get; set; }
    /// <summary>
    /// Repeated field 6 of nested KeyValuePair messages, each written as a length-delimited
    /// sub-message.
    /// </summary>
    public List<Channel.KeyValuePair> ClientInfo { get; set; }

    /// <summary>
    /// Writes fields in ascending field-number order and leaves out any null string or null or
    /// empty list, so an unset field costs no bytes. CalculateSize uses the same skip conditions;
    /// if one changes without the other, the size computed before writing no longer matches the
    /// bytes written.
    /// </summary>
    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(GameId);
      }
      if (AccessToken != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(AccessToken);
      }
      if (PartnerId != null) {
        writer.WriteTag(3, WireFormat.LengthDelimited);
        writer.WriteString(PartnerId);
      }
      // The Count check only avoids an empty loop; null entries inside the list are skipped one by
      // one, so a list of three with one null writes two field-4 entries.
      if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
        foreach (var element in PlayerInsightSegments) {
          if (element != null) {
            writer.WriteTag(4, WireFormat.LengthDelimited);
            writer.WriteString(element);
          }
        }
      }
      if (ClientAPI != null) {
        writer.WriteTag(5, WireFormat.LengthDelimited);
        writer.WriteString(ClientAPI);
      }
      if (ClientInfo != null && ClientInfo.Count > 0) {
        foreach (var element in ClientInfo) {
          if (element != null) {
            writer.WriteTag(6, WireFormat.LengthDelimited);
            // Passes the same sizeCacheId down so the nested message can reuse the size it cached
            // when this message's CalculateSize ran.
            writer.WriteMessage(element, sizeCacheId);
          }
        }
      }
    }

    /// <summary>
    /// Reads tag headers until ReadHeader reports no more, then dispatches on the field number. A
    /// known field with a wire type other than the one Serialize uses throws InvalidArgument with
    /// its number and name, and unknown numbers are skipped, so a stream carrying extra field
    /// numbers still decodes. A scalar field seen twice keeps its last value, while lists grow, so
    /// decoding into a used instance appends to any list already present.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      while (reader.ReadHeader(out pos, out wt)) {
        var field = pos;
        switch (field) {
          case 1:
            if (wt == WireFormat.LengthDelimited) {
              GameId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 1, fieldName: "GameId");
            }
            break;
          case 2:
            if (wt == WireFormat.LengthDelimited) {
              AccessToken = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "AccessToken");
            }
            break;
          case 3:
            if (wt == WireFormat.LengthDelimited) {
              PartnerId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(3, "PartnerId");
            }
            break;
          case 4:
            if (wt == WireFormat.LengthDelimited) {
              // The list is created lazily on the first field-4 entry, so a message with no
              // segments leaves PlayerInsightSegments null rather than empty.
              if (PlayerInsightSegments == null) {
                PlayerInsightSegments = new List<string>();
              }
              PlayerInsightSegments.Add(reader.ReadString());
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 4, fieldName: "PlayerInsightSegments");
            }
            break;
          case 5:
            if (wt == WireFormat.LengthDelimited) {
              ClientAPI = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 5, fieldName: "ClientAPI");
            }
            break;
          case 6:
            if (wt == WireFormat.LengthDelimited) {
              if (ClientInfo == null) {
                ClientInfo = new List<Channel.KeyValuePair>();
              }
              // Each entry is decoded into a fresh KeyValuePair by ReadMessage, which reads that
              // sub-message's bytes.
              ClientInfo.Add(reader.ReadMessage(new Channel.KeyValuePair()));
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 6, fieldName: "ClientInfo");
            }
            break;
          default:
            // Skip consumes the unknown field's payload according to its wire type, which keeps
            // the stream aligned on the next header.
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    /// <summary>
    /// Sums tag size plus value size for every field Serialize would write, under the same null and
    /// empty checks. The cache id is compared by reference, so a new object per pass forces a fresh
    /// count. On a message never sized, a null id matches cachedSizeId's initial null and returns
    /// the stored 0 without counting.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
        if (GameId != null) {
          size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(GameId);
        }
        if (AccessToken != null) {
          size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(AccessToken);
        }
        if (PartnerId != null) {
          size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetStringSize(PartnerId);
        }
        if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
          foreach (var element in PlayerInsightSegments) {
            if (element != null) {
              size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetStringSize(element);
            }
          }
        }
        if (ClientAPI != null) {
          size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetStringSize(ClientAPI);
        }
        if (ClientInfo != null && ClientInfo.Count > 0) {
          foreach (var element in ClientInfo) {
            if (element != null) {
              // The nested size is obtained with the same id, so each KeyValuePair caches its own
              // count for the later WriteMessage in Serialize.
              size += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
            }
          }
        }
        // The cache is recorded only after the full sum, so an exception partway through leaves
        // the previous cache untouched.
        cachedSizeId = sizeCacheId;
        cachedSize = size;
        return size;
    }
  }

  /// <summary>
  /// Reply to the access-token sign-in, holding the session token, user ids, a branding flag, a
  /// redirect-map string, PartnerId and a nested PlayerInsightState on fields 1 to 7.
  /// </summary>
  public class FacebookOAuthConnectSuccess : IMessageLite {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string Token { get; set; }
    public string UserId { get; set; }
    public bool ShowBranding { get; set; }
    public string GameFSRedirectMap { get; set; }
    public string FacebookUserId { get; set; }
    public string PartnerId { get; set; }
    /// <summary>
    /// Nested message on field 7; the Steam reply places the same property on field 6, so field
    /// numbers are not shared between the two replies.
    /// </summary>
    public Channel.PlayerInsightState PlayerInsightState { get; set; }

    /// <summary>
    /// Follows the same omit-when-unset rule as the request, with one addition: the bool is written
    /// only when true, so false and absent decode the same way.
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
      // Field 3 is a varint; a false value is left out, and Deserialize then keeps the property's
      // default of false.
      if (ShowBranding != false) {
        writer.WriteTag(3, WireFormat.Varint);
        writer.WriteBool(ShowBranding);
      }
      if (GameFSRedirectMap != null) {
        writer.WriteTag(4, WireFormat.LengthDelimited);
        writer.WriteString(GameFSRedirectMap);
      }
      if (FacebookUserId != null) {
        writer.WriteTag(5, WireFormat.LengthDelimited);
        writer.WriteString(FacebookUserId);
      }
// Field 6 here; in SteamConnectSuccess, PartnerId is field 5 because that reply has no
// FacebookUserId.
if (PartnerId != null) {
        writer.WriteTag(6, WireFormat.LengthDelimited);
        writer.WriteString(PartnerId);
      }
      if (PlayerInsightState != null) {
        writer.WriteTag(7, WireFormat.LengthDelimited);
        writer.WriteMessage(PlayerInsightState, sizeCacheId);
      }
    }

    /// <summary>
    /// Same header loop as the request decoder: wrong wire types on fields 1 to 7 throw, other
    /// numbers are skipped, and a repeated scalar keeps its last value.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      while (reader.ReadHeader(out pos, out wt)) {
        var field = pos;
        switch (field) {
          case 1:
            if (wt == WireFormat.LengthDelimited) {
              Token = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 1, fieldName: "Token");
            }
            break;
          case 2:
            if (wt == WireFormat.LengthDelimited) {
              UserId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 2, fieldName: "UserId");
            }
            break;
          case 3:
            // Accepts only Varint for the bool, matching how Serialize writes it.
            if (wt == WireFormat.Varint) {
              ShowBranding = reader.ReadBool();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 3, fieldName: "ShowBranding");
            }
            break;
          case 4:
            if (wt == WireFormat.LengthDelimited) {
              GameFSRedirectMap = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 4, fieldName: "GameFSRedirectMap");
            }
            break;
          case 5:
            if (wt == WireFormat.LengthDelimited) {
              FacebookUserId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 5, fieldName: "FacebookUserId");
            }
            break;
case 6:
            if (wt == WireFormat.LengthDelimited) {
              PartnerId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 6, fieldName: "PartnerId");
            }
            break;
          case 7:
            if (wt == WireFormat.LengthDelimited) {
              // A fresh PlayerInsightState is filled and replaces any earlier value rather than
              // merging with it.
              PlayerInsightState = reader.ReadMessage(new Channel.PlayerInsightState());
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 7, fieldName: "PlayerInsightState");
            }
            break;
          default:
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    /// <summary>
    /// Mirrors Serialize field by field, including skipping a false ShowBranding, and caches the
    /// total against the id; the nested state's size is computed with the same id.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
      if (Token != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Token);
      }
      if (UserId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(UserId);
      }
      if (ShowBranding != false) {
        size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetBoolSize(ShowBranding);
      }
      if (GameFSRedirectMap != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetStringSize(GameFSRedirectMap);
      }
      if (FacebookUserId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetStringSize(FacebookUserId);
      }
      if (PartnerId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetStringSize(PartnerId);
      }
      if (PlayerInsightState != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(7) + CodedOutputStreamComputeSize.GetMessageSize(PlayerInsightState, sizeCacheId);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Builds and sends the access-token sign-in under method id 418 and leaves the mapping from the
  /// reply to T to a subclass's Convert. Callers set Channel and the public argument fields before
  /// calling; Call blocks for the reply, while CallAsync delivers it through callbacks.
  /// </summary>
  public abstract class FacebookOAuthConnectCaller<T> {
    public Channel Channel;

    /// <summary>
    /// Set by the first CallAsync and not cleared anywhere in this class, so each instance can
    /// start only one asynchronous call; Call does not consult it.
    /// </summary>
    private bool inUse = false;
    /// <summary>
    /// Kept so the private success handler, which Channel.Call receives, can reach the caller's
    /// callback after the reply arrives.
    /// </summary>
    private Callback<T> onSuccess;
    public string GameId;
    public string AccessToken;
    public string PartnerId;
    public List<string> PlayerInsightSegments;
    public string ClientAPI;
    /// <summary>
    /// Plain dictionary that Call and CallAsync turn into the message's KeyValuePair list through
    /// Converter.Convert at the moment of sending.
    /// </summary>
    public Dictionary<string, string> ClientInfo;

    public abstract T Convert(FacebookOAuthConnectSuccess output) ;

    /// <summary>
    /// Sends the request and passes the decoded FacebookOAuthConnectSuccess straight to Convert;
    /// the request message is built fresh from the fields on each call, and nothing here catches
    /// what Channel.Call throws.
    /// </summary>
    public T Call() {
      return Convert(output: Channel.Call<FacebookOAuthConnectArguments, FacebookOAuthConnectSuccess, PlayerIOError>(methodId: 418, input: new FacebookOAuthConnectArguments {
        GameId = GameId,
        AccessToken = AccessToken,
        PartnerId = PartnerId,
        PlayerInsightSegments = PlayerInsightSegments,
        ClientAPI = ClientAPI,
        ClientInfo = Converter.Convert(ClientInfo)
      }));
    }

    /// <summary>
    /// Throws on a second use of the same instance. The success path goes through the private
    /// success method so that Convert runs before the user's callback; onError is handed to
    /// Channel.Call unchanged, so errors arrive as PlayerIOError without conversion.
    /// </summary>
    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
      if (!inUse) {
        // The flag and callback are set before Channel.Call, so a reply arriving during that call
        // already finds onSuccess stored.
        inUse = true;
        this.onSuccess = onSuccess;
        Channel.Call<FacebookOAuthConnectArguments, FacebookOAuthConnectSuccess, PlayerIOError>(methodId: 418, input: new FacebookOAuthConnectArguments {
          GameId = GameId,
          AccessToken = AccessToken,
          PartnerId = PartnerId,
          PlayerInsightSegments = PlayerInsightSegments,
          ClientAPI = ClientAPI,
          ClientInfo = Converter.Convert(ClientInfo)
        }, successCallback: success, errorCallback: onError);
      } else {
        throw new System.Exception("Caller already in use");
      }
    }

    /// <summary>
    /// Convert runs even when onSuccess is null, so any work or exception in Convert still happens
    /// without a listener.
    /// </summary>
    private void success(FacebookOAuthConnectSuccess output) {
      var returnOutput = Convert(output);
      if (onSuccess != null) onSuccess(returnOutput);
    }
  }

  /// <summary>
  /// Request for the Steam sign-in; fields 1, 4, 5 and 6 match the access-token request, while
  /// fields 2 and 3 carry SteamAppId and SteamSessionTicket in place of AccessToken and PartnerId.
  /// </summary>
  public class SteamConnectArguments : IMessageLite {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string GameId { get; set; }
    public string SteamAppId { get; set; }
    public string SteamSessionTicket { get; set; }
    public List<string> PlayerInsightSegments { get; set; }
    public string ClientAPI { get; set; }
    public List<Channel.KeyValuePair> ClientInfo { get; set; }

    /// <summary>
    /// Same omit-when-null encoding as FacebookOAuthConnectArguments; null list entries are dropped
    /// both here and in CalculateSize, which keeps the two byte counts equal.
    /// </summary>
    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(GameId);
      }
      if (SteamAppId != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(SteamAppId);
      }
      if (SteamSessionTicket != null) {
        writer.WriteTag(3, WireFormat.LengthDelimited);
        writer.WriteString(SteamSessionTicket);
      }
      if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
        foreach (var element in PlayerInsightSegments) {
          if (element != null) {
            writer.WriteTag(4, WireFormat.LengthDelimited);
            writer.WriteString(element);
          }
        }
      }
      if (ClientAPI != null) {
        writer.WriteTag(5, WireFormat.LengthDelimited);
        writer.WriteString(ClientAPI);
      }
      if (ClientInfo != null && ClientInfo.Count > 0) {
        foreach (var element in ClientInfo) {
          if (element != null) {
            writer.WriteTag(6, WireFormat.LengthDelimited);
            writer.WriteMessage(element, sizeCacheId);
          }
        }
      }
    }

    /// <summary>
    /// Header loop as in the other decoders: fields 1 to 6 must arrive length-delimited or
    /// InvalidArgument is thrown, lists are created on their first entry and then appended to, and
    /// unknown fields are skipped.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      while (reader.ReadHeader(out pos, out wt)) {
        var field = pos;
        switch (field) {
          case 1:
            if (wt == WireFormat.LengthDelimited) {
              GameId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 1, fieldName: "GameId");
            }
            break;
          case 2:
            if (wt == WireFormat.LengthDelimited) {
              SteamAppId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 2, fieldName: "SteamAppId");
            }
            break;
          case 3:
            if (wt == WireFormat.LengthDelimited) {
              SteamSessionTicket = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 3, fieldName: "SteamSessionTicket");
            }
            break;
          case 4:
            if (wt == WireFormat.LengthDelimited) {
              if (PlayerInsightSegments == null) {
                PlayerInsightSegments = new List<string>();
              }
              PlayerInsightSegments.Add(reader.ReadString());
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 4, fieldName: "PlayerInsightSegments");
            }
            break;
          case 5:
            if (wt == WireFormat.LengthDelimited) {
              ClientAPI = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 5, fieldName: "ClientAPI");
            }
            break;
          case 6:
            if (wt == WireFormat.LengthDelimited) {
              if (ClientInfo == null) {
                ClientInfo = new List<Channel.KeyValuePair>();
              }
              ClientInfo.Add(reader.ReadMessage(new Channel.KeyValuePair()));
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 6, fieldName: "ClientInfo");
            }
            break;
          default:
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    /// <summary>
    /// Counts every field Serialize writes under the same conditions and caches the sum by
    /// reference to sizeCacheId.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
      if (GameId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(GameId);
      }
      if (SteamAppId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(SteamAppId);
      }
      if (SteamSessionTicket != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetStringSize(SteamSessionTicket);
      }
      if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
        foreach (var element in PlayerInsightSegments) {
          if (element != null) {
            size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetStringSize(element);
          }
        }
      }
      if (ClientAPI != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetStringSize(ClientAPI);
      }
      if (ClientInfo != null && ClientInfo.Count > 0) {
        foreach (var element in ClientInfo) {
          if (element != null) {
            size += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
          }
        }
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Steam sign-in reply; it lacks FacebookUserId, so PartnerId moves to field 5 and
  /// PlayerInsightState to field 6.
  /// </summary>
  public class SteamConnectSuccess : IMessageLite {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string Token { get; set; }
    public string UserId { get; set; }
    public bool ShowBranding { get; set; }
    public string GameFSRedirectMap { get; set; }
    public string PartnerId { get; set; }
    public Channel.PlayerInsightState PlayerInsightState { get; set; }

    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (Token != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(Token);
      }
      if (UserId != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(UserId);
      }
      // A false flag is omitted and reads back as false.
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
      if (PlayerInsightState != null) {
        writer.WriteTag(6, WireFormat.LengthDelimited);
        writer.WriteMessage(PlayerInsightState, sizeCacheId);
      }
    }

    /// <summary>
    /// Decodes fields 1 to 6 with the same wire-type checks; a number that the access-token reply
    /// uses for a different property, such as 5, is read here as PartnerId.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      while (reader.ReadHeader(out pos, out wt)) {
        var field = pos;
        switch (field) {
          case 1:
            if (wt == WireFormat.LengthDelimited) {
              Token = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 1, fieldName: "Token");
            }
            break;
          case 2:
            if (wt == WireFormat.LengthDelimited) {
              UserId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 2, fieldName: "UserId");
            }
            break;
          case 3:
            if (wt == WireFormat.Varint) {
              ShowBranding = reader.ReadBool();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 3, fieldName: "ShowBranding");
            }
            break;
          case 4:
            if (wt == WireFormat.LengthDelimited) {
              GameFSRedirectMap = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 4, fieldName: "GameFSRedirectMap");
            }
            break;
          case 5:
            if (wt == WireFormat.LengthDelimited) {
              PartnerId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 5, fieldName: "PartnerId");
            }
            break;
          case 6:
            if (wt == WireFormat.LengthDelimited) {
              PlayerInsightState = reader.ReadMessage(new Channel.PlayerInsightState());
            } else {
              throw new ProtocolBufferException.InvalidArgument(fieldNumber: 6, fieldName: "PlayerInsightState");
            }
            break;
          default:
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    /// <summary>
    /// Same field-by-field sum as Serialize, cached against sizeCacheId, with the nested state
    /// sized under the same id.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
      if (Token != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Token);
      }
      if (UserId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(UserId);
      }
      if (ShowBranding != false) {
        size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetBoolSize(ShowBranding);
      }
      if (GameFSRedirectMap != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetStringSize(GameFSRedirectMap);
      }
      if (PartnerId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetStringSize(PartnerId);
      }
      if (PlayerInsightState != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetMessageSize(PlayerInsightState, sizeCacheId);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Counterpart of the access-token caller: sends SteamConnectArguments under method id 421 and
  /// hands the reply to Convert.
  /// </summary>
  public abstract class SteamConnectCaller<T> {
    public Channel Channel;

    /// <summary>
    /// One-shot guard: set on the first CallAsync and never reset in this class, so a second
    /// CallAsync on the same instance throws.
    /// </summary>
    private bool inUse = false;
    private Callback<T> onSuccess;
    public string GameId;
    public string SteamAppId;
    public string SteamSessionTicket;
    public List<string> PlayerInsightSegments;
    public string ClientAPI;
    public Dictionary<string, string> ClientInfo;

    public abstract T Convert(SteamConnectSuccess output) ;

    /// <summary>
    /// Synchronous send; the request is rebuilt from the public fields each time, and the
    /// ClientInfo dictionary is converted at that point.
    /// </summary>
    public T Call() {
      return Convert(output: Channel.Call<SteamConnectArguments, SteamConnectSuccess, PlayerIOError>(methodId: 421, input: new SteamConnectArguments {
        GameId = GameId,
        SteamAppId = SteamAppId,
        SteamSessionTicket = SteamSessionTicket,
        PlayerInsightSegments = PlayerInsightSegments,
        ClientAPI = ClientAPI,
        ClientInfo = Converter.Convert(ClientInfo)
      }));
    }

    /// <summary>
    /// Stores the success callback before sending so the private success method can forward the
    /// converted result; errors go straight to onError.
    /// </summary>
    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
      if (!inUse) {
        inUse = true;
        this.onSuccess = onSuccess;
        Channel.Call<SteamConnectArguments, SteamConnectSuccess, PlayerIOError>(methodId: 421, input: new SteamConnectArguments {
          GameId = GameId,
          SteamAppId = SteamAppId,
          SteamSessionTicket = SteamSessionTicket,
          PlayerInsightSegments = PlayerInsightSegments,
          ClientAPI = ClientAPI,
          ClientInfo = Converter.Convert(ClientInfo)
        }, successCallback: success, errorCallback: onError);
      } else {
        throw new System.Exception("Caller already in use");
      }
    }

    /// <summary>
    /// Converts before checking onSuccess, so Convert runs whether or not a listener was given.
    /// </summary>
    private void success(SteamConnectSuccess output) {
      var returnOutput = Convert(output);
      if (onSuccess != null) onSuccess(returnOutput);
    }
  }

  public partial class JoinClusterArguments : IMessageLite {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string ClusterAccessKey { get; set; }
    /// <summary>
    /// Varint field 2, written only when true.
    /// </summary>
    public bool IsDevelopmentServer { get; set; }
    /// <summary>
    /// Each port is written under its own field-3 varint tag, one per element, and zero values are
    /// not skipped.
    /// </summary>
    public List<int> Ports { get; set; }
    public string MachineName { get; set; }
    public string Version { get; set; }
    /// <summary>
    /// MachineId starts at field 10; Serialize writes no numbers from 6 to 9.
    /// </summary>
    public string MachineId { get; set; }
    public string Os { get; set; }
    public string Cpu { get; set; }
    /// <summary>
    /// The uint counts on fields 13 to 18 are written only when nonzero, so a zero count cannot be
    /// told apart from an unset one.
    /// </summary>
    public uint CpuCores { get; set; }
    public uint CpuLogicalCores { get; set; }
    public uint CpuAddressWidth { get; set; }
    public uint CpuMaxClockSpeed { get; set; }
    public uint RamMegabytes { get; set; }
    public uint RamSpeed { get; set; }

    /// <summary>
    /// Writes set fields in ascending field-number order: strings are left out when null, the bool
    /// when false and each uint when zero, while every Ports entry is written. For example, Ports
    /// {80, 0} with nothing else set produces two field-3 varints, 80 and then 0.
    /// </summary>
    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (ClusterAccessKey != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(ClusterAccessKey);
      }
      if (IsDevelopmentServer != false) {
        writer.WriteTag(2, WireFormat.Varint);
        writer.WriteBool(IsDevelopmentServer);
      }
      // Unlike the string lists above, integer entries cannot be null, so no per-element check is
      // needed.
      if (Ports != null && Ports.Count > 0) {
        foreach (var element in Ports) {
          writer.WriteTag(3, WireFormat.Varint);
          writer.WriteInt32(element);
        }
      }
      if (MachineName != null) {
        writer.WriteTag(4, WireFormat.LengthDelimited);
        writer.WriteString(MachineName);
      }
      if (Version != null) {
        writer.WriteTag(5, WireFormat.LengthDelimited);
        writer.WriteString(Version);
      }
      if (MachineId != null) {
        writer.WriteTag(10, WireFormat.LengthDelimited);
        writer.WriteString(MachineId);
      }
      if (Os != null) {
        writer.WriteTag(11, WireFormat.LengthDelimited);
        writer.WriteString(Os);
      }
      if (Cpu != null) {
        writer.WriteTag(12, WireFormat.LengthDelimited);
        writer.WriteString(Cpu);
      }
      // default(uint) is 0, so a CpuCores of 0 is omitted and a reader sees no field 13.
      if (CpuCores != default(uint)) {
        writer.WriteTag(13, WireFormat.Varint);
        writer.WriteUInt32(CpuCores);
      }
      if (CpuLogicalCores != default(uint)) {
        writer.WriteTag(14, WireFormat.Varint);
        writer.WriteUInt32(CpuLogicalCores);
      }
      if (CpuAddressWidth != default(uint)) {
        writer.WriteTag(15, WireFormat.Varint);
        writer.WriteUInt32(CpuAddressWidth);
      }
      if (CpuMaxClockSpeed != default(uint)) {
        writer.WriteTag(16, WireFormat.Varint);
        writer.WriteUInt32(CpuMaxClockSpeed);
      }
      if (RamMegabytes != default(uint)) {
        writer.WriteTag(17, WireFormat.Varint);
        writer.WriteUInt32(RamMegabytes);
      }
      if (RamSpeed != default(uint)) {
        writer.WriteTag(18, WireFormat.Varint);
        writer.WriteUInt32(RamSpeed);
      }
}
  }
}
}
