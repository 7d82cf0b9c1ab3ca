#pragma warning disable 1591

using scg = global::System.Collections.Generic;
namespace PlayerIOClient.Internal {
  public abstract partial class Channel {
    #region Messages
    public partial class NotificationsRegisterEndpointsArguments : IMessage {
      public NotificationsRegisterEndpointsArguments() { }

      /// <summary>
      /// Reads header after header until ReadHeader reports no more input. Field 1 sets
      /// LastVersion, each field 2 appends one Reachable, and any other field number is skipped, so
      /// input carrying extra field numbers still parses.
      /// </summary>
      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          // ReadHeader returns false once this message's input is exhausted, which ends the loop;
          // each pass handles exactly one field.
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                // Strings and nested messages both travel length-delimited. Any other wire type on
                // a known field is treated as malformed and aborts the whole read with an
                // exception naming the field number and property.
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "LastVersion");
                }
                // A repeated field 1 overwrites rather than appends, so the last value on the wire
                // wins.
                LastVersion = reader.ReadString();
                break;
              }
              case 2: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(2, "Endpoints");
                }
                // The list is created lazily on the first field 2, so a message with no endpoints
                // leaves Endpoints null. If an instance already holds a list, new entries are
                // appended to it rather than replacing it.
                if (Endpoints == null) {
                  Endpoints = new scg::List<Reachable>();
                }
                // Each occurrence of field 2 carries one embedded Reachable, parsed into a fresh
                // instance; the returned object is appended in wire order.
                Endpoints.Add(reader.ReadMessage<Reachable>(new Reachable()));
                break;
              }
              default: {
                // Skip consumes the unknown field's payload according to its wire type, keeping
                // the reader aligned on the next header.
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        /// <summary>
        /// Returns the encoded byte count, or the last result when called again with the same
        /// identity object. The check compares references, so a caller that changes fields after
        /// sizing must pass a new id to get a fresh count.
        /// </summary>
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          // Worked example: in protobuf encoding, field 1 with the length-delimited wire type has
          // the one-byte key 1<<3|2 = 10. A 3-byte ASCII LastVersion therefore costs 1 key byte, 1
          // length byte and 3 data bytes, 5 in all.
          if (LastVersion != null) {
            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(LastVersion);
          }
          if (Endpoints != null) {
            foreach(Reachable i in Endpoints) {
              // Null entries contribute nothing. Each non-null Reachable adds its key size plus
              // its nested size, computed under the same id.
              if (i != null) {
                size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(i, sizeCacheId);
              }
            }
          }
          // The id is stored only after the full sum, so the cache never pairs an id with a
          // partial total.
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// Reply to an endpoint registration. Field 1 holds a version string and repeated field 2 holds
    /// the resulting Reachable entries, in the same layout as the registration arguments.
    /// </summary>
    public class NotificationsRegisterEndpointsSuccess : IMessage {
      public NotificationsRegisterEndpointsSuccess() { }

      /// <summary>
      /// Identity object of the last CalculateSize call and the size computed for it; together they
      /// form a one-entry cache.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;

      private string _version;
      public string Version {
        get { return _version; }
        set { _version = value; }
      }

      private scg::List<Reachable> _endpoints;
      public scg::List<Reachable> Endpoints { 
        get { return _endpoints; }
        set { _endpoints = value; }
      }

      /// <summary>
      /// Writes fields in ascending number order, each preceded by its tag. A null Version or null
      /// Endpoints writes nothing, so a decoder on a fresh instance sees that field as absent and
      /// leaves it null.
      /// </summary>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if (Version != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Version);
        }
        if (Endpoints != null) {
          foreach(Reachable i in Endpoints) {
            // Null list entries are dropped on the wire, so a list of three with one null decodes
            // back as two entries.
            if (i != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              // The same sizeCacheId is handed down to the nested write, matching the id used when
              // the child was sized in CalculateSize.
              writer.WriteMessage(i, sizeCacheId);
            }
          }
        }
      }

      /// <summary>
      /// Same loop shape as the arguments reader: field 1 replaces Version, field 2 appends one
      /// Reachable, and unknown fields are skipped.
      /// </summary>
      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "Version");
                }
                Version = reader.ReadString();
                break;
              }
              case 2: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(2, "Endpoints");
                }
                if (Endpoints == null) {
                  Endpoints = new scg::List<Reachable>();
                }
                Endpoints.Add(reader.ReadMessage<Reachable>(new Reachable()));
                break;
              }
              default: {
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        /// <summary>
        /// The sum mirrors Serialize branch for branch. If either method gains a field, the other
        /// must gain it too, or the reported size will disagree with the bytes written.
        /// </summary>
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          if (Version != null) {
            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Version);
          }
          if (Endpoints != null) {
            foreach(Reachable i in Endpoints) {
              if (i != null) {
                size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(i, sizeCacheId);
              }
            }
          }
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// Carries a batch of notifications as repeated field 1. With no other fields, a null or empty
    /// list encodes to zero bytes.
    /// </summary>
    public class NotificationsSendArguments : IMessage {
      public NotificationsSendArguments() { }

      private object cachedSizeId;
      private int cachedSize;

      private scg::List<ConnectionNotification> _notifications;
      public scg::List<ConnectionNotification> Notifications {
        get { return _notifications; }
        set { _notifications = value; }
      }

      /// <summary>
      /// Each non-null ConnectionNotification becomes one length-delimited field 1 entry, written
      /// in list order.
      /// </summary>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if (Notifications != null) {
          foreach(ConnectionNotification i in Notifications) {
            if (i != null) {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(i, sizeCacheId);
            }
          }
        }
      }

      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "Notifications");
                }
                // Created lazily, so a payload with no notifications leaves the property null
                // rather than holding an empty list.
                if (Notifications == null) {
                  Notifications = new scg::List<ConnectionNotification>();
                }
                Notifications.Add(reader.ReadMessage<ConnectionNotification>(new ConnectionNotification()));
                break;
              }
              default: {
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        /// <summary>
        /// Adds the field 1 key size plus GetMessageSize for each entry. With two non-null entries
        /// and one null, exactly two terms are added; a null list yields 0.
        /// </summary>
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          if (Notifications != null) {
            foreach(ConnectionNotification i in Notifications) {
              if (i != null) {
                size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetMessageSize(i, sizeCacheId);
              }
            }
          }
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// One notification: recipient and endpoint type as strings in fields 1 and 2, and an ordered
    /// list of key-value pairs in field 3.
    /// </summary>
    public class ConnectionNotification : IMessage {
      public ConnectionNotification() { }

      private object cachedSizeId;
      private int cachedSize;

      private string _recipient;
      public string Recipient {
        get { return _recipient; }
        set { _recipient = value; }
      }

      private string _endpointType;
      public string EndpointType {
        get { return _endpointType; }
        set { _endpointType = value; }
      }

      /// <summary>
      /// Held as a list, so entry order and any repeated keys survive a round trip unchanged.
      /// </summary>
      private scg::List<KeyValuePair> _data;
      public scg::List<KeyValuePair> Data {
        get { return _data; }
        set { _data = value; }
      }

      /// <summary>
      /// Writes Recipient, then EndpointType, then each non-null Data entry. Only null is treated
      /// as absent.
      /// </summary>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if (Recipient != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Recipient);
        }
        if (EndpointType != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(EndpointType);
        }
        if (Data != null) {
          foreach(KeyValuePair i in Data) {
            if (i != null) {
              writer.WriteTag(3, WireType.LengthDelimited);
              writer.WriteMessage(i, sizeCacheId);
            }
          }
        }
      }

      /// <summary>
      /// Fields may arrive in any order. Each string field takes the last value seen, and each
      /// field 3 appends one pair.
      /// </summary>
      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "Recipient");
                }
                Recipient = reader.ReadString();
                break;
              }
              case 2: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(2, "EndpointType");
                }
                EndpointType = reader.ReadString();
                break;
              }
              case 3: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(3, "Data");
                }
                if (Data == null) {
                  Data = new scg::List<KeyValuePair>();
                }
                Data.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                break;
              }
              default: {
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        /// <summary>
        /// Adds key-plus-payload sizes for the two strings and each non-null pair, then caches the
        /// total under sizeCacheId.
        /// </summary>
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          if (Recipient != null) {
            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Recipient);
          }
          if (EndpointType != null) {
            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(EndpointType);
          }
          if (Data != null) {
            foreach(KeyValuePair i in Data) {
              if (i != null) {
                size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetMessageSize(i, sizeCacheId);
              }
            }
          }
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// Empty reply. Serialize writes nothing, Deserialize consumes and discards every field, and
    /// CalculateSize yields 0 in every case, since cachedSize is only ever set to 0.
    /// </summary>
    public class NotificationsSendSuccess : IMessage {
      public NotificationsSendSuccess() { }

      private object cachedSizeId;
      private int cachedSize;

      public void Serialize(ProtoWriter writer, object sizeCacheId) {
              }

      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            // Every field is skipped so the reader advances past the whole payload, even though
            // nothing is kept.
            reader.Skip(field, wireType);
          }
        }
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// Request to switch a set of endpoints on or off. It carries a version string, repeated
    /// EndpointId entries and a bool flag in field 3.
    /// </summary>
    public class NotificationsToggleEndpointsArguments : IMessage {
      public NotificationsToggleEndpointsArguments() { }

      private object cachedSizeId;
      private int cachedSize;

      private string _lastVersion;
      public string LastVersion {
        get { return _lastVersion; }
        set { _lastVersion = value; }
      }

      private scg::List<EndpointId> _endpoints;
      public scg::List<EndpointId> Endpoints { 
        get { return _endpoints; }
        set { _endpoints = value; }
      }

      /// <summary>
      /// Defaults to false, which is also what an absent field 3 leaves on a fresh instance.
      /// </summary>
      private bool _enabled;
      public bool Enabled {
        get { return _enabled; }
        set { _enabled = value; }
      }

      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if (LastVersion != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(LastVersion);
        }
        if (Endpoints != null) {
          foreach(EndpointId i in Endpoints) {
            if (i != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(i, sizeCacheId);
            }
          }
        }
        // False is not written at all. Because the reader leaves Enabled at false when field 3 is
        // missing, false and absent round-trip identically on a fresh instance.
        if ((Enabled != false)) {
          // Bools go as varints. Field 3 with wire type 0 gives the one-byte key 3<<3|0 = 24.
          writer.WriteTag(3, WireType.Varint);
          writer.WriteBool(Enabled);
        }
      }

      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "LastVersion");
                }
                LastVersion = reader.ReadString();
                break;
              }
              case 2: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(2, "Endpoints");
                }
                if (Endpoints == null) {
                  Endpoints = new scg::List<EndpointId>();
                }
                Endpoints.Add(reader.ReadMessage<EndpointId>(new EndpointId()));
                break;
              }
              case 3: {
                // Enabled must arrive as a varint; a length-delimited field 3 is rejected with an
                // exception rather than skipped.
                if (wireType != WireType.Varint) {
                  throw new ProtoException.WrongWireTypeException(3, "Enabled");
                }
                Enabled = reader.ReadBool();
                break;
              }
              default: {
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          if (LastVersion != null) {
            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(LastVersion);
          }
          if (Endpoints != null) {
            foreach(EndpointId i in Endpoints) {
              if (i != null) {
                size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(i, sizeCacheId);
              }
            }
          }
          // Mirrors the write condition. When Enabled is false this adds nothing; when true it
          // adds the key plus GetBoolSize's count.
          if ((Enabled != false)) {
            size += SizeCalculator.GetTagSize(3) + SizeCalculator.GetBoolSize(Enabled);
          }
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// Names one endpoint by a type string and an identifier string. It serves as the list entry in
    /// the toggle and delete requests.
    /// </summary>
    public class EndpointId : IMessage {
      public EndpointId() { }

      private object cachedSizeId;
      private int cachedSize;

      private string _type;
      public string Type {
        get { return _type; }
        set { _type = value; }
      }

      private string _identifier;
      public string Identifier {
        get { return _identifier; }
        set { _identifier = value; }
      }

      /// <summary>
      /// Either string may be null and is then omitted. An EndpointId with both fields null encodes
      /// as zero bytes, yet its parent still writes a tag for it, so it decodes back as an empty
      /// entry.
      /// </summary>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if (Type != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Type);
        }
        if (Identifier != null) {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(Identifier);
        }
      }

      /// <summary>
      /// Field 1 fills Type and field 2 fills Identifier; later duplicates overwrite earlier ones,
      /// and unknown fields are skipped.
      /// </summary>
      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "Type");
                }
                Type = reader.ReadString();
                break;
              }
              case 2: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(2, "Identifier");
                }
                Identifier = reader.ReadString();
                break;
              }
              default: {
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        /// <summary>
        /// Sum of the key-plus-string sizes for whichever of the two strings are non-null, cached
        /// under sizeCacheId.
        /// </summary>
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          if (Type != null) {
            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Type);
          }
          if (Identifier != null) {
            size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetStringSize(Identifier);
          }
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// Reply to a toggle request, with the same shape as the registration reply: version in field 1
    /// and a Reachable list in field 2.
    /// </summary>
    public class NotificationsToggleEndpointsSuccess : IMessage {
      public NotificationsToggleEndpointsSuccess() { }

      private object cachedSizeId;
      private int cachedSize;

      private string _version;
      public string Version {
        get { return _version; }
        set { _version = value; }
      }

      private scg::List<Reachable> _endpoints;
      public scg::List<Reachable> Endpoints { 
        get { return _endpoints; }
        set { _endpoints = value; }
      }

      /// <summary>
      /// Same write order and null handling as the other endpoint replies.
      /// </summary>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if (Version != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Version);
        }
        if (Endpoints != null) {
          foreach(Reachable i in Endpoints) {
            if (i != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(i, sizeCacheId);
            }
          }
        }
      }

      /// <summary>
      /// Field 1 replaces Version, each field 2 appends one Reachable, and anything else is
      /// skipped.
      /// </summary>
      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "Version");
                }
                Version = reader.ReadString();
                break;
              }
              case 2: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(2, "Endpoints");
                }
                if (Endpoints == null) {
                  Endpoints = new scg::List<Reachable>();
                }
                Endpoints.Add(reader.ReadMessage<Reachable>(new Reachable()));
                break;
              }
              default: {
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        /// <summary>
        /// Kept in step with Serialize so the cached count equals the bytes written.
        /// </summary>
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          if (Version != null) {
            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Version);
          }
          if (Endpoints != null) {
            foreach(Reachable i in Endpoints) {
              if (i != null) {
                size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(i, sizeCacheId);
              }
            }
          }
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// Request to remove endpoints. It names them by EndpointId alongside the last known version
    /// string, in the toggle request's layout without the flag.
    /// </summary>
    public class NotificationsDeleteEndpointsArguments : IMessage {
      public NotificationsDeleteEndpointsArguments() { }

      private object cachedSizeId;
      private int cachedSize;

      private string _lastVersion;
      public string LastVersion {
        get { return _lastVersion; }
        set { _lastVersion = value; }
      }

      private scg::List<EndpointId> _endpoints;
      public scg::List<EndpointId> Endpoints { 
        get { return _endpoints; }
        set { _endpoints = value; }
      }

      /// <summary>
      /// Writes LastVersion, then each non-null EndpointId as field 2; null values are omitted.
      /// </summary>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if (LastVersion != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(LastVersion);
        }
        if (Endpoints != null) {
          foreach(EndpointId i in Endpoints) {
            if (i != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(i, sizeCacheId);
            }
          }
        }
      }

      /// <summary>
      /// Field 1 replaces LastVersion, each field 2 appends a fresh EndpointId, and anything else
      /// is skipped.
      /// </summary>
      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "LastVersion");
                }
                LastVersion = reader.ReadString();
                break;
              }
              case 2: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(2, "Endpoints");
                }
                if (Endpoints == null) {
                  Endpoints = new scg::List<EndpointId>();
                }
                Endpoints.Add(reader.ReadMessage<EndpointId>(new EndpointId()));
                break;
              }
              default: {
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        /// <summary>
        /// Mirrors Serialize: the string's key plus size, then one key plus nested size per
        /// non-null EndpointId.
        /// </summary>
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          if (LastVersion != null) {
            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(LastVersion);
          }
          if (Endpoints != null) {
            foreach(EndpointId i in Endpoints) {
              if (i != null) {
                size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(i, sizeCacheId);
              }
            }
          }
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    /// <summary>
    /// Reply to a delete request, shaped like the other endpoint replies.
    /// </summary>
    public class NotificationsDeleteEndpointsSuccess : IMessage {
      public NotificationsDeleteEndpointsSuccess() { }

      private object cachedSizeId;
      private int cachedSize;

      private string _version;
      public string Version {
        get { return _version; }
        set { _version = value; }
      }

      private scg::List<Reachable> _endpoints;
      public scg::List<Reachable> Endpoints { 
        get { return _endpoints; }
        set { _endpoints = value; }
      }

      /// <summary>
      /// Version first, then each non-null Reachable under field 2.
      /// </summary>
      public void Serialize(ProtoWriter writer, object sizeCacheId) {
        if (Version != null) {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(Version);
        }
        if (Endpoints != null) {
          foreach(Reachable i in Endpoints) {
            if (i != null) {
              writer.WriteTag(2, WireType.LengthDelimited);
              writer.WriteMessage(i, sizeCacheId);
            }
          }
        }
      }

      /// <summary>
      /// Last Version wins; Endpoints is created on first use and appended to.
      /// </summary>
      public void Deserialize(ProtoReader reader){
          int field;
          WireType wireType;
          while (reader.ReadHeader(out field, out wireType)) {
            switch (field) {
              case 1: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(1, "Version");
                }
                Version = reader.ReadString();
                break;
              }
              case 2: {
                if (wireType != WireType.LengthDelimited) {
                  throw new ProtoException.WrongWireTypeException(2, "Endpoints");
                }
                if (Endpoints == null) {
                  Endpoints = new scg::List<Reachable>();
                }
                Endpoints.Add(reader.ReadMessage<Reachable>(new Reachable()));
                break;
              }
              default: {
                reader.Skip(field, wireType);
                break;
              }
            }
          }
        }
        /// <summary>
        /// Same summation as the other Reachable-list replies, cached per id.
        /// </summary>
        public int CalculateSize(object sizeCacheId){
          if(cachedSizeId == sizeCacheId){
            return cachedSize;
          }
          int size = 0;
          if (Version != null) {
            size += SizeCalculator.GetTagSize(1) + SizeCalculator.GetStringSize(Version);
          }
          if (Endpoints != null) {
            foreach(Reachable i in Endpoints) {
              if (i != null) {
                size += SizeCalculator.GetTagSize(2) + SizeCalculator.GetMessageSize(i, sizeCacheId);
              }
            }
          }
          cachedSizeId = sizeCacheId;
          cachedSize = size;

          return size;
        }
      }

    public partial class GameRequestsSendArguments : IMessage {
      /// <summary>
      /// One-entry size cache, the same pair the other messages keep.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;

      private string _type;
      private scg::List<KeyValuePair> _data;
      private scg::List<string> _recipients;

      /// <summary>
      /// RequestType and RequestData are plain accessors over _type and _data.
      /// </summary>
      public string RequestType {
        get { return _type; }
        set { _type = value; }
      }

      public scg::List<KeyValuePair> RequestData {
        get { return _data; }
        set { _data = value; }
      }
    }
    #endregion

    #region Commands
    /// <summary>
    /// Wraps the register-endpoints request. Callers set LastVersion and Endpoints, then run the
    /// request either blocking through Call or with callbacks through CallAsync; a subclass
    /// supplies Convert to turn the reply into T.
    /// </summary>
    public abstract class NotificationsRegisterEndpointsCaller<T> {
      /// <summary>
      /// Must be set before any call, since both Call and CallAsync dereference it directly.
      /// </summary>
      public Protocol Channel;
      
      /// <summary>
      /// Set by the first CallAsync. While it is true, a further CallAsync on this instance throws
      /// instead of starting a second request. Call does not consult it.
      /// </summary>
      private bool inUse;
      private Callback<T> onSuccess;

      public string LastVersion;
      public scg::List<Reachable> Endpoints;

      /// <summary>
      /// Builds a fresh arguments object from the field values at call time; the Endpoints list is
      /// passed by reference, not copied. Code 216 selects the request, and the reply goes straight
      /// through Convert.
      /// </summary>
      public T Call() {
        return Convert(Channel.Call<Protocol.NotificationsRegisterEndpointsArguments, Protocol.NotificationsRegisterEndpointsSuccess, PlayerIOError>(216,
          new Protocol.NotificationsRegisterEndpointsArguments() 
          {
            LastVersion = LastVersion,
            Endpoints = Endpoints
          }));
      }
      
      /// <summary>
      /// Stores onSuccess in a field because the reply arrives later at the private success method,
      /// which is what Channel.Call receives. onError goes straight to the channel.
      /// </summary>
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          // Set before dispatching, so a reentrant CallAsync from inside the channel call also
          // finds the instance busy.
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<Protocol.NotificationsRegisterEndpointsArguments, Protocol.NotificationsRegisterEndpointsSuccess, PlayerIOError>(216,
            new Protocol.NotificationsRegisterEndpointsArguments() 
            {
              LastVersion = LastVersion,
              Endpoints = Endpoints
            }, success, onError);
        } else {
          // Throws a plain System.Exception rather than reporting through onError, so the caller
          // must catch it at the call site.
          throw new global::System.Exception("Caller already in use");
        }
      }

      /// <summary>
      /// Runs Convert even when no callback was supplied, so Convert's work and any exception it
      /// throws happen regardless; only the callback invocation is skipped on null.
      /// </summary>
      private void success(Protocol.NotificationsRegisterEndpointsSuccess output) {
        T o = Convert(output);
        if (onSuccess != null)
          onSuccess(o);
      }

      /// <summary>
      /// Subclass hook that maps the wire reply to T. Both the blocking path and the callback path
      /// use it.
      /// </summary>
      public abstract T Convert(Protocol.NotificationsRegisterEndpointsSuccess output);
    }

    /// <summary>
    /// Non-generic caller for sending notifications. The reply carries no data, so there is no
    /// Convert and the success callback takes no arguments.
    /// </summary>
    public class NotificationsSendCaller {
      public Protocol Channel;
      
      private bool inUse;
      private Callback onSuccess;

      public scg::List<ConnectionNotification> Notifications;

      /// <summary>
      /// Blocks on the request with code 219 and discards the empty reply object.
      /// </summary>
      public void Call() {
        Channel.Call<Protocol.NotificationsSendArguments, Protocol.NotificationsSendSuccess, PlayerIOError>(219,
          new Protocol.NotificationsSendArguments() 
          {
            Notifications = Notifications
          });
      }
      
      /// <summary>
      /// Same single-use guard as the generic callers; the success hook only forwards the event.
      /// </summary>
      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<Protocol.NotificationsSendArguments, Protocol.NotificationsSendSuccess, PlayerIOError>(219,
            new Protocol.NotificationsSendArguments() 
            {
              Notifications = Notifications
            }, success, onError);
        } else {
          throw new global::System.Exception("Caller already in use");
        }
      }

      /// <summary>
      /// The reply object is ignored; only its arrival matters.
      /// </summary>
      private void success(Protocol.NotificationsSendSuccess output) {
        if (onSuccess != null)
          onSuccess();
      }

    }

    /// <summary>
    /// Toggle caller. It adds the Enabled flag to the register-style fields and uses code 222 for
    /// both the blocking and the callback path.
    /// </summary>
    public abstract class NotificationsToggleEndpointsCaller<T> {
      public Protocol Channel;
      
      private bool inUse;
      private Callback<T> onSuccess;

      public string LastVersion;
      public scg::List<EndpointId> Endpoints;
      /// <summary>
      /// Copied into the request at call time; leaving it false sends no field 3 at all.
      /// </summary>
      public bool Enabled;

      /// <summary>
      /// Same flow as the register caller's Call, with the current Enabled value included in the
      /// arguments.
      /// </summary>
      public T Call() {
        return Convert(Channel.Call<Protocol.NotificationsToggleEndpointsArguments, Protocol.NotificationsToggleEndpointsSuccess, PlayerIOError>(222,
          new Protocol.NotificationsToggleEndpointsArguments() 
          {
            LastVersion = LastVersion,
            Endpoints = Endpoints,
            Enabled = Enabled
          }));
      }
      
      /// <summary>
      /// The guard, the stored callback and the copied fields work exactly as in the register
      /// caller; onError goes straight to the channel.
      /// </summary>
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<Protocol.NotificationsToggleEndpointsArguments, Protocol.NotificationsToggleEndpointsSuccess, PlayerIOError>(222,
            new Protocol.NotificationsToggleEndpointsArguments() 
            {
              LastVersion = LastVersion,
              Endpoints = Endpoints,
              Enabled = Enabled
            }, success, onError);
        } else {
          throw new global::System.Exception("Caller already in use");
        }
      }

      /// <summary>
      /// Converts first, then invokes the callback only if one was supplied.
      /// </summary>
      private void success(Protocol.NotificationsToggleEndpointsSuccess output) {
        T o = Convert(output);
        if (onSuccess != null)
          onSuccess(o);
      }

      /// <summary>
      /// Maps the toggle reply to T for both call paths.
      /// </summary>
      public abstract T Convert(Protocol.NotificationsToggleEndpointsSuccess output);
    }

    /// <summary>
    /// Delete caller, identical in flow to the toggle caller but without a flag and using code 225.
    /// </summary>
    public abstract class NotificationsDeleteEndpointsCaller<T> {
      public Protocol Channel;
      
      private bool inUse;
      private Callback<T> onSuccess;

      public string LastVersion;
      public scg::List<EndpointId> Endpoints;

      /// <summary>
      /// Builds the delete arguments from the current fields and returns the converted reply.
      /// </summary>
      public T Call() {
        return Convert(Channel.Call<Protocol.NotificationsDeleteEndpointsArguments, Protocol.NotificationsDeleteEndpointsSuccess, PlayerIOError>(225,
          new Protocol.NotificationsDeleteEndpointsArguments() 
          {
            LastVersion = LastVersion,
            Endpoints = Endpoints
          }));
      }
      
      /// <summary>
      /// A second CallAsync on the same instance throws; the first stores onSuccess for the private
      /// success method.
      /// </summary>
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
        if (!inUse) {
          inUse = true;
          this.onSuccess = onSuccess;
          Channel.Call<Protocol.NotificationsDeleteEndpointsArguments, Protocol.NotificationsDeleteEndpointsSuccess, PlayerIOError>(225,
            new Protocol.NotificationsDeleteEndpointsArguments() 
            {
              LastVersion = LastVersion,
              Endpoints = Endpoints
            }, success, onError);
        } else {
          throw new global::System.Exception("Caller already in use");
        }
      }

      /// <summary>
      /// Converts the reply, then forwards it to onSuccess when one was given.
      /// </summary>
      private void success(Protocol.NotificationsDeleteEndpointsSuccess output) {
        T o = Convert(output);
        if (onSuccess != null)
          onSuccess(o);
      }

      /// <summary>
      /// Maps the delete reply to T for both call paths.
      /// </summary>
      public abstract T Convert(Protocol.NotificationsDeleteEndpointsSuccess output);
    }
    #endregion

  }
  
}

#pragma warning restore 1591
