using System;
using System.Collections.Generic;
using PlayerIOClient;
namespace PlayerIOClient.Internal {
public abstract partial class identifier76 {
  /// <summary>
  /// Request for the access-token sign-in: GameId, AccessToken, PartnerId, PlayerInsightSegments,
  /// ClientAPI and ClientInfo on fields 1 to 6.
  /// </summary>
  public partial class identifier575 : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string identifier576 { get; set; }
    public string identifier577 { get; set; }
    public string identifier578 { get; set; }
    public List<string> identifier579 { get; set; }
    public string identifier580 { get; set; }
    public List<identifier76.identifier87> identifier581 { get; set; }

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier576 != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(identifier576);
      }
      if (identifier577 != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(identifier577);
      }
      if (identifier578 != null) {
        writer.WriteTag(3, identifier958.LengthDelimited);
        writer.WriteString(identifier578);
      }
      if (identifier579 != null && identifier579.Count > 0) {
        foreach (var element in identifier579) {
          if (element != null) {
            writer.WriteTag(4, identifier958.LengthDelimited);
            writer.WriteString(element);
          }
        }
      }
      if (identifier580 != null) {
        writer.WriteTag(5, identifier958.LengthDelimited);
        writer.WriteString(identifier580);
      }
      if (identifier581 != null && identifier581.Count > 0) {
        foreach (var element in identifier581) {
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
        var field = pos;
        switch (field) {
          case 1:
            if (wt == identifier958.LengthDelimited) {
              identifier576 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 1, fieldName: "GameId");
            }
            break;
          case 2:
            if (wt == identifier958.LengthDelimited) {
              identifier577 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(2, "AccessToken");
            }
            break;
          case 3:
            if (wt == identifier958.LengthDelimited) {
              identifier578 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(3, "PartnerId");
            }
            break;
          case 4:
            if (wt == identifier958.LengthDelimited) {
              if (identifier579 == null) {
                identifier579 = new List<string>();
              }
              identifier579.Add(reader.ReadString());
            } else {
              throw new identifier973.identifier974(identifier962: 4, fieldName: "PlayerInsightSegments");
            }
            break;
          case 5:
            if (wt == identifier958.LengthDelimited) {
              identifier580 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 5, fieldName: "ClientAPI");
            }
            break;
          case 6:
            if (wt == identifier958.LengthDelimited) {
              if (identifier581 == null) {
                identifier581 = new List<identifier76.identifier87>();
              }
              identifier581.Add(reader.ReadMessage(new identifier76.identifier87()));
            } else {
              throw new identifier973.identifier974(identifier962: 6, fieldName: "ClientInfo");
            }
            break;
          default:
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    /// <summary>
    /// Sizes are cached per sizeCacheId by reference, not by content. Reusing the same id after
    /// changing a field returns the old size, so pass a new id for each serialization pass.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      // The cached value is returned only when the exact same id object is passed again. A null id
      // matches the initial default, so it returns 0 until a real size is stored.
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
        if (identifier576 != null) {
          size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier576);
        }
        if (identifier577 != null) {
          size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier577);
        }
        if (identifier578 != null) {
          size += identifier979.GetTagSize(3) + identifier979.GetStringSize(identifier578);
        }
        // This is a repeated string field. Each non-null element takes its own tag and length, and
        // null elements add nothing. This must mirror Serialize exactly, or the lengths written
        // ahead of the message will disagree with the bytes.
        if (identifier579 != null && identifier579.Count > 0) {
          foreach (var element in identifier579) {
            if (element != null) {
              size += identifier979.GetTagSize(4) + identifier979.GetStringSize(element);
            }
          }
        }
        if (identifier580 != null) {
          size += identifier979.GetTagSize(5) + identifier979.GetStringSize(identifier580);
        }
        // Nested messages get the same sizeCacheId, so the cache of each element stays valid for
        // this pass. The writer can then reuse those sizes without measuring again.
        if (identifier581 != null && identifier581.Count > 0) {
          foreach (var element in identifier581) {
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
  /// This is the reply to the access-token sign-in below: Token, UserId, ShowBranding,
  /// GameFSRedirectMap, FacebookUserId, PartnerId and PlayerInsightState, on field numbers 1 to 7.
  /// The field numbers are the wire contract and must not be renumbered.
  /// </summary>
  public class identifier582 : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string identifier583 { get; set; }
    public string identifier584 { get; set; }
    public bool identifier585 { get; set; }
    public string identifier586 { get; set; }
    public string identifier587 { get; set; }
    public string identifier588 { get; set; }
    public identifier76.identifier97 identifier589 { get; set; }

    /// <summary>
    /// Null strings, a false bool and a null message are left out entirely. A reader then keeps its
    /// defaults, so null and absent look the same after a round trip.
    /// </summary>
    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier583 != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(identifier583);
      }
      if (identifier584 != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(identifier584);
      }
      // A bool is written only when true, so a false flag is never on the wire. The reader's
      // default of false covers that case.
      if (identifier585 != false) {
        writer.WriteTag(3, identifier958.Varint);
        writer.WriteBool(identifier585);
      }
      if (identifier586 != null) {
        writer.WriteTag(4, identifier958.LengthDelimited);
        writer.WriteString(identifier586);
      }
      if (identifier587 != null) {
        writer.WriteTag(5, identifier958.LengthDelimited);
        writer.WriteString(identifier587);
      }
if (identifier588 != null) {
        writer.WriteTag(6, identifier958.LengthDelimited);
        writer.WriteString(identifier588);
      }
      if (identifier589 != null) {
        writer.WriteTag(7, identifier958.LengthDelimited);
        writer.WriteMessage(identifier589, sizeCacheId);
      }
    }

    /// <summary>
    /// Reads until the stream has no more headers. A known field number with the wrong wire type
    /// throws, naming the field. Unknown numbers are skipped, so replies that carry extra fields
    /// still parse.
    /// </summary>
    public void Deserialize(identifier978 reader) {
      int pos;
      identifier958 wt;
      while (reader.ReadHeader(out pos, out wt)) {
        var field = pos;
        switch (field) {
          case 1:
            if (wt == identifier958.LengthDelimited) {
              // A scalar field seen twice keeps the last value read.
              identifier583 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 1, fieldName: "Token");
            }
            break;
          case 2:
            if (wt == identifier958.LengthDelimited) {
              identifier584 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 2, fieldName: "UserId");
            }
            break;
          case 3:
            if (wt == identifier958.Varint) {
              identifier585 = reader.ReadBool();
            } else {
              throw new identifier973.identifier974(identifier962: 3, fieldName: "ShowBranding");
            }
            break;
          case 4:
            if (wt == identifier958.LengthDelimited) {
              identifier586 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 4, fieldName: "GameFSRedirectMap");
            }
            break;
          case 5:
            if (wt == identifier958.LengthDelimited) {
              identifier587 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 5, fieldName: "FacebookUserId");
            }
            break;
case 6:
            if (wt == identifier958.LengthDelimited) {
              identifier588 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 6, fieldName: "PartnerId");
            }
            break;
          case 7:
            if (wt == identifier958.LengthDelimited) {
              // A fresh nested instance is read into for each occurrence, so a repeated field 7
              // replaces the state rather than merging it.
              identifier589 = reader.ReadMessage(new identifier76.identifier97());
            } else {
              throw new identifier973.identifier974(identifier962: 7, fieldName: "PlayerInsightState");
            }
            break;
          default:
            reader.Skip(pos, wt);
            break;
        }
      }
    }

    /// <summary>
    /// Worked size with the standard varint layout: field 1 holding "abc" costs one tag byte
    /// (1&lt;&lt;3|2 = 10), one length byte and three data bytes, 5 in all. Field numbers 1 to 15
    /// take a one-byte tag.
    /// </summary>
    public int CalculateSize(object sizeCacheId) {
      if (cachedSizeId == sizeCacheId)
        return cachedSize;
      int size = 0;
      if (identifier583 != null) {
        size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier583);
      }
      if (identifier584 != null) {
        size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier584);
      }
      // A false bool is not counted, to match Serialize skipping it. When true it adds one tag
      // byte and one value byte.
      if (identifier585 != false) {
        size += identifier979.GetTagSize(3) + identifier979.GetBoolSize(identifier585);
      }
      if (identifier586 != null) {
        size += identifier979.GetTagSize(4) + identifier979.GetStringSize(identifier586);
      }
      if (identifier587 != null) {
        size += identifier979.GetTagSize(5) + identifier979.GetStringSize(identifier587);
      }
      if (identifier588 != null) {
        size += identifier979.GetTagSize(6) + identifier979.GetStringSize(identifier588);
      }
      if (identifier589 != null) {
        size += identifier979.GetTagSize(7) + identifier979.GetMessageSize(identifier589, sizeCacheId);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Request helper for the access-token sign-in. It builds the request from the public fields when
  /// it is called, so set them before Call or CallAsync. Subclasses turn the raw reply into T.
  /// </summary>
  public abstract class identifier590<T> {
    public identifier76 Channel;

    private bool inUse = false;
    private Callback<T> onSuccess;
    public string GameId;
    public string AccessToken;
    public string PartnerId;
    public List<string> PlayerInsightSegments;
    public string ClientAPI;
    public Dictionary<string, string> ClientInfo;

    public abstract T Convert(identifier582 output) ;

    /// <summary>
    /// This is the blocking form. The method id passed here must stay the same as in CallAsync, or
    /// the two forms would reach different endpoints.
    /// </summary>
    public T Call() {
      return Convert(output: Channel.Call<identifier575, identifier582, PlayerIOError>(identifier961: 418, input: new identifier575 {
        identifier576 = GameId,
        identifier577 = AccessToken,
        identifier578 = PartnerId,
        identifier579 = PlayerInsightSegments,
        identifier580 = ClientAPI,
        identifier581 = identifier0.Convert(ClientInfo)
      }));
    }

    /// <summary>
    /// Each instance accepts one asynchronous call. inUse is set before sending and is never
    /// cleared here, so any later CallAsync on the same instance throws.
    /// </summary>
    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
      if (!inUse) {
        inUse = true;
        // The callback is stored before the call goes out, so it is in place when success runs.
        this.onSuccess = onSuccess;
        Channel.Call<identifier575, identifier582, PlayerIOError>(identifier961: 418, input: new identifier575 {
          identifier576 = GameId,
          identifier577 = AccessToken,
          identifier578 = PartnerId,
          identifier579 = PlayerInsightSegments,
          identifier580 = ClientAPI,
          identifier581 = identifier0.Convert(ClientInfo)
        }, successCallback: success, errorCallback: onError);
      } else {
        throw new System.Exception("Caller already in use");
      }
    }

    /// <summary>
    /// Convert always runs, even with no success callback. A subclass conversion that throws
    /// surfaces here, not at the caller.
    /// </summary>
    private void success(identifier582 output) {
      var returnOutput = Convert(output);
      if (onSuccess != null) onSuccess(returnOutput);
    }
  }

  /// <summary>
  /// Request for the Steam sign-in: GameId, SteamAppId, SteamSessionTicket, PlayerInsightSegments,
  /// ClientAPI and ClientInfo on fields 1 to 6. Its layout mirrors the access-token request, with
  /// the Steam fields in slots 2 and 3.
  /// </summary>
  public class identifier591 : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string identifier592 { get; set; }
    public string identifier593 { get; set; }
    public string identifier594 { get; set; }
    public List<string> identifier595 { get; set; }
    public string identifier596 { get; set; }
    public List<identifier76.identifier87> identifier597 { get; set; }

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier592 != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(identifier592);
      }
      if (identifier593 != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(identifier593);
      }
      if (identifier594 != null) {
        writer.WriteTag(3, identifier958.LengthDelimited);
        writer.WriteString(identifier594);
      }
      // An empty list writes nothing, the same as null. After a round trip an empty list comes
      // back as null, because the reader creates the list only when an element arrives.
      if (identifier595 != null && identifier595.Count > 0) {
        foreach (var element in identifier595) {
          if (element != null) {
            writer.WriteTag(4, identifier958.LengthDelimited);
            writer.WriteString(element);
          }
        }
      }
      if (identifier596 != null) {
        writer.WriteTag(5, identifier958.LengthDelimited);
        writer.WriteString(identifier596);
      }
      if (identifier597 != null && identifier597.Count > 0) {
        foreach (var element in identifier597) {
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
        var field = pos;
        switch (field) {
          case 1:
            if (wt == identifier958.LengthDelimited) {
              identifier592 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 1, fieldName: "GameId");
            }
            break;
          case 2:
            if (wt == identifier958.LengthDelimited) {
              identifier593 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 2, fieldName: "SteamAppId");
            }
            break;
          case 3:
            if (wt == identifier958.LengthDelimited) {
              identifier594 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 3, fieldName: "SteamSessionTicket");
            }
            break;
          case 4:
            if (wt == identifier958.LengthDelimited) {
              // The list is created on the first element and each further element is appended. A
              // list already set on this instance gets the read elements added to its existing
              // contents.
              if (identifier595 == null) {
                identifier595 = new List<string>();
              }
              identifier595.Add(reader.ReadString());
            } else {
              throw new identifier973.identifier974(identifier962: 4, fieldName: "PlayerInsightSegments");
            }
            break;
          case 5:
            if (wt == identifier958.LengthDelimited) {
              identifier596 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 5, fieldName: "ClientAPI");
            }
            break;
          case 6:
            if (wt == identifier958.LengthDelimited) {
              // Each occurrence of field 6 adds one nested entry. Order follows the stream.
              if (identifier597 == null) {
                identifier597 = new List<identifier76.identifier87>();
              }
              identifier597.Add(reader.ReadMessage(new identifier76.identifier87()));
            } else {
              throw new identifier973.identifier974(identifier962: 6, fieldName: "ClientInfo");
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
      if (identifier592 != null) {
        size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier592);
      }
      if (identifier593 != null) {
        size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier593);
      }
      if (identifier594 != null) {
        size += identifier979.GetTagSize(3) + identifier979.GetStringSize(identifier594);
      }
      if (identifier595 != null && identifier595.Count > 0) {
        foreach (var element in identifier595) {
          if (element != null) {
            size += identifier979.GetTagSize(4) + identifier979.GetStringSize(element);
          }
        }
      }
      if (identifier596 != null) {
        size += identifier979.GetTagSize(5) + identifier979.GetStringSize(identifier596);
      }
      if (identifier597 != null && identifier597.Count > 0) {
        foreach (var element in identifier597) {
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
  /// This is the Steam sign-in reply. It is the same as the access-token reply but without
  /// FacebookUserId, so PartnerId moves to 5 and PlayerInsightState to 6. The two reply types are
  /// not interchangeable on the wire.
  /// </summary>
  public class identifier598 : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string identifier599 { get; set; }
    public string identifier600 { get; set; }
    public bool identifier601 { get; set; }
    public string identifier602 { get; set; }
    public string identifier603 { get; set; }
    public identifier76.identifier97 identifier604 { get; set; }

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier599 != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(identifier599);
      }
      if (identifier600 != null) {
        writer.WriteTag(2, identifier958.LengthDelimited);
        writer.WriteString(identifier600);
      }
      if (identifier601 != false) {
        writer.WriteTag(3, identifier958.Varint);
        writer.WriteBool(identifier601);
      }
      if (identifier602 != null) {
        writer.WriteTag(4, identifier958.LengthDelimited);
        writer.WriteString(identifier602);
      }
      if (identifier603 != null) {
        writer.WriteTag(5, identifier958.LengthDelimited);
        writer.WriteString(identifier603);
      }
      if (identifier604 != null) {
        writer.WriteTag(6, identifier958.LengthDelimited);
        writer.WriteMessage(identifier604, sizeCacheId);
      }
    }

    public void Deserialize(identifier978 reader) {
      int pos;
      identifier958 wt;
      while (reader.ReadHeader(out pos, out wt)) {
        var field = pos;
        switch (field) {
          case 1:
            if (wt == identifier958.LengthDelimited) {
              identifier599 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 1, fieldName: "Token");
            }
            break;
          case 2:
            if (wt == identifier958.LengthDelimited) {
              identifier600 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 2, fieldName: "UserId");
            }
            break;
          case 3:
            if (wt == identifier958.Varint) {
              identifier601 = reader.ReadBool();
            } else {
              throw new identifier973.identifier974(identifier962: 3, fieldName: "ShowBranding");
            }
            break;
          case 4:
            if (wt == identifier958.LengthDelimited) {
              identifier602 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 4, fieldName: "GameFSRedirectMap");
            }
            break;
          case 5:
            if (wt == identifier958.LengthDelimited) {
              identifier603 = reader.ReadString();
            } else {
              throw new identifier973.identifier974(identifier962: 5, fieldName: "PartnerId");
            }
            break;
          case 6:
            if (wt == identifier958.LengthDelimited) {
              identifier604 = reader.ReadMessage(new identifier76.identifier97());
            } else {
              throw new identifier973.identifier974(identifier962: 6, fieldName: "PlayerInsightState");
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
      if (identifier599 != null) {
        size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier599);
      }
      if (identifier600 != null) {
        size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier600);
      }
      if (identifier601 != false) {
        size += identifier979.GetTagSize(3) + identifier979.GetBoolSize(identifier601);
      }
      if (identifier602 != null) {
        size += identifier979.GetTagSize(4) + identifier979.GetStringSize(identifier602);
      }
      if (identifier603 != null) {
        size += identifier979.GetTagSize(5) + identifier979.GetStringSize(identifier603);
      }
      if (identifier604 != null) {
        size += identifier979.GetTagSize(6) + identifier979.GetMessageSize(identifier604, sizeCacheId);
      }
      cachedSizeId = sizeCacheId;
      cachedSize = size;
      return size;
    }
  }

  /// <summary>
  /// Request helper for the Steam sign-in. The rules are the same as for the access-token helper:
  /// set the fields first, allow one CallAsync per instance, and convert the reply in the subclass.
  /// </summary>
  public abstract class identifier605<T> {
    public identifier76 Channel;

    private bool inUse = false;
    private Callback<T> onSuccess;
    public string GameId;
    public string SteamAppId;
    public string SteamSessionTicket;
    public List<string> PlayerInsightSegments;
    public string ClientAPI;
    public Dictionary<string, string> ClientInfo;

    public abstract T Convert(identifier598 output) ;

    /// <summary>
    /// The method id must match the one in CallAsync for the same reason as in the access-token
    /// helper.
    /// </summary>
    public T Call() {
      return Convert(output: Channel.Call<identifier591, identifier598, PlayerIOError>(identifier961: 421, input: new identifier591 {
        identifier592 = GameId,
        identifier593 = SteamAppId,
        identifier594 = SteamSessionTicket,
        identifier595 = PlayerInsightSegments,
        identifier596 = ClientAPI,
        identifier597 = identifier0.Convert(ClientInfo)
      }));
    }

    public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
      if (!inUse) {
        inUse = true;
        this.onSuccess = onSuccess;
        Channel.Call<identifier591, identifier598, PlayerIOError>(identifier961: 421, input: new identifier591 {
          identifier592 = GameId,
          identifier593 = SteamAppId,
          identifier594 = SteamSessionTicket,
          identifier595 = PlayerInsightSegments,
          identifier596 = ClientAPI,
          identifier597 = identifier0.Convert(ClientInfo)
        }, successCallback: success, errorCallback: onError);
      } else {
        throw new System.Exception("Caller already in use");
      }
    }

    private void success(identifier598 output) {
      var returnOutput = Convert(output);
      if (onSuccess != null) onSuccess(returnOutput);
    }
  }

  public partial class identifier606 : identifier954 {
    private object cachedSizeId = default(object);
    private int cachedSize = 0;
    public string identifier607 { get; set; }
    public bool identifier608 { get; set; }
    /// <summary>
    /// These are repeated ints written one tag per element, not packed. No null check is needed for
    /// the element type, and an empty list writes nothing.
    /// </summary>
    public List<int> identifier609 { get; set; }
    public string identifier610 { get; set; }
    public string identifier611 { get; set; }
    public string identifier612 { get; set; }
    public string identifier613 { get; set; }
    public string identifier614 { get; set; }
    public uint identifier615 { get; set; }
    public uint identifier616 { get; set; }
    public uint identifier617 { get; set; }
    public uint identifier618 { get; set; }
    public uint identifier619 { get; set; }
    public uint identifier620 { get; set; }

    public void Serialize(identifier980 writer, object sizeCacheId) {
      if (identifier607 != null) {
        writer.WriteTag(1, identifier958.LengthDelimited);
        writer.WriteString(identifier607);
      }
      if (identifier608 != false) {
        writer.WriteTag(2, identifier958.Varint);
        writer.WriteBool(identifier608);
      }
      if (identifier609 != null && identifier609.Count > 0) {
        foreach (var element in identifier609) {
          writer.WriteTag(3, identifier958.Varint);
          writer.WriteInt32(element);
        }
      }
      if (identifier610 != null) {
        writer.WriteTag(4, identifier958.LengthDelimited);
        writer.WriteString(identifier610);
      }
      if (identifier611 != null) {
        writer.WriteTag(5, identifier958.LengthDelimited);
        writer.WriteString(identifier611);
      }
      if (identifier612 != null) {
        // Field numbers jump from 5 to 10 here. They are wire identifiers, not positions, and they
        // must keep these exact values.
        writer.WriteTag(10, identifier958.LengthDelimited);
        writer.WriteString(identifier612);
      }
      if (identifier613 != null) {
        writer.WriteTag(11, identifier958.LengthDelimited);
        writer.WriteString(identifier613);
      }
      if (identifier614 != null) {
        writer.WriteTag(12, identifier958.LengthDelimited);
        writer.WriteString(identifier614);
      }
      // Zero counts as unset and is not written, so a genuine zero cannot be told apart from
      // absent by the reader.
      if (identifier615 != default(uint)) {
        writer.WriteTag(13, identifier958.Varint);
        writer.WriteUInt32(identifier615);
      }
      if (identifier616 != default(uint)) {
        writer.WriteTag(14, identifier958.Varint);
        writer.WriteUInt32(identifier616);
      }
      if (identifier617 != default(uint)) {
        writer.WriteTag(15, identifier958.Varint);
        writer.WriteUInt32(identifier617);
      }
      // From field 16 onward the tag needs two bytes. For 16 as a varint, (16<<3)|0 = 128, which
      // no longer fits in seven bits.
      if (identifier618 != default(uint)) {
        writer.WriteTag(16, identifier958.Varint);
        writer.WriteUInt32(identifier618);
      }
      if (identifier619 != default(uint)) {
        writer.WriteTag(17, identifier958.Varint);
        writer.WriteUInt32(identifier619);
      }
      if (identifier620 != default(uint)) {
        writer.WriteTag(18, identifier958.Varint);
        writer.WriteUInt32(identifier620);
      }
}
  }
}
}
