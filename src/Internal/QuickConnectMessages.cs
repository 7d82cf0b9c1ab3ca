using System;
using System.Collections.Generic;
using PlayerIOClient;
namespace PlayerIOClient.Internal {
public abstract partial class identifier76 {
  /// <summary>
  /// Request for method 406: GameId and UsernameOrEmail on fields 1 and 2.
  /// </summary>
  public class SimpleRecoverPasswordArguments : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string GameId { get; set; }
    public string UsernameOrEmail { get; set; }

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(GameId);
      }
      if (UsernameOrEmail != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(UsernameOrEmail);
      }
    }

    public void Deserialize(identifier978 reader) {
      int pos;
      identifier958 wt;
      while (reader.ReadHeader(out pos, out wt)) {
        switch (pos) {
          case 1:
            if (wt == identifier958.LengthDelimited) {
              GameId = reader.ReadString();
            } else {
              throw new identifier973.identifier974(1, "GameId");
            }
            break;
          case 2:
            if (wt == identifier958.LengthDelimited) {
              UsernameOrEmail = reader.ReadString();
            } else {
              throw new identifier973.identifier974(2, "UsernameOrEmail");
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
        size += identifier979.GetTagSize(1) + identifier979.GetStringSize(GameId);
      }
      if (UsernameOrEmail != null) {
        size += identifier979.GetTagSize(2) + identifier979.GetStringSize(UsernameOrEmail);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Reply to method 406. It has no fields; every field read is skipped.
  /// </summary>
  public class SimpleRecoverPasswordSuccess : identifier954 {
    public void Serialize(identifier980 writer, object sizeCacheId) {
    }

    public void Deserialize(identifier978 reader) {
      int pos;
      identifier958 wt;
      while (reader.ReadHeader(out pos, out wt)) {
        reader.Skip(pos, wt);
      }
    }

    public int CalculateSize(object sizeCacheId) {
      return 0;
    }
  }

  /// <summary>
  /// Request for the Kongregate sign-in (method 412): GameId, UserId, GameAuthToken,
  /// PlayerInsightSegments, ClientAPI and ClientInfo on fields 1 to 6. The reply has the layout of
  /// identifier513.
  /// </summary>
  public class KongregateConnectArguments : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string GameId { get; set; }
    public string UserId { get; set; }
    public string GameAuthToken { get; set; }
    public List<string> PlayerInsightSegments { get; set; }
    public string ClientAPI { get; set; }
    public List<identifier76.identifier87> ClientInfo { get; set; }

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(GameId);
      }
      if (UserId != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(UserId);
      }
      if (GameAuthToken != null) {
        writer.WriteTag(3, identifier958.LengthDelimited);
        writer.WriteString(GameAuthToken);
      }
      if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
        foreach (var element in PlayerInsightSegments) {
          if (element != null) {
            writer.WriteTag(4, identifier958.LengthDelimited);
            writer.WriteString(element);
          }
        }
      }
      if (ClientAPI != null) {
        writer.WriteTag(5, identifier958.LengthDelimited);
        writer.WriteString(ClientAPI);
      }
      if (ClientInfo != null && ClientInfo.Count > 0) {
        foreach (var element in ClientInfo) {
          if (element != null) {
            writer.WriteTag(6, identifier958.LengthDelimited);
            writer.WriteMessage(element, sizeCacheId);
          }
        }
      }
    }

    public void Deserialize(identifier978 reader) {
      int pos;
      identifier958 wt;
      while (reader.ReadHeader(out pos, out wt)) {
        switch (pos) {
          case 1:
            if (wt == identifier958.LengthDelimited) {
              GameId = reader.ReadString();
            } else {
              throw new identifier973.identifier974(1, "GameId");
            }
            break;
          case 2:
            if (wt == identifier958.LengthDelimited) {
              UserId = reader.ReadString();
            } else {
              throw new identifier973.identifier974(2, "UserId");
            }
            break;
          case 3:
            if (wt == identifier958.LengthDelimited) {
              GameAuthToken = reader.ReadString();
            } else {
              throw new identifier973.identifier974(3, "GameAuthToken");
            }
            break;
          case 4:
            if (wt == identifier958.LengthDelimited) {
              if (PlayerInsightSegments == null) {
                PlayerInsightSegments = new List<string>();
              }
              PlayerInsightSegments.Add(reader.ReadString());
            } else {
              throw new identifier973.identifier974(4, "PlayerInsightSegments");
            }
            break;
          case 5:
            if (wt == identifier958.LengthDelimited) {
              ClientAPI = reader.ReadString();
            } else {
              throw new identifier973.identifier974(5, "ClientAPI");
            }
            break;
          case 6:
            if (wt == identifier958.LengthDelimited) {
              if (ClientInfo == null) {
                ClientInfo = new List<identifier76.identifier87>();
              }
              ClientInfo.Add(reader.ReadMessage(new identifier76.identifier87()));
            } else {
              throw new identifier973.identifier974(6, "ClientInfo");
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
        size += identifier979.GetTagSize(1) + identifier979.GetStringSize(GameId);
      }
      if (UserId != null) {
        size += identifier979.GetTagSize(2) + identifier979.GetStringSize(UserId);
      }
      if (GameAuthToken != null) {
        size += identifier979.GetTagSize(3) + identifier979.GetStringSize(GameAuthToken);
      }
      if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
        foreach (var element in PlayerInsightSegments) {
          if (element != null) {
            size += identifier979.GetTagSize(4) + identifier979.GetStringSize(element);
          }
        }
      }
      if (ClientAPI != null) {
        size += identifier979.GetTagSize(5) + identifier979.GetStringSize(ClientAPI);
      }
      if (ClientInfo != null && ClientInfo.Count > 0) {
        foreach (var element in ClientInfo) {
          if (element != null) {
            size += identifier979.GetTagSize(6) + identifier979.GetMessageSize(element, sizeCacheId);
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
  public class SimpleGetCaptchaArguments : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string GameId { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (GameId != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(GameId);
      }
      if (Width != 0) {
        writer.WriteTag(2, identifier958.Varint);
        writer.WriteInt32(Width);
      }
      if (Height != 0) {
        writer.WriteTag(3, identifier958.Varint);
        writer.WriteInt32(Height);
      }
    }

    public void Deserialize(identifier978 reader) {
      int pos;
      identifier958 wt;
      while (reader.ReadHeader(out pos, out wt)) {
        switch (pos) {
          case 1:
            if (wt == identifier958.LengthDelimited) {
              GameId = reader.ReadString();
            } else {
              throw new identifier973.identifier974(1, "GameId");
            }
            break;
          case 2:
            if (wt == identifier958.Varint) {
              Width = reader.ReadInt32();
            } else {
              throw new identifier973.identifier974(2, "Width");
            }
            break;
          case 3:
            if (wt == identifier958.Varint) {
              Height = reader.ReadInt32();
            } else {
              throw new identifier973.identifier974(3, "Height");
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
        size += identifier979.GetTagSize(1) + identifier979.GetStringSize(GameId);
      }
      if (Width != 0) {
        size += identifier979.GetTagSize(2) + identifier979.GetInt32Size(Width);
      }
      if (Height != 0) {
        size += identifier979.GetTagSize(3) + identifier979.GetInt32Size(Height);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Reply to method 415: CaptchaKey and CaptchaImageUrl on fields 1 and 2.
  /// </summary>
  public class SimpleGetCaptchaSuccess : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string CaptchaKey { get; set; }
    public string CaptchaImageUrl { get; set; }

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (CaptchaKey != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(CaptchaKey);
      }
      if (CaptchaImageUrl != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(CaptchaImageUrl);
      }
    }

    public void Deserialize(identifier978 reader) {
      int pos;
      identifier958 wt;
      while (reader.ReadHeader(out pos, out wt)) {
        switch (pos) {
          case 1:
            if (wt == identifier958.LengthDelimited) {
              CaptchaKey = reader.ReadString();
            } else {
              throw new identifier973.identifier974(1, "CaptchaKey");
            }
            break;
          case 2:
            if (wt == identifier958.LengthDelimited) {
              CaptchaImageUrl = reader.ReadString();
            } else {
              throw new identifier973.identifier974(2, "CaptchaImageUrl");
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
        size += identifier979.GetTagSize(1) + identifier979.GetStringSize(CaptchaKey);
      }
      if (CaptchaImageUrl != null) {
        size += identifier979.GetTagSize(2) + identifier979.GetStringSize(CaptchaImageUrl);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }
}
}
