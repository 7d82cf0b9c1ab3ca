/*
 * Hand-written protocol-buffer messages for the password-recovery, Kongregate and captcha calls,
 * nested in the partial Channel class. Each implements IMessageLite the same way. Serialize writes
 * only fields that are set: non-null strings, non-zero ints and non-empty lists. Deserialize loops
 * over headers and assigns values by field number. CalculateSize returns the byte count of those
 * same fields. The size is cached per sizeCacheId, and Serialize passes that id on to nested
 * ClientInfo messages.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
namespace PlayerIOClient.Internal {
public abstract partial class Channel {
  /// <summary>
  /// Request for method 406: GameId and UsernameOrEmail on fields 1 and 2.
  /// </summary>
  public class SimpleRecoverPasswordArguments : IMessageLite {
    /// <summary>
    /// Last id passed to CalculateSize and the size computed for it; the id is compared by
    /// reference, not by value.
    /// </summary>
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string GameId { get; set; }
    public string UsernameOrEmail { get; set; }

    /// <summary>
    /// Null fields are left off the wire, so the reader finds them absent and leaves them null.
    /// GameId "abc" becomes tag byte (1 &lt;&lt; 3) | 2 = 10, a length byte 3 and the three
    /// characters.
    /// </summary>
    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(GameId);
      }
      if (UsernameOrEmail != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(UsernameOrEmail);
      }
    }

    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      // Fields may come in any order, and a singular field seen twice keeps the later value. The
      // loop ends when ReadHeader returns false.
      while (reader.ReadHeader(out pos, out wt)) {
        switch (pos) {
          case 1:
            if (wt == WireFormat.LengthDelimited) {
              GameId = reader.ReadString();
            } else {
              // A known field number with the wrong wire type throws out of Deserialize; fields
              // read before it keep their values.
              throw new ProtocolBufferException.InvalidArgument(1, "GameId");
            }
            break;
          case 2:
            if (wt == WireFormat.LengthDelimited) {
              UsernameOrEmail = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "UsernameOrEmail");
            }
            break;
          default:
            // Unknown field numbers are skipped by their wire type, so fields the other side adds
            // do not break decoding.
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    public int CalculateSize(object sizeCacheId) {
      // The cached size assumes no property changed since it was computed for this id, so set
      // every property before sizing.
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
      if (GameId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(GameId);
      }
      if (UsernameOrEmail != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(UsernameOrEmail);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Reply to method 406. It has no fields; every field read is skipped.
  /// </summary>
  public class SimpleRecoverPasswordSuccess : IMessageLite {
    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
    }

    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      while (reader.ReadHeader(out pos, out wt)) {
        // Every field, known or not, is read past and dropped, so any reply body is accepted.
        reader.Skip(pos, wt);
      }
    }

    /// <summary>
    /// Nothing is ever written, so there is no size to cache.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      return 0;
    }
  }

  /// <summary>
  /// Request for the Kongregate sign-in (method 412): GameId, UserId, GameAuthToken,
  /// PlayerInsightSegments, ClientAPI and ClientInfo on fields 1 to 6. The reply has the layout of
  /// SimpleConnectSuccess.
  /// </summary>
  public class KongregateConnectArguments : IMessageLite {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string GameId { get; set; }
    public string UserId { get; set; }
    public string GameAuthToken { get; set; }
    public List<string> PlayerInsightSegments { get; set; }
    public string ClientAPI { get; set; }
    public List<Channel.KeyValuePair> ClientInfo { get; set; }

    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(GameId);
      }
      if (UserId != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(UserId);
      }
      if (GameAuthToken != null) {
        writer.WriteTag(3, WireFormat.LengthDelimited);
        writer.WriteString(GameAuthToken);
      }
      // Each non-null element goes out as its own field-4 entry and null elements are dropped. A
      // null list and an empty one both write nothing and read back as null.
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
      // Each ClientInfo pair is a nested length-delimited message under tag 6, and the size cache
      // id is passed on to the pair's own serialization.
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
    /// Fields 4 and 6 append rather than overwrite, so their order on the wire becomes the list
    /// order.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      while (reader.ReadHeader(out pos, out wt)) {
        switch (pos) {
          case 1:
            if (wt == WireFormat.LengthDelimited) {
              GameId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(1, "GameId");
            }
            break;
          case 2:
            if (wt == WireFormat.LengthDelimited) {
              UserId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "UserId");
            }
            break;
          case 3:
            if (wt == WireFormat.LengthDelimited) {
              GameAuthToken = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(3, "GameAuthToken");
            }
            break;
          case 4:
            if (wt == WireFormat.LengthDelimited) {
              // The list is created on the first element read, so a message without field 4 leaves
              // PlayerInsightSegments null rather than empty.
              if (PlayerInsightSegments == null) {
                PlayerInsightSegments = new List<string>();
              }
              PlayerInsightSegments.Add(reader.ReadString());
            } else {
              throw new ProtocolBufferException.InvalidArgument(4, "PlayerInsightSegments");
            }
            break;
          case 5:
            if (wt == WireFormat.LengthDelimited) {
              ClientAPI = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(5, "ClientAPI");
            }
            break;
          case 6:
            if (wt == WireFormat.LengthDelimited) {
              if (ClientInfo == null) {
                ClientInfo = new List<Channel.KeyValuePair>();
              }
              // A fresh KeyValuePair is filled from the embedded bytes and appended.
              ClientInfo.Add(reader.ReadMessage(new Channel.KeyValuePair()));
            } else {
              throw new ProtocolBufferException.InvalidArgument(6, "ClientInfo");
            }
            break;
          default:
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
      if (GameId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(GameId);
      }
      if (UserId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(UserId);
      }
      if (GameAuthToken != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetStringSize(GameAuthToken);
      }
      // Sizing must skip the same null elements and empty lists that Serialize skips, or the
      // computed size will not match the bytes written.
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
  /// Request for method 415: GameId, Width and Height on fields 1 to 3. A zero size is left off
  /// the wire.
  /// </summary>
  public class SimpleGetCaptchaArguments : IMessageLite {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string GameId { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }

    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(GameId);
      }
      // Zero is omitted, so a zero and an absent value read back the same. A Width of 300 takes a
      // tag byte and a two-byte varint, 3 bytes in all.
      if (Width != 0) {
        writer.WriteTag(2, WireFormat.Varint);
        writer.WriteInt32(Width);
      }
      if (Height != 0) {
        writer.WriteTag(3, WireFormat.Varint);
        writer.WriteInt32(Height);
      }
    }

    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      while (reader.ReadHeader(out pos, out wt)) {
        switch (pos) {
          case 1:
            if (wt == WireFormat.LengthDelimited) {
              GameId = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(1, "GameId");
            }
            break;
          case 2:
            // Width and Height must arrive as varints; a length-delimited value here throws.
            if (wt == WireFormat.Varint) {
              Width = reader.ReadInt32();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "Width");
            }
            break;
          case 3:
            if (wt == WireFormat.Varint) {
              Height = reader.ReadInt32();
            } else {
              throw new ProtocolBufferException.InvalidArgument(3, "Height");
            }
            break;
          default:
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
      if (GameId != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(GameId);
      }
      // Mirrors the zero checks in Serialize so that a zero size adds nothing.
      if (Width != 0) {
        size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetInt32Size(Width);
      }
      if (Height != 0) {
        size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetInt32Size(Height);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Reply to method 415: CaptchaKey and CaptchaImageUrl on fields 1 and 2.
  /// </summary>
  public class SimpleGetCaptchaSuccess : IMessageLite {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string CaptchaKey { get; set; }
    public string CaptchaImageUrl { get; set; }

    public void Serialize(CodedOutputStream writer, object sizeCacheId) {
      if (CaptchaKey != null) {
        writer.WriteTag(1, WireFormat.LengthDelimited);
        writer.WriteString(CaptchaKey);
      }
      if (CaptchaImageUrl != null) {
        writer.WriteTag(2, WireFormat.LengthDelimited);
        writer.WriteString(CaptchaImageUrl);
      }
    }

    /// <summary>
    /// Fills the key and image URL that QuickConnectImpl copies into SimpleGetCaptchaOutput.
    /// </summary>
    public void Deserialize(CodedInputStream reader) {
      int pos;
      WireFormat wt;
      while (reader.ReadHeader(out pos, out wt)) {
        switch (pos) {
          case 1:
            if (wt == WireFormat.LengthDelimited) {
              CaptchaKey = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(1, "CaptchaKey");
            }
            break;
          case 2:
            if (wt == WireFormat.LengthDelimited) {
              CaptchaImageUrl = reader.ReadString();
            } else {
              throw new ProtocolBufferException.InvalidArgument(2, "CaptchaImageUrl");
            }
            break;
          default:
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
      if (CaptchaKey != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(CaptchaKey);
      }
      if (CaptchaImageUrl != null) {
        size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(CaptchaImageUrl);
      }
      // The cache holds one id, so alternating between two ids recomputes the size on every call.
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }
}
}
