/*
 * Defines the request and reply messages, plus the call wrappers, for sending game requests,
 * refreshing and deleting pending game requests, and refreshing achievements, all nested inside
 * Channel. Each message writes only its set fields as numbered, typed protocol-buffer-style fields
 * in Serialize, measures exactly those fields in CalculateSize, and reads them back in
 * Deserialize, passing over unknown field numbers. Each caller copies its public inputs into an
 * arguments message and hands it, with a method number, to Channel.Call. The decoded success
 * message then goes to a callback, after Convert for the generic callers. Serialize and
 * CalculateSize must include and skip exactly the same fields.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;
namespace PlayerIOClient.Internal {
    /* Messages */
    #region Messages
    public abstract partial class Channel {
        #region PlayerIOMessage
        public partial class GameRequestsSendArguments : IMessageLite
        {
            #region Public

            /// <summary>
            /// Wraps _recipients directly, so the list the caller assigns is the one serialized.
            /// Serialize writes each non-null entry as its own field 3, and Deserialize appends
            /// each field 3 string to this list.
            /// </summary>
            public List<string/*string*/> RequestRecipients { get { return _recipients; } set { _recipients = value;} }
            #endregion

            #region Serialize
            /// <summary>
            /// Writes fields in ascending number order: field 1 for RequestType, then one field 2
            /// per pair in RequestData, then one field 3 per recipient. A null RequestType is
            /// omitted, but an empty string is still written as a tag with a zero length.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (RequestType != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(RequestType);
                }
                // A null list and an empty list both write nothing, so a receiver cannot tell them
                // apart; after Deserialize such a list is left null.
                if (RequestData != null && RequestData.Count > 0) {
                    foreach (var tmp in RequestData) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(2, WireFormat.LengthDelimited);
                        // Passes the same size token down, so a pair already measured by
                        // CalculateSize in this pass can answer from its own cache when its length
                        // is written.
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
                if (RequestRecipients != null && RequestRecipients.Count > 0) {
                    foreach (var tmp in RequestRecipients) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(3, WireFormat.LengthDelimited);
                        writer.WriteString(tmp);
                    }
                }
            }
            #endregion
            #region Deserialize
            /// <summary>
            /// Reads one header at a time until ReadHeader reports no more input. Known field
            /// numbers with the wrong wire type throw InvalidArgument. Repeated fields append to
            /// whatever lists the instance already holds, so reusing an instance adds to the old
            /// entries instead of replacing them.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            // For this single string field, a later occurrence in the same input
                            // overwrites an earlier one.
                            if (type == WireFormat.LengthDelimited)
                                RequestType = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "RequestType");
                            break;
                        case 2:
                            if (type == WireFormat.LengthDelimited) {
                                // The list is created only when the first field 2 arrives, so a
                                // message without pairs leaves RequestData null rather than empty.
                                if (RequestData == null)
                                    RequestData = new List<KeyValuePair>();
                                // Each pair is decoded into a fresh KeyValuePair instance before
                                // it is added.
                                RequestData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "RequestData");
                            break;
                        case 3:
                            if (type == WireFormat.LengthDelimited) {
                                if (RequestRecipients == null)
                                    RequestRecipients = new List<string/*string*/>();
                                RequestRecipients.Add(reader.ReadString());
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "RequestRecipients");
                            break;
                        default:
                            // Unknown field numbers are consumed and dropped instead of throwing,
                            // so input that carries extra fields still decodes.
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            /// <summary>
            /// Returns the cached size when called again with the same token; otherwise it sums the
            /// tag and payload sizes of exactly the fields Serialize writes. For example, with
            /// RequestType "abc" and no lists, and standard protocol buffer encoding, this is a
            /// one-byte tag plus a one-byte length plus three bytes, giving 5.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // This is a reference comparison on object, so only a new token object forces a
                // fresh measurement. Fields changed after a measurement under the same token are
                // not counted until a new token is used.
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (RequestType != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1);
                    size += CodedOutputStreamComputeSize.GetStringSize(RequestType);
                }
                if (RequestData != null && RequestData.Count > 0) {
                    foreach (var tmp in RequestData) {
                        // Null entries are skipped here just as in Serialize, which keeps the
                        // computed size equal to the bytes written.
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(2);
                        size += CodedOutputStreamComputeSize.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                if (RequestRecipients != null && RequestRecipients.Count > 0) {
                    foreach (var tmp in RequestRecipients) {
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(3);
                        size += CodedOutputStreamComputeSize.GetStringSize(tmp);
                    }
                }
                // The token and result are stored only after the full sum is computed; nested
                // messages have cached their own sizes under the same token during this pass.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// A reply message with no fields. Serialize writes nothing, Deserialize consumes and
        /// discards every field, and CalculateSize is always 0. It gives Channel.Call a concrete
        /// success type for the send operation.
        /// </summary>
        public class GameRequestsSendSuccess : IMessageLite
        {
            #region Public

            #endregion

            #region Serialize
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
            }
            #endregion
            #region Deserialize
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    // Every field, whatever its number, is skipped, so anything the reply carries
                    // is dropped.
                    reader.Skip(fieldNum, type);
                }
            }
            #endregion
            #region CalculateSize
            int cachedSize;
            object cachedSizeId;
            /// <summary>
            /// The size is always 0, but the same token caching is kept so this type behaves like
            /// the other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        #endregion
        #region BroadcastAndSave
        /// <summary>
        /// Wraps the send operation. Channel must be assigned, and the input fields filled in,
        /// before Call or CallAsync.
        /// </summary>
        public class GameRequestsSendCaller {
            public Channel Channel;
            /// <summary>
            /// Set by the first CallAsync and never cleared by this class, so each asynchronous
            /// send needs its own caller instance.
            /// </summary>
            bool inUse;
            /// <summary>
            /// Holds the callback from CallAsync until the reply reaches success.
            /// </summary>
            Callback onSuccess;
            #region In/out
            public string RequestType;
            public Dictionary<string, string> RequestData;
            public List<string> RequestRecipients;
            #endregion
            #region Blocking call
            /// <summary>
            /// Blocking form: builds the arguments, with Converter.Convert turning the dictionary
            /// into the repeated pair form, and passes the recipients list by reference. The
            /// decoded reply has no content and is discarded. This path does not read or set inUse.
            /// </summary>
            public void Call()
            {
                Channel.Call<GameRequestsSendArguments, GameRequestsSendSuccess, PlayerIOError>(241, new GameRequestsSendArguments {
                        RequestType = RequestType,
                        RequestData = Converter.Convert(RequestData),
                        RequestRecipients = RequestRecipients
                    });
            }
            #endregion
            #region Async call
            /// <summary>
            /// Rejects reuse, then marks the caller busy and stores onSuccess before dispatching,
            /// so a reply that arrives quickly still finds the callback. onError goes directly to
            /// Channel.Call, while success is routed through the private wrapper.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) 
                    throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<GameRequestsSendArguments, GameRequestsSendSuccess, PlayerIOError>(241, new GameRequestsSendArguments {
                        RequestType = RequestType,
                        RequestData = Converter.Convert(RequestData),
                        RequestRecipients = RequestRecipients
                    }, success, onError);
            }
            /// <summary>
            /// Ignores the empty reply and invokes the stored parameterless callback. A null
            /// onSuccess is allowed and simply does nothing.
            /// </summary>
            void success(GameRequestsSendSuccess output)
            {
                if (onSuccess != null)
                    onSuccess();
            }
            #endregion
        }
        #endregion
        #region PlayCodes
        /// <summary>
        /// Arguments for the refresh call: a single repeated string field 1 holding play codes. An
        /// absent or empty list sends no fields at all.
        /// </summary>
        public class GameRequestsRefreshArguments : IMessageLite
        {
            List<string/*string*/> playCodes;
            #region Public
            public List<string/*string*/> PlayCodes { get { return playCodes; } set { playCodes = value;} }
            #endregion

            #region Serialize
            /// <summary>
            /// Each non-null code becomes its own field 1. Order in the list is kept on the wire,
            /// and the receiver appends in the same order.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (PlayCodes != null && PlayCodes.Count > 0) {
                    foreach (var tmp in PlayCodes) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(1, WireFormat.LengthDelimited);
                        writer.WriteString(tmp);
                    }
                }
            }
            #endregion
            #region Deserialize
            /// <summary>
            /// Appends each field 1 string, creating the list on first use; a field 1 with a
            /// non-length-delimited type throws.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == WireFormat.LengthDelimited) {
                                if (PlayCodes == null)
                                    PlayCodes = new List<string/*string*/>();
                                PlayCodes.Add(reader.ReadString());
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "PlayCodes");
                            break;
                        default:
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            int cachedSize;
            object cachedSizeId;
            /// <summary>
            /// Example: PlayCodes ["ab", null, "xyz"] skips the null. Under standard encoding, each
            /// remaining entry costs a one-byte tag, a one-byte length and its bytes, so 4 + 5 = 9.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (PlayCodes != null && PlayCodes.Count > 0) {
                    foreach (var tmp in PlayCodes) {
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(1);
                        size += CodedOutputStreamComputeSize.GetStringSize(tmp);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Reply to the refresh call. Field 1 holds pending requests as nested messages, field 2 a
        /// boolean flag and field 3 repeated play code strings.
        /// </summary>
        public class GameRequestsRefreshSuccess : IMessageLite
        {
            List<PendingGameRequest> requests;
            bool moreRequestsWaiting;
            List<string/*string*/> newPlayCodes;
            #region Public
            public List<PendingGameRequest> Requests { get { return requests; } set { requests = value;} }
            public bool MoreRequestsWaiting { get { return moreRequestsWaiting; } set { moreRequestsWaiting = value;} }
            public List<string/*string*/> NewPlayCodes { get { return newPlayCodes; } set { newPlayCodes = value;} }
            #endregion

            #region Serialize
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Requests != null && Requests.Count > 0) {
                    foreach (var tmp in Requests) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(1, WireFormat.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
                // The flag is written only when true. A reader that sees no field 2 keeps the
                // default false, so both values still round-trip.
                if (MoreRequestsWaiting != default(bool)) {
                    writer.WriteTag(2, WireFormat.Varint);
                    writer.WriteBool(MoreRequestsWaiting);
                }
                if (NewPlayCodes != null && NewPlayCodes.Count > 0) {
                    foreach (var tmp in NewPlayCodes) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(3, WireFormat.LengthDelimited);
                        writer.WriteString(tmp);
                    }
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == WireFormat.LengthDelimited) {
                                if (Requests == null)
                                    Requests = new List<PendingGameRequest>();
                                Requests.Add(reader.ReadMessage<PendingGameRequest>(new PendingGameRequest()));
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "Requests");
                            break;
                        case 2:
                            // The flag must arrive as a varint; any other wire type for field 2
                            // throws.
                            if (type == WireFormat.Varint)
                                MoreRequestsWaiting = reader.ReadBool();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "MoreRequestsWaiting");
                            break;
                        case 3:
                            if (type == WireFormat.LengthDelimited) {
                                if (NewPlayCodes == null)
                                    NewPlayCodes = new List<string/*string*/>();
                                NewPlayCodes.Add(reader.ReadString());
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "NewPlayCodes");
                            break;
                        default:
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            int cachedSize;
            object cachedSizeId;
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Requests != null && Requests.Count > 0) {
                    foreach (var tmp in Requests) {
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(1);
                        size += CodedOutputStreamComputeSize.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                // Mirrors Serialize: a true flag adds a one-byte tag and a one-byte value, so 2
                // bytes, while false adds nothing.
                if (MoreRequestsWaiting != default(bool)) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2);
                    size += CodedOutputStreamComputeSize.GetBoolSize(MoreRequestsWaiting);
                }
                if (NewPlayCodes != null && NewPlayCodes.Count > 0) {
                    foreach (var tmp in NewPlayCodes) {
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(3);
                        size += CodedOutputStreamComputeSize.GetStringSize(tmp);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// One pending game request: three optional strings (fields 1 to 3), a 64-bit Created value
        /// (field 4) and repeated key-value pairs (field 5). It is nested inside both the refresh
        /// reply and the delete reply.
        /// </summary>
        public class PendingGameRequest : IMessageLite
        {
            string id;
            string type;
            string senderUserId;
            long created;
            List<KeyValuePair> data;
            #region Public
            public string Id { get { return id; } set { id = value;} }
            public string Type { get { return type; } set { type = value;} }
            public string SenderUserId { get { return senderUserId; } set { senderUserId = value;} }
            public long Created { get { return created; } set { created = value;} }
            public List<KeyValuePair> Data { get { return data; } set { data = value;} }
            #endregion

            #region Serialize
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Id != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Id);
                }
                if (Type != null) {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(Type);
                }
                if (SenderUserId != null) {
                    writer.WriteTag(3, WireFormat.LengthDelimited);
                    writer.WriteString(SenderUserId);
                }
                // A Created of zero is omitted and read back as zero. Under standard int64 varint
                // encoding, a negative value is still written and takes ten bytes.
                if (Created != default(long)) {
                    writer.WriteTag(4, WireFormat.Varint);
                    writer.WriteInt64(Created);
                }
                if (Data != null && Data.Count > 0) {
                    foreach (var tmp in Data) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(5, WireFormat.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
            }
            #endregion
            #region Deserialize
            /// <summary>
            /// Same decoding pattern as the other messages: singular fields keep the last
            /// occurrence, Data appends, and unknown numbers are skipped.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                                Id = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "Id");
                            break;
                        case 2:
                            if (type == WireFormat.LengthDelimited)
                                Type = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "Type");
                            break;
                        case 3:
                            if (type == WireFormat.LengthDelimited)
                                SenderUserId = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "SenderUserId");
                            break;
                        case 4:
                            if (type == WireFormat.Varint)
                                Created = reader.ReadInt64();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "Created");
                            break;
                        case 5:
                            if (type == WireFormat.LengthDelimited) {
                                if (Data == null)
                                    Data = new List<KeyValuePair>();
                                Data.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "Data");
                            break;
                        default:
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            int cachedSize;
            object cachedSizeId;
            /// <summary>
            /// Example: only Id "r1" and Created 1000. Under standard encoding that is 1 + 1 + 2 =
            /// 4 bytes for the string and 1 + 2 = 3 for the varint, because 1000 needs two
            /// seven-bit groups, so the total is 7.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Id != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1);
                    size += CodedOutputStreamComputeSize.GetStringSize(Id);
                }
                if (Type != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2);
                    size += CodedOutputStreamComputeSize.GetStringSize(Type);
                }
                if (SenderUserId != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(3);
                    size += CodedOutputStreamComputeSize.GetStringSize(SenderUserId);
                }
                if (Created != default(long)) {
                    size += CodedOutputStreamComputeSize.GetTagSize(4);
                    size += CodedOutputStreamComputeSize.GetInt64Size(Created);
                }
                if (Data != null && Data.Count > 0) {
                    foreach (var tmp in Data) {
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(5);
                        // The nested pair sizes are computed under the same token, so Serialize
                        // can reuse them when it writes each pair.
                        size += CodedOutputStreamComputeSize.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Generic wrapper for the refresh call. A subclass supplies Convert to turn the raw reply
        /// into T, and both the blocking and the asynchronous paths go through it.
        /// </summary>
        public abstract class GameRequestsRefreshCaller<T> {
            public Channel Channel;
            bool inUse;
            Callback<T> onSuccess;
            #region In/out
            public List<string> PlayCodes;
            /// <summary>
            /// Converts the output message to the output type of this method
            /// </summary>
            public abstract T Convert(GameRequestsRefreshSuccess output);
            #endregion
            #region Blocking call
            /// <summary>
            /// Blocking form: sends PlayCodes and converts the decoded reply before returning.
            /// inUse is not involved here.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<GameRequestsRefreshArguments, GameRequestsRefreshSuccess, PlayerIOError>(244, new GameRequestsRefreshArguments {
                        PlayCodes = PlayCodes
                    }));
            }
            #endregion
            #region Async call
            /// <summary>
            /// Same guard and ordering as the send caller: it throws if an asynchronous call was
            /// already started on this instance, and stores onSuccess before dispatch.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) 
                    throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<GameRequestsRefreshArguments, GameRequestsRefreshSuccess, PlayerIOError>(244, new GameRequestsRefreshArguments {
                        PlayCodes = PlayCodes
                    }, success, onError);
            }
            /// <summary>
            /// Convert runs even when onSuccess is null, so any exception from Convert is raised
            /// before the callback would be invoked.
            /// </summary>
            void success(GameRequestsRefreshSuccess output)
            {
                T result = Convert(output);
                if (onSuccess != null)
                    onSuccess(result);
            }
            #endregion
        }
        #endregion
        #region Pull
        /// <summary>
        /// Arguments for the delete call: one repeated string field 1 listing request ids. Null
        /// entries are not sent.
        /// </summary>
        public class GameRequestsDeleteArguments : IMessageLite
        {
            List<string/*string*/> requestIds;
            #region Public
            public List<string/*string*/> RequestIds { get { return requestIds; } set { requestIds = value;} }
            #endregion

            #region Serialize
            /// <summary>
            /// An empty or null RequestIds list produces an empty message, which the receiver
            /// cannot tell apart from either case.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (RequestIds != null && RequestIds.Count > 0) {
                    foreach (var tmp in RequestIds) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(1, WireFormat.LengthDelimited);
                        writer.WriteString(tmp);
                    }
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == WireFormat.LengthDelimited) {
                                if (RequestIds == null)
                                    RequestIds = new List<string/*string*/>();
                                RequestIds.Add(reader.ReadString());
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "RequestIds");
                            break;
                        default:
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            int cachedSize;
            object cachedSizeId;
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (RequestIds != null && RequestIds.Count > 0) {
                    foreach (var tmp in RequestIds) {
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(1);
                        size += CodedOutputStreamComputeSize.GetStringSize(tmp);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Reply to the delete call. It uses the same field 1 (pending requests) and field 2 (flag)
        /// layout as the refresh reply, without the play code list.
        /// </summary>
        public class GameRequestsDeleteSuccess : IMessageLite
        {
            List<PendingGameRequest> requests;
            bool moreRequestsWaiting;
            #region Public
            public List<PendingGameRequest> Requests { get { return requests; } set { requests = value;} }
            public bool MoreRequestsWaiting { get { return moreRequestsWaiting; } set { moreRequestsWaiting = value;} }
            #endregion

            #region Serialize
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Requests != null && Requests.Count > 0) {
                    foreach (var tmp in Requests) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(1, WireFormat.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
                // As in the refresh reply, false is omitted and true costs two bytes.
                if (MoreRequestsWaiting != default(bool)) {
                    writer.WriteTag(2, WireFormat.Varint);
                    writer.WriteBool(MoreRequestsWaiting);
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == WireFormat.LengthDelimited) {
                                if (Requests == null)
                                    Requests = new List<PendingGameRequest>();
                                Requests.Add(reader.ReadMessage<PendingGameRequest>(new PendingGameRequest()));
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "Requests");
                            break;
                        case 2:
                            if (type == WireFormat.Varint)
                                MoreRequestsWaiting = reader.ReadBool();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "MoreRequestsWaiting");
                            break;
                        default:
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            int cachedSize;
            object cachedSizeId;
            /// <summary>
            /// The sum covers the nested requests under the shared token plus the optional flag,
            /// matching the two branches of Serialize.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Requests != null && Requests.Count > 0) {
                    foreach (var tmp in Requests) {
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(1);
                        size += CodedOutputStreamComputeSize.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                if (MoreRequestsWaiting != default(bool)) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2);
                    size += CodedOutputStreamComputeSize.GetBoolSize(MoreRequestsWaiting);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Generic wrapper for the delete call. It has the same structure as the refresh caller,
        /// but sends RequestIds and converts a GameRequestsDeleteSuccess.
        /// </summary>
        public abstract class GameRequestsDeleteCaller<T> {
            public Channel Channel;
            bool inUse;
            Callback<T> onSuccess;
            #region In/out
            public List<string> RequestIds;
            /// <summary>
            /// Converts the output message to the output type of this method
            /// </summary>
            public abstract T Convert(GameRequestsDeleteSuccess output);
            #endregion
            #region Blocking call
            public T Call()
            {
                // Passes 247 to Channel.Call, the same number the asynchronous path uses below;
                // the two must stay equal.
                return Convert(Channel.Call<GameRequestsDeleteArguments, GameRequestsDeleteSuccess, PlayerIOError>(247, new GameRequestsDeleteArguments {
                        RequestIds = RequestIds
                    }));
            }
            #endregion
            #region Async call
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) 
                    throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<GameRequestsDeleteArguments, GameRequestsDeleteSuccess, PlayerIOError>(247, new GameRequestsDeleteArguments {
                        RequestIds = RequestIds
                    }, success, onError);
            }
            /// <summary>
            /// Converts first, then invokes the callback if one was supplied; errors reach onError
            /// without passing through here.
            /// </summary>
            void success(GameRequestsDeleteSuccess output)
            {
                T result = Convert(output);
                if (onSuccess != null)
                    onSuccess(result);
            }
            #endregion
        }
        #endregion
        #region Achievements
        /// <summary>
        /// Arguments for the achievements refresh: one optional string, LastVersion, as field 1.
        /// </summary>
        public class AchievementsRefreshArguments : IMessageLite
        {
            string lastVersion;
            #region Public

            public string LastVersion { get { return lastVersion; } set { lastVersion = value;} }
            #endregion

            #region Serialize
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // A null LastVersion sends an empty message, while an empty string is still
                // written; under standard encoding that is a one-byte tag and a zero length, 2
                // bytes.
                if (LastVersion != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                                LastVersion = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "LastVersion");
                            break;
                        default:
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            int cachedSize;
            object cachedSizeId;
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (LastVersion != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1);
                    size += CodedOutputStreamComputeSize.GetStringSize(LastVersion);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Reply to the achievements refresh: an optional Version string (field 1) and repeated
        /// nested Achievement messages (field 2).
        /// </summary>
        public class AchievementsRefreshSuccess : IMessageLite
        {
            string version;
            List<Achievement> achievements;
            #region Public

            public string Version { get { return version; } set { version = value;} }
            public List<Achievement> Achievements { get { return achievements; } set { achievements = value;} }
            #endregion

            #region Serialize
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Version != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Version);
                }
                if (Achievements != null && Achievements.Count > 0) {
                    foreach (var tmp in Achievements) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(2, WireFormat.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(CodedInputStream reader)
            {
                int fieldNum;
                WireFormat type;
                // Version keeps the last occurrence. Achievements are appended, each decoded into
                // a new Achievement instance.
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                                Version = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "Version");
                            break;
                        case 2:
                            if (type == WireFormat.LengthDelimited) {
                                if (Achievements == null)
                                    Achievements = new List<Achievement>();
                                Achievements.Add(reader.ReadMessage<Achievement>(new Achievement()));
                            } else
                                throw new ProtocolBufferException.InvalidArgument(fieldNum, "Achievements");
                            break;
                        default:
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            int cachedSize;
            object cachedSizeId;
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (Version != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1);
                    size += CodedOutputStreamComputeSize.GetStringSize(Version);
                }
                // Each non-null achievement contributes its tag plus its own measured size under
                // the shared token, as written in Serialize.
                if (Achievements != null && Achievements.Count > 0) {
                    foreach (var tmp in Achievements) {
                        if (tmp == null)
                            continue;
                        size += CodedOutputStreamComputeSize.GetTagSize(2);
                        size += CodedOutputStreamComputeSize.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        public partial class Achievement : IMessageLite
        {
            /// <summary>
            /// These fields back the public properties below. The properties are exposed through
            /// the field names that Deserialize and CalculateSize use.
            /// </summary>
            object cachedSizeId;
            /// <summary>
            /// Size cache state for this message, paired with cachedSizeId above, following the
            /// same token rule as the other messages.
            /// </summary>
            int cachedSize;
            string field1;
            string field2;
            string field3;
            string field4;
            uint field5;
            uint field6;
            long field7;
            #region Public
            /// <summary>
            /// Each property reads and writes one backing field directly. The digit in the field
            /// name matches the wire field number Serialize uses for that property.
            /// </summary>
            public string Identifier { get { return field1; } set { field1 = value;} }
            public string Title { get { return field2; } set { field2 = value;} }
            public string Description { get { return field3; } set { field3 = value;} }
            public string ImageUrl { get { return field4; } set { field4 = value;} }
            public uint ProgressGoal { get { return field5; } set { field5 = value;} }
            public uint Progress { get { return field6; } set { field6 = value;} }
            public long LastUpdated { get { return field7; } set { field7 = value;} }
            #endregion

            #region Serialize
            /// <summary>
            /// Writes fields 1 to 7 in order. The four strings are written only when non-null, the
            /// two uint values only when non-zero (as varints through WriteUInt32), and LastUpdated
            /// only when non-zero (through WriteInt64).
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Identifier != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Identifier);
                }
                if (Title != null) {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(Title);
                }
                if (Description != null) {
                    writer.WriteTag(3, WireFormat.LengthDelimited);
                    writer.WriteString(Description);
                }
                if (ImageUrl != null) {
                    writer.WriteTag(4, WireFormat.LengthDelimited);
                    writer.WriteString(ImageUrl);
                }
                // Zero values are omitted, so an achievement with no progress sends no field 6 and
                // a reader keeps the default 0. Under standard encoding, a ProgressGoal of 10
                // costs a one-byte tag plus one value byte.
                if (ProgressGoal != default(uint)) {
                    writer.WriteTag(5, WireFormat.Varint);
                    writer.WriteUInt32(ProgressGoal);
                }
                if (Progress != default(uint)) {
                    writer.WriteTag(6, WireFormat.Varint);
                    writer.WriteUInt32(Progress);
                }
                if (LastUpdated != default(long)) {
                    writer.WriteTag(7, WireFormat.Varint);
                    writer.WriteInt64(LastUpdated);
                }
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
