/*
 * Defines request and reply messages for a channel's remote calls, and the caller objects that
 * send them. Each message class writes only its non-default fields as numbered, typed tags through
 * ByteBufferWriter and reads them back through ByteBufferReader. It also caches its encoded size
 * against the sizeCacheId object it was last asked about, and passes that same id down to nested
 * messages. Each caller copies its public fields into a new request, hands it to NetworkCore.Call
 * with a numeric method id, and in CallAsync routes the reply through a private success method to
 * the user's callback. The reply messages carry no fields and discard whatever they read.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
  public abstract partial class Channel
  {
    public abstract partial class MultiplayerListRoomsCaller<T>
    {
      /// <summary>
      /// Request fields are read from the caller at the moment of the call, so RoomType,
      /// SearchCriteria, ResultLimit, ResultOffset and OnlyDevRooms must be set beforehand.
      /// SearchCriteria goes through Utils.Convert before it is placed in the AvailableRoomsInput.
      /// The request is sent with method id 30, and the reply type is AvailableRoomsOutput. The
      /// error callback goes straight to Channel.Call, while success goes through the private
      /// wrapper below.
      /// </summary>
      public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
      {
        // Once inUse is set, every later CallAsync on the same instance throws for as long as it
        // stays set.
        if (this.inUse)
          throw new Exception("Caller already in use");

        // The flag is set before Channel.Call runs, so a CallAsync made again from inside that
        // call also hits the guard above.
        this.inUse = true;
        this.onSuccess = onSuccess;
        this.Channel.Call<AvailableRoomsInput, AvailableRoomsOutput, PlayerIOError>(30, new AvailableRoomsInput() { RoomType = this.RoomType, SearchCriteria = Utils.Convert(this.SearchCriteria), ResultLimit = this.ResultLimit, ResultOffset = this.ResultOffset, OnlyDevRooms = this.OnlyDevRooms }, new Callback<AvailableRoomsOutput>(this.success), onError);
      }

      /// <summary>
      /// Convert runs before the null check, so the reply is turned into T even when no success
      /// callback was given, and any exception from Convert surfaces here either way.
      /// </summary>
      private void success(AvailableRoomsOutput output)
      {
        T obj = this.Convert(output);
        if (this.onSuccess == null)
          return;

        this.onSuccess(obj);
      }
    }

    /// <summary>
    /// Request with three fields: ExtendedRoomId as field 1 (length-delimited), NewPlayerCount as
    /// field 2 (varint) and Closed as field 3 (varint).
    /// </summary>
    public class ExtendedRoomCreate : IMessage
    {
      /// <summary>
      /// cachedSizeId holds the reference of the last sizeCacheId passed to CalculateSize, and
      /// cachedSize holds the size computed for it.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string extendedRoomIdField;
      private int newPlayerCountField;
      private bool closedField;

      public string ExtendedRoomId
      {
        get
        {
          return this.extendedRoomIdField;
        }
        set
        {
          this.extendedRoomIdField = value;
        }
      }

      public int NewPlayerCount
      {
        get
        {
          return this.newPlayerCountField;
        }
        set
        {
          this.newPlayerCountField = value;
        }
      }

      public bool Closed
      {
        get
        {
          return this.closedField;
        }
        set
        {
          this.closedField = value;
        }
      }

      /// <summary>
      /// A field is written only when it differs from its default. For example, ExtendedRoomId
      /// "lobby", NewPlayerCount 0 and Closed true produce the tag 1 string followed by the tag 3
      /// bool, and field 2 is absent. A reader therefore leaves NewPlayerCount at 0, so 0 and "not
      /// sent" are indistinguishable. An empty string is still written, because only null is
      /// skipped.
      /// </summary>
      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
        if (this.ExtendedRoomId != null)
        {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.ExtendedRoomId);
        }
        if (this.NewPlayerCount != 0)
        {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(this.NewPlayerCount);
        }
        // Returning early when Closed is false ends the method here, so any field added after this
        // point would never be written in that case.
        if (!this.Closed)
          return;
        writer.WriteTag(3, WireType.Varint);
        writer.WriteBool(this.Closed);
      }

      /// <summary>
      /// Reads headers until ReadHeader reports no more. If a field number appears twice, the later
      /// value overwrites the earlier one. Fields that are not present keep whatever this instance
      /// already held.
      /// </summary>
      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
        {
          switch (num)
          {
            case 1:
              // A known field number arriving with the wrong wire type is treated as corrupt input
              // and throws, naming the field number and property.
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(1, "ExtendedRoomId");
              this.ExtendedRoomId = reader.ReadString();
              break;
            case 2:
              if (wireType != WireType.Varint)
                throw new ReaderErrors.InvalidStateException(2, "NewPlayerCount");
              this.NewPlayerCount = reader.ReadInt32();
              break;
            case 3:
              if (wireType != WireType.Varint)
                throw new ReaderErrors.InvalidStateException(3, "Closed");
              this.Closed = reader.ReadBool();
              break;
            // Unknown field numbers are skipped by wire type instead of failing, so a sender that
            // adds fields does not break this reader.
            default:
              reader.Skip(num, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// The cache is keyed by reference equality on sizeCacheId. A second call with the same
      /// object returns the stored number without looking at the properties again. The conditions
      /// below match Serialize exactly, so the computed size equals the bytes Serialize writes.
      /// Both must change together.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        if (this.ExtendedRoomId != null)
          num = num + HelperWriter.GetTagSize(1) + HelperWriter.GetStringSize(this.ExtendedRoomId);
        if (this.NewPlayerCount != 0)
          num = num + HelperWriter.GetTagSize(2) + HelperWriter.GetInt32Size(this.NewPlayerCount);
        if (this.Closed)
          num = num + HelperWriter.GetTagSize(3) + HelperWriter.GetBoolSize(this.Closed);
        // The id is recorded only after the sum is complete. A property changed after sizing under
        // an id still reports the old size until a different id object is passed.
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    /// <summary>
    /// Empty reply. Serialize writes nothing, Deserialize consumes and discards every field it
    /// meets, and the size is always 0.
    /// </summary>
    public class ExtendedRoomCreateOutput : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;

      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
      }

      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
          reader.Skip(num, wireType);
      }

      /// <summary>
      /// Nothing is ever added to the sum, so this returns 0 on every path. The cache fields only
      /// ever store 0.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    /// <summary>
    /// Public fields are the request arguments and are copied into a fresh ExtendedRoomCreate on
    /// each Call or CallAsync.
    /// </summary>
    public class ExtendedRoomCreateCaller
    {
      public NetworkCore Channel;
      private bool inUse;
      private Callback onSuccess;
      public string ExtendedRoomId;
      public int NewPlayerCount;
      public bool Closed;

      /// <summary>
      /// Sends method id 40 with no callbacks, so neither the reply nor an error is delivered back
      /// to this caller. It does not check or set inUse.
      /// </summary>
      public void Call()
      {
        this.Channel.Call<ExtendedRoomCreate, ExtendedRoomCreateOutput, PlayerIOError>(40, new ExtendedRoomCreate() { ExtendedRoomId = this.ExtendedRoomId, NewPlayerCount = this.NewPlayerCount, Closed = this.Closed });
      }

      /// <summary>
      /// The success callback takes no arguments, because the reply type carries no data. Method id
      /// 40 matches Call above.
      /// </summary>
      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
      {
        if (this.inUse)
          throw new Exception("Caller already in use");

        this.inUse = true;
        this.onSuccess = onSuccess;
        this.Channel.Call<ExtendedRoomCreate, ExtendedRoomCreateOutput, PlayerIOError>(40, new ExtendedRoomCreate() { ExtendedRoomId = this.ExtendedRoomId, NewPlayerCount = this.NewPlayerCount, Closed = this.Closed }, new Callback<ExtendedRoomCreateOutput>(this.success), onError);
      }

      /// <summary>
      /// The reply object is ignored, and only the user's callback, if one was given, is invoked.
      /// </summary>
      private void success(ExtendedRoomCreateOutput output)
      {
        if (this.onSuccess == null)
          return;

        this.onSuccess();
      }
    }

    /// <summary>
    /// Error report with four optional strings in fields 1 to 4 and any number of PropertyBag
    /// entries, each sent as its own field 5.
    /// </summary>
    public class ExceptionMessage : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string sourceField;
      private string errorField;
      private string detailsField;
      private string stacktraceField;
      private List<PropertyBag> extraDataField;

      public string Source
      {
        get
        {
          return this.sourceField;
        }
        set
        {
          this.sourceField = value;
        }
      }

      public string Error
      {
        get
        {
          return this.errorField;
        }
        set
        {
          this.errorField = value;
        }
      }

      public string Details
      {
        get
        {
          return this.detailsField;
        }
        set
        {
          this.detailsField = value;
        }
      }

      public string Stacktrace
      {
        get
        {
          return this.stacktraceField;
        }
        set
        {
          this.stacktraceField = value;
        }
      }

      public List<PropertyBag> ExtraData
      {
        get
        {
          return this.extraDataField;
        }
        set
        {
          this.extraDataField = value;
        }
      }

      /// <summary>
      /// Each non-null string gets its own tag. Each ExtraData entry is written as a separate tag 5
      /// nested message rather than as one packed list.
      /// </summary>
      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
        if (this.Source != null)
        {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.Source);
        }
        if (this.Error != null)
        {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.Error);
        }
        if (this.Details != null)
        {
          writer.WriteTag(3, WireType.LengthDelimited);
          writer.WriteString(this.Details);
        }
        if (this.Stacktrace != null)
        {
          writer.WriteTag(4, WireType.LengthDelimited);
          writer.WriteString(this.Stacktrace);
        }
        // Null entries are dropped, so a list of three bags with one null is written as two tag 5
        // entries and reads back with Count 2. An empty list writes nothing.
        if (this.ExtraData != null && this.ExtraData.Count > 0)
        {
          foreach (PropertyBag propertyBag in this.ExtraData)
          {
            if (propertyBag != null)
            {
              writer.WriteTag(5, WireType.LengthDelimited);
              writer.WriteMessage(propertyBag, sizeCacheId);
            }
          }
        }
      }

      /// <summary>
      /// Same loop as the other messages. Strings overwrite on repeat, while field 5 accumulates.
      /// </summary>
      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
        {
          switch (num)
          {
            case 1:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(1, "Source");
              this.Source = reader.ReadString();
              break;
            case 2:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(2, "Error");
              this.Error = reader.ReadString();
              break;
            case 3:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(3, "Details");
              this.Details = reader.ReadString();
              break;
            case 4:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(4, "Stacktrace");
              this.Stacktrace = reader.ReadString();
              break;
            case 5:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(5, "ExtraData");
              // The list is created only when a field 5 arrives, so a message with no extra data
              // reads back with ExtraData null, not an empty list. Deserializing into an instance
              // that already has a list appends to it instead of replacing it.
              if (this.ExtraData == null)
                this.ExtraData = new List<PropertyBag>();
              this.ExtraData.Add(reader.ReadMessage<PropertyBag>(new PropertyBag()));
              break;
            default:
              reader.Skip(num, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Each nested PropertyBag is sized with the same sizeCacheId, so the bags cache under the
      /// same id that Serialize later passes to WriteMessage.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        if (this.Source != null)
          num = num + HelperWriter.GetTagSize(1) + HelperWriter.GetStringSize(this.Source);
        if (this.Error != null)
          num = num + HelperWriter.GetTagSize(2) + HelperWriter.GetStringSize(this.Error);
        if (this.Details != null)
          num = num + HelperWriter.GetTagSize(3) + HelperWriter.GetStringSize(this.Details);
        if (this.Stacktrace != null)
          num = num + HelperWriter.GetTagSize(4) + HelperWriter.GetStringSize(this.Stacktrace);
        if (this.ExtraData != null && this.ExtraData.Count > 0)
        {
          foreach (PropertyBag message in this.ExtraData)
          {
            if (message != null)
              num = num + HelperWriter.GetTagSize(5) + HelperWriter.GetMessageSize(message, sizeCacheId);
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    /// <summary>
    /// Empty reply for the error report. It reads and discards all fields and always sizes to 0.
    /// </summary>
    public class ExceptionOutput : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;

      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
      }

      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
          reader.Skip(num, wireType);
      }

      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    /// <summary>
    /// ExtraData here is a string dictionary, which Utils.Convert turns into the PropertyBag list
    /// the message carries.
    /// </summary>
    public class ExceptionCaller
    {
      public NetworkCore Channel;
      private bool inUse;
      private Callback onSuccess;
      public string Source;
      public string Error;
      public string Details;
      public string Stacktrace;
      public Dictionary<string, string> ExtraData;

      /// <summary>
      /// Sends method id 50 without callbacks, and does not touch inUse.
      /// </summary>
      public void Call()
      {
        this.Channel.Call<ExceptionMessage, ExceptionOutput, PlayerIOError>(50, new ExceptionMessage() { Source = this.Source, Error = this.Error, Details = this.Details, Stacktrace = this.Stacktrace, ExtraData = Utils.Convert(this.ExtraData) });
      }

      /// <summary>
      /// Same single-use guard as the other callers. The request is rebuilt from the public fields
      /// at call time and sent with id 50.
      /// </summary>
      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
      {
        if (this.inUse)
          throw new Exception("Caller already in use");

        this.inUse = true;
        this.onSuccess = onSuccess;
        this.Channel.Call<ExceptionMessage, ExceptionOutput, PlayerIOError>(50, new ExceptionMessage() { Source = this.Source, Error = this.Error, Details = this.Details, Stacktrace = this.Stacktrace, ExtraData = Utils.Convert(this.ExtraData) }, new Callback<ExceptionOutput>(this.success), onError);
      }

      /// <summary>
      /// Invokes the parameterless callback if present. The empty reply is ignored.
      /// </summary>
      private void success(ExceptionOutput output)
      {
        if (this.onSuccess == null)
          return;

        this.onSuccess();
      }
    }

    /// <summary>
    /// Request with an id string in field 1, an int Visible in field 2 and repeated PropertyBag
    /// RoomData entries in field 3.
    /// </summary>
    public class ExtendedRoomUpdate : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string extendedRoomIdField;
      private int visibleField;
      private List<PropertyBag> roomDataField;

      public string ExtendedRoomId
      {
        get
        {
          return this.extendedRoomIdField;
        }
        set
        {
          this.extendedRoomIdField = value;
        }
      }

      public int Visible
      {
        get
        {
          return this.visibleField;
        }
        set
        {
          this.visibleField = value;
        }
      }

      public List<PropertyBag> RoomData
      {
        get
        {
          return this.roomDataField;
        }
        set
        {
          this.roomDataField = value;
        }
      }

      /// <summary>
      /// Visible is written as an Int32 varint only when non-zero, so 0 is never sent, and a reader
      /// sees an absent field as 0.
      /// </summary>
      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
        if (this.ExtendedRoomId != null)
        {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.ExtendedRoomId);
        }
        if (this.Visible != 0)
        {
          writer.WriteTag(2, WireType.Varint);
          writer.WriteInt32(this.Visible);
        }
        // Stops here when there is no room data. For example, RoomData holding two bags, one of
        // them null, yields exactly one tag 3 entry.
        if (this.RoomData == null || this.RoomData.Count <= 0)
          return;
        foreach (PropertyBag propertyBag in this.RoomData)
        {
          if (propertyBag != null)
          {
            writer.WriteTag(3, WireType.LengthDelimited);
            writer.WriteMessage(propertyBag, sizeCacheId);
          }
        }
      }

      /// <summary>
      /// Scalars overwrite on repeat, and RoomData entries accumulate in arrival order.
      /// </summary>
      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
        {
          switch (num)
          {
            case 1:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(1, "ExtendedRoomId");
              this.ExtendedRoomId = reader.ReadString();
              break;
            case 2:
              if (wireType != WireType.Varint)
                throw new ReaderErrors.InvalidStateException(2, "Visible");
              this.Visible = reader.ReadInt32();
              break;
            case 3:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(3, "RoomData");
              // The list is allocated lazily, so a message without field 3 leaves RoomData null.
              // An existing list on a reused instance is appended to.
              if (this.RoomData == null)
                this.RoomData = new List<PropertyBag>();
              this.RoomData.Add(reader.ReadMessage<PropertyBag>(new PropertyBag()));
              break;
            default:
              reader.Skip(num, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Terms are added under the same conditions as Serialize, including skipping null RoomData
      /// entries, so the size matches the written bytes.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        if (this.ExtendedRoomId != null)
          num = num + HelperWriter.GetTagSize(1) + HelperWriter.GetStringSize(this.ExtendedRoomId);
        if (this.Visible != 0)
          num = num + HelperWriter.GetTagSize(2) + HelperWriter.GetInt32Size(this.Visible);
        if (this.RoomData != null && this.RoomData.Count > 0)
        {
          foreach (PropertyBag message in this.RoomData)
          {
            if (message != null)
              num = num + HelperWriter.GetTagSize(3) + HelperWriter.GetMessageSize(message, sizeCacheId);
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    /// <summary>
    /// Empty reply. It discards all fields and always sizes to 0.
    /// </summary>
    public class ExtendedRoomUpdateOutput : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;

      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
      }

      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
          reader.Skip(num, wireType);
      }

      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    /// <summary>
    /// RoomData is a string dictionary here and is converted by Utils.Convert into the PropertyBag
    /// list when the request is built.
    /// </summary>
    public class ExtendedRoomUpdateCaller
    {
      public NetworkCore Channel;
      private bool inUse;
      private Callback onSuccess;
      public string ExtendedRoomId;
      public int Visible;
      public Dictionary<string, string> RoomData;

      /// <summary>
      /// Sends method id 53 with no callbacks, and does not check or set inUse.
      /// </summary>
      public void Call()
      {
        this.Channel.Call<ExtendedRoomUpdate, ExtendedRoomUpdateOutput, PlayerIOError>(53, new ExtendedRoomUpdate() { ExtendedRoomId = this.ExtendedRoomId, Visible = this.Visible, RoomData = Utils.Convert(this.RoomData) });
      }

      /// <summary>
      /// Fields are captured into a new ExtendedRoomUpdate at this moment. Later changes to the
      /// caller do not affect a request already sent.
      /// </summary>
      public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
      {
        if (this.inUse)
          throw new Exception("Caller already in use");

        this.inUse = true;
        this.onSuccess = onSuccess;
        this.Channel.Call<ExtendedRoomUpdate, ExtendedRoomUpdateOutput, PlayerIOError>(53, new ExtendedRoomUpdate() { ExtendedRoomId = this.ExtendedRoomId, Visible = this.Visible, RoomData = Utils.Convert(this.RoomData) }, new Callback<ExtendedRoomUpdateOutput>(this.success), onError);
      }

      /// <summary>
      /// The reply carries nothing, so only the parameterless callback is invoked, and only when
      /// one was supplied.
      /// </summary>
      private void success(ExtendedRoomUpdateOutput output)
      {
        if (this.onSuccess == null)
          return;

        this.onSuccess();
      }
    }

    /// <summary>
    /// Request carrying repeated NewBigDBObject entries in field 1 and a LoadExisting flag in field
    /// 2.
    /// </summary>
    public class BigDBCreateObjectsArguments : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private List<NewBigDBObject> objectsField;
      private bool loadExistingField;

      public List<NewBigDBObject> Objects
      {
        get
        {
          return this.objectsField;
        }
        set
        {
          this.objectsField = value;
        }
      }

      public bool LoadExisting
      {
        get
        {
          return this.loadExistingField;
        }
        set
        {
          this.loadExistingField = value;
        }
      }

      /// <summary>
      /// Objects are written before LoadExisting. Each non-null object becomes its own tag 1 nested
      /// message, written with the shared sizeCacheId.
      /// </summary>
      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
        if (this.Objects != null && this.Objects.Count > 0)
        {
          foreach (NewBigDBObject @object in this.Objects)
          {
            if (@object != null)
            {
              writer.WriteTag(1, WireType.LengthDelimited);
              writer.WriteMessage(@object, sizeCacheId);
            }
          }
        }
        // A false LoadExisting is omitted entirely, and the reader leaves it false.
        if (!this.LoadExisting)
          return;
        writer.WriteTag(2, WireType.Varint);
        writer.WriteBool(this.LoadExisting);
      }

      /// <summary>
      /// Objects accumulate in the order they arrive. LoadExisting takes the last value seen.
      /// </summary>
      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
        {
          switch (num)
          {
            case 1:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(1, "Objects");
              // Created only on the first field 1, so an argument set with no objects reads back
              // with Objects null.
              if (this.Objects == null)
                this.Objects = new List<NewBigDBObject>();
              this.Objects.Add(reader.ReadMessage<NewBigDBObject>(new NewBigDBObject()));
              break;
            case 2:
              if (wireType != WireType.Varint)
                throw new ReaderErrors.InvalidStateException(2, "LoadExisting");
              this.LoadExisting = reader.ReadBool();
              break;
            default:
              reader.Skip(num, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Null objects are skipped here just as in Serialize. Each nested size is cached under the
      /// same id.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        if (this.Objects != null && this.Objects.Count > 0)
        {
          foreach (NewBigDBObject message in this.Objects)
          {
            if (message != null)
              num = num + HelperWriter.GetTagSize(1) + HelperWriter.GetMessageSize(message, sizeCacheId);
          }
        }
        if (this.LoadExisting)
          num = num + HelperWriter.GetTagSize(2) + HelperWriter.GetBoolSize(this.LoadExisting);
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    /// <summary>
    /// One stored object to create or load: its table, its key and its properties.
    /// </summary>
    public class NewBigDBObject : IMessage
    {
      /// <summary>
      /// Size cache for this object. Its nested ObjectProperty entries keep their own cache under
      /// the same id.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      private string tableField;
      private string keyField;
      private List<ObjectProperty> propertiesField;

      public string Table
      {
        get
        {
          return this.tableField;
        }
        set
        {
          this.tableField = value;
        }
      }

      public string Key
      {
        get
        {
          return this.keyField;
        }
        set
        {
          this.keyField = value;
        }
      }

      public List<ObjectProperty> Properties
      {
        get
        {
          return this.propertiesField;
        }
        set
        {
          this.propertiesField = value;
        }
      }

      /// <summary>
      /// Table and Key are written only when non-null. Properties are then written one tag 3 per
      /// non-null entry.
      /// </summary>
      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
        if (this.Table != null)
        {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.Table);
        }
        if (this.Key != null)
        {
          writer.WriteTag(2, WireType.LengthDelimited);
          writer.WriteString(this.Key);
        }
        // Returns early when there are no properties, so anything added after this line would be
        // skipped for objects without properties.
        if (this.Properties == null || this.Properties.Count <= 0)
          return;
        foreach (ObjectProperty property in this.Properties)
        {
          if (property != null)
          {
            writer.WriteTag(3, WireType.LengthDelimited);
            writer.WriteMessage(property, sizeCacheId);
          }
        }
      }

      /// <summary>
      /// Table and Key overwrite on repeat. Properties are appended in arrival order to a list
      /// created on first use.
      /// </summary>
      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
        {
          switch (num)
          {
            case 1:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(1, "Table");
              this.Table = reader.ReadString();
              break;
            case 2:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(2, "Key");
              this.Key = reader.ReadString();
              break;
            case 3:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(3, "Properties");
              // A message without field 3 leaves Properties null rather than empty.
              if (this.Properties == null)
                this.Properties = new List<ObjectProperty>();
              this.Properties.Add(reader.ReadMessage<ObjectProperty>(new ObjectProperty()));
              break;
            default:
              reader.Skip(num, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Each property's nested size is computed with the same sizeCacheId and cached on that
      /// ObjectProperty. This is why an unchanged id can return a stale total.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        if (this.Table != null)
          num = num + HelperWriter.GetTagSize(1) + HelperWriter.GetStringSize(this.Table);
        if (this.Key != null)
          num = num + HelperWriter.GetTagSize(2) + HelperWriter.GetStringSize(this.Key);
        if (this.Properties != null && this.Properties.Count > 0)
        {
          foreach (ObjectProperty message in this.Properties)
          {
            if (message != null)
              num = num + HelperWriter.GetTagSize(3) + HelperWriter.GetMessageSize(message, sizeCacheId);
          }
        }
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    /// <summary>
    /// Name/value pair. The value is a nested ValueObject, and ValueObject can itself hold
    /// ObjectProperty lists, so properties can nest.
    /// </summary>
    public class ObjectProperty : IMessage
    {
      private object cachedSizeId;
      private int cachedSize;
      private string nameField;
      private ValueObject valueField;

      public string Name
      {
        get
        {
          return this.nameField;
        }
        set
        {
          this.nameField = value;
        }
      }

      public ValueObject Value
      {
        get
        {
          return this.valueField;
        }
        set
        {
          this.valueField = value;
        }
      }

      /// <summary>
      /// A null Value is omitted, and the reader then leaves Value null. Otherwise the ValueObject
      /// is written as a nested message under tag 2.
      /// </summary>
      public void Serialize(ByteBufferWriter writer, object sizeCacheId)
      {
        if (this.Name != null)
        {
          writer.WriteTag(1, WireType.LengthDelimited);
          writer.WriteString(this.Name);
        }
        if (this.Value == null)
          return;
        writer.WriteTag(2, WireType.LengthDelimited);
        writer.WriteMessage(this.Value, sizeCacheId);
      }

      public void Deserialize(ByteBufferReader reader)
      {
        int num;
        WireType wireType;
        while (reader.ReadHeader(out num, out wireType))
        {
          switch (num)
          {
            case 1:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(1, "Name");
              this.Name = reader.ReadString();
              break;
            case 2:
              if (wireType != WireType.LengthDelimited)
                throw new ReaderErrors.InvalidStateException(2, "Value");
              // A repeated field 2 replaces the previous Value with a newly read ValueObject
              // instead of merging into it.
              this.Value = reader.ReadMessage<ValueObject>(new ValueObject());
              break;
            default:
              reader.Skip(num, wireType);
              break;
          }
        }
      }

      /// <summary>
      /// Mirrors Serialize: the name term when Name is non-null, and the nested Value size, under
      /// the same id, when Value is non-null.
      /// </summary>
      public int CalculateSize(object sizeCacheId)
      {
        if (this.cachedSizeId == sizeCacheId)
          return this.cachedSize;
        int num = 0;
        if (this.Name != null)
          num = num + HelperWriter.GetTagSize(1) + HelperWriter.GetStringSize(this.Name);
        if (this.Value != null)
          num = num + HelperWriter.GetTagSize(2) + HelperWriter.GetMessageSize(this.Value, sizeCacheId);
        this.cachedSizeId = sizeCacheId;
        this.cachedSize = num;
        return num;
      }
    }

    public partial class ValueObject : IMessage
    {
      /// <summary>
      /// Per-id size cache fields, as in the other message types.
      /// </summary>
      private object cachedSizeId;
      private int cachedSize;
      /// <summary>
      /// The DataType tag is stored next to one backing field per kind of value. The properties
      /// below only get and set their own field, so setting IntValue does not change ValueType, and
      /// the two must be kept consistent by whoever fills the object.
      /// </summary>
      private DataType typeField;
      private string stringValueField;
      private int intValueField;
      private uint uintValueField;
      private long longValueField;
      private bool boolValueField;
      private float floatValueField;
      private double doubleValueField;
      private byte[] byteArrayValueField;
      /// <summary>
      /// The date and time value is stored as a long. Array values are lists of ArrayProperty, and
      /// object values are lists of ObjectProperty, whose Value is again a ValueObject.
      /// </summary>
      private long dateTimeValueField;
      private List<ArrayProperty> arrayValueField;
      private List<ObjectProperty> objectValueField;

      /// <summary>
      /// A plain get and set of the DataType tag, with no validation against the value fields.
      /// </summary>
      public DataType ValueType
      {
        get
        {
          return this.typeField;
        }
        set
        {
          this.typeField = value;
        }
      }

      public string StringValue
      {
        get
        {
          return this.stringValueField;
        }
        set
        {
          this.stringValueField = value;
        }
      }

      public int IntValue
      {
        get
        {
          return this.intValueField;
        }
        set
        {
          this.intValueField = value;
        }
      }

      public uint UIntValue
      {
        get
        {
          return this.uintValueField;
        }
        set
        {
          this.uintValueField = value;
        }
      }

      public long LongValue
      {
        get
        {
          return this.longValueField;
        }
        set
        {
          this.longValueField = value;
        }
      }

      public bool BoolValue
      {
        get
        {
          return this.boolValueField;
        }
        set
        {
          this.boolValueField = value;
        }
      }

      public float FloatValue
      {
        get
        {
          return this.floatValueField;
        }
        set
        {
          this.floatValueField = value;
        }
      }

      public double DoubleValue
      {
        get
        {
          return this.doubleValueField;
        }
        set
        {
          this.doubleValueField = value;
        }
      }

      /// <summary>
      /// Arrays are reference types, so the getter hands out the stored array itself. Changes made
      /// through it change this object's value.
      /// </summary>
      public byte[] ByteArrayValue
      {
        get
        {
          return this.byteArrayValueField;
        }
        set
        {
          this.byteArrayValueField = value;
        }
      }
    }
  }
}
