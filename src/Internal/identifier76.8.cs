using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;
namespace PlayerIOClient.Internal {
    /* Messages */
    #region Messages
    public abstract partial class identifier76 {
        #region PlayerIOMessage
        public partial class identifier406 : identifier954
        {
            #region Public

            public List<string/*string*/> identifier409 { get { return _recipients; } set { _recipients = value;} }
            #endregion

            #region Serialize
            /// <summary>
            /// Writes fields in ascending tag order and skips null entries exactly as CalculateSize
            /// does; if the two disagree, the sizes computed for enclosing length prefixes no
            /// longer match the bytes written.
            /// </summary>
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier407 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier407);
                }
                // Each non-null entry becomes its own field-2 record. A null or empty list writes
                // nothing, so the receiver sees it as absent rather than empty.
                if (identifier408 != null && identifier408.Count > 0) {
                    foreach (var tmp in identifier408) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(2, identifier958.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
                // Null recipients are dropped, not sent. For example, ["a", null, "b"] goes out as
                // two field-3 strings.
                if (identifier409 != null && identifier409.Count > 0) {
                    foreach (var tmp in identifier409) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(3, identifier958.LengthDelimited);
                        writer.WriteString(tmp);
                    }
                }
            }
            #endregion
            #region Deserialize
            /// <summary>
            /// Reads until ReadHeader reports no more fields. Repeated fields append to their list,
            /// so a list built earlier by the caller is extended rather than replaced.
            /// </summary>
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            // A known field number with the wrong wire type throws and names the
                            // field, instead of being skipped like an unknown field.
                            if (type == identifier958.LengthDelimited)
                                identifier407 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(fieldNum, "RequestType");
                            break;
                        case 2:
                            if (type == identifier958.LengthDelimited) {
                                // The list is created only when the first entry arrives, so a
                                // message without field 2 leaves it null.
                                if (identifier408 == null)
                                    identifier408 = new List<identifier87>();
                                identifier408.Add(reader.ReadMessage<identifier87>(new identifier87()));
                            } else
                                throw new identifier973.identifier974(fieldNum, "RequestData");
                            break;
                        case 3:
                            if (type == identifier958.LengthDelimited) {
                                if (identifier409 == null)
                                    identifier409 = new List<string/*string*/>();
                                identifier409.Add(reader.ReadString());
                            } else
                                throw new identifier973.identifier974(fieldNum, "RequestRecipients");
                            break;
                        // Unknown field numbers are skipped. This lets the reader accept messages
                        // that carry fields it does not define.
                        default:
                            reader.Skip(fieldNum, type);
                            break;
                    }
                }
            }
            #endregion
            #region CalculateSize
            /// <summary>
            /// The cached size is reused only when the same sizeCacheId object is passed again,
            /// compared by reference. If the message changes between two calls that share an id,
            /// the stale size is returned, so a new id is needed per serialization pass.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier407 != null) {
                    size += identifier979.GetTagSize(1);
                    size += identifier979.GetStringSize(identifier407);
                }
                if (identifier408 != null && identifier408.Count > 0) {
                    foreach (var tmp in identifier408) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(2);
                        // The nested size uses the same sizeCacheId, so each nested message caches
                        // under the same pass as this one.
                        size += identifier979.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                if (identifier409 != null && identifier409.Count > 0) {
                    foreach (var tmp in identifier409) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(3);
                        size += identifier979.GetStringSize(tmp);
                    }
                }
                // The id and size are stored together so that a later call with this id can return
                // early.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// This message has no fields. It serializes to nothing, skips everything it reads, and its
        /// size is always 0.
        /// </summary>
        public class identifier410 : identifier954
        {
            #region Public

            #endregion

            #region Serialize
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
            }
            #endregion
            #region Deserialize
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    reader.Skip(fieldNum, type);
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
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        #endregion
        #region BroadcastAndSave
        /// <summary>
        /// Caller for the broadcast-and-save request. Set Channel and the request fields before
        /// calling. The dictionary is converted into a list of entry messages when each request is
        /// built.
        /// </summary>
        public class identifier411 {
            public identifier76 Channel;
            bool inUse;
            Callback onSuccess;
            #region In/out
            public string RequestType;
            public Dictionary<string, string> RequestData;
            public List<string> RequestRecipients;
            #endregion
            #region Blocking call
            public void Call()
            {
                // The blocking call returns nothing to the caller. Errors surface through the
                // PlayerIOError type parameter of Channel.Call. This uses the same number as
                // CallAsync, so change both together.
                Channel.Call<identifier406, identifier410, PlayerIOError>(241, new identifier406 {
                        identifier407 = RequestType,
                        identifier408 = identifier0.Convert(RequestData),
                        identifier409 = RequestRecipients
                    });
            }
            #endregion
            #region Async call
            /// <summary>
            /// An instance supports one asynchronous call. inUse is set here and never cleared in
            /// this class, so a second CallAsync on the same instance throws. The blocking Call
            /// does not check the flag.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) 
                    throw new Exception("Caller already in use");
                // The flag is set before the request is issued, so a reentrant CallAsync made
                // during the call also throws.
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier406, identifier410, PlayerIOError>(241, new identifier406 {
                        identifier407 = RequestType,
                        identifier408 = identifier0.Convert(RequestData),
                        identifier409 = RequestRecipients
                    }, success, onError);
            }
            void success(identifier410 output)
            {
                // A null success callback is allowed; the result is then ignored.
                if (onSuccess != null)
                    onSuccess();
            }
            #endregion
        }
        #endregion
        #region PlayCodes
        /// <summary>
        /// Request holding play codes. Null codes are not sent, and a null or empty list produces
        /// an empty message.
        /// </summary>
        public class identifier412 : identifier954
        {
            List<string/*string*/> playCodes;
            #region Public
            public List<string/*string*/> identifier413 { get { return playCodes; } set { playCodes = value;} }
            #endregion

            #region Serialize
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier413 != null && identifier413.Count > 0) {
                    foreach (var tmp in identifier413) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(1, identifier958.LengthDelimited);
                        writer.WriteString(tmp);
                    }
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == identifier958.LengthDelimited) {
                                if (identifier413 == null)
                                    identifier413 = new List<string/*string*/>();
                                identifier413.Add(reader.ReadString());
                            } else
                                throw new identifier973.identifier974(fieldNum, "PlayCodes");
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
                if (identifier413 != null && identifier413.Count > 0) {
                    foreach (var tmp in identifier413) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(1);
                        size += identifier979.GetStringSize(tmp);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Response to the play-codes request: pending requests, a more-waiting flag, and new play
        /// codes.
        /// </summary>
        public class identifier414 : identifier954
        {
            List<identifier418> requests;
            bool moreRequestsWaiting;
            List<string/*string*/> newPlayCodes;
            #region Public
            public List<identifier418> identifier415 { get { return requests; } set { requests = value;} }
            public bool identifier416 { get { return moreRequestsWaiting; } set { moreRequestsWaiting = value;} }
            public List<string/*string*/> identifier417 { get { return newPlayCodes; } set { newPlayCodes = value;} }
            #endregion

            #region Serialize
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier415 != null && identifier415.Count > 0) {
                    foreach (var tmp in identifier415) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(1, identifier958.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
                // False is the default and is not written. A reader that finds no field 2 keeps
                // false, so the result is the same.
                if (identifier416 != default(bool)) {
                    writer.WriteTag(2, identifier958.Varint);
                    writer.WriteBool(identifier416);
                }
                if (identifier417 != null && identifier417.Count > 0) {
                    foreach (var tmp in identifier417) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(3, identifier958.LengthDelimited);
                        writer.WriteString(tmp);
                    }
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == identifier958.LengthDelimited) {
                                if (identifier415 == null)
                                    identifier415 = new List<identifier418>();
                                identifier415.Add(reader.ReadMessage<identifier418>(new identifier418()));
                            } else
                                throw new identifier973.identifier974(fieldNum, "Requests");
                            break;
                        case 2:
                            // Booleans must arrive as varints; any other wire type for field 2
                            // throws.
                            if (type == identifier958.Varint)
                                identifier416 = reader.ReadBool();
                            else
                                throw new identifier973.identifier974(fieldNum, "MoreRequestsWaiting");
                            break;
                        case 3:
                            if (type == identifier958.LengthDelimited) {
                                if (identifier417 == null)
                                    identifier417 = new List<string/*string*/>();
                                identifier417.Add(reader.ReadString());
                            } else
                                throw new identifier973.identifier974(fieldNum, "NewPlayCodes");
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
                if (identifier415 != null && identifier415.Count > 0) {
                    foreach (var tmp in identifier415) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(1);
                        size += identifier979.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                if (identifier416 != default(bool)) {
                    size += identifier979.GetTagSize(2);
                    size += identifier979.GetBoolSize(identifier416);
                }
                if (identifier417 != null && identifier417.Count > 0) {
                    foreach (var tmp in identifier417) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(3);
                        size += identifier979.GetStringSize(tmp);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// One pending request. Absent strings stay null, and an absent Created stays 0.
        /// </summary>
        public class identifier418 : identifier954
        {
            string id;
            string type;
            string senderUserId;
            long created;
            List<identifier87> data;
            #region Public
            public string identifier419 { get { return id; } set { id = value;} }
            public string identifier420 { get { return type; } set { type = value;} }
            public string identifier421 { get { return senderUserId; } set { senderUserId = value;} }
            public long identifier422 { get { return created; } set { created = value;} }
            public List<identifier87> identifier423 { get { return data; } set { data = value;} }
            #endregion

            #region Serialize
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier419 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier419);
                }
                if (identifier420 != null) {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier420);
                }
                if (identifier421 != null) {
                    writer.WriteTag(3, identifier958.LengthDelimited);
                    writer.WriteString(identifier421);
                }
                // Zero is treated as unset and omitted, so a Created value of 0 cannot be told
                // apart from a missing one after a round trip.
                if (identifier422 != default(long)) {
                    writer.WriteTag(4, identifier958.Varint);
                    writer.WriteInt64(identifier422);
                }
                if (identifier423 != null && identifier423.Count > 0) {
                    foreach (var tmp in identifier423) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(5, identifier958.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == identifier958.LengthDelimited)
                                identifier419 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(fieldNum, "Id");
                            break;
                        case 2:
                            if (type == identifier958.LengthDelimited)
                                identifier420 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(fieldNum, "Type");
                            break;
                        case 3:
                            if (type == identifier958.LengthDelimited)
                                identifier421 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(fieldNum, "SenderUserId");
                            break;
                        case 4:
                            if (type == identifier958.Varint)
                                identifier422 = reader.ReadInt64();
                            else
                                throw new identifier973.identifier974(fieldNum, "Created");
                            break;
                        case 5:
                            if (type == identifier958.LengthDelimited) {
                                if (identifier423 == null)
                                    identifier423 = new List<identifier87>();
                                identifier423.Add(reader.ReadMessage<identifier87>(new identifier87()));
                            } else
                                throw new identifier973.identifier974(fieldNum, "Data");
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
                if (identifier419 != null) {
                    size += identifier979.GetTagSize(1);
                    size += identifier979.GetStringSize(identifier419);
                }
                if (identifier420 != null) {
                    size += identifier979.GetTagSize(2);
                    size += identifier979.GetStringSize(identifier420);
                }
                if (identifier421 != null) {
                    size += identifier979.GetTagSize(3);
                    size += identifier979.GetStringSize(identifier421);
                }
                if (identifier422 != default(long)) {
                    size += identifier979.GetTagSize(4);
                    size += identifier979.GetInt64Size(identifier422);
                }
                if (identifier423 != null && identifier423.Count > 0) {
                    foreach (var tmp in identifier423) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(5);
                        size += identifier979.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Base caller for the play-codes request. Subclasses decide the result type through
        /// Convert, which runs for both blocking and asynchronous results.
        /// </summary>
        public abstract class identifier424<T> {
            public identifier76 Channel;
            bool inUse;
            Callback<T> onSuccess;
            #region In/out
            public List<string> PlayCodes;
            /// <summary>
            /// Converts the output message to the output type of this method
            /// </summary>
            public abstract T Convert(identifier414 output);
            #endregion
            #region Blocking call
            public T Call()
            {
                // The response is converted before it is returned, so Convert sees the raw message
                // even when the server sends no requests. Lists in that message may then be null
                // rather than empty.
                return Convert(Channel.Call<identifier412, identifier414, PlayerIOError>(244, new identifier412 {
                        identifier413 = PlayCodes
                    }));
            }
            #endregion
            #region Async call
            /// <summary>
            /// Same single-use rule as the other callers: a second CallAsync on one instance
            /// throws.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) 
                    throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier412, identifier414, PlayerIOError>(244, new identifier412 {
                        identifier413 = PlayCodes
                    }, success, onError);
            }
            void success(identifier414 output)
            {
                // Convert runs before the null check on onSuccess, so it executes even when no
                // callback was supplied.
                T result = Convert(output);
                if (onSuccess != null)
                    onSuccess(result);
            }
            #endregion
        }
        #endregion
        #region Pull
        /// <summary>
        /// Request naming the request ids to pull. Null ids are dropped.
        /// </summary>
        public class identifier425 : identifier954
        {
            List<string/*string*/> requestIds;
            #region Public
            public List<string/*string*/> identifier426 { get { return requestIds; } set { requestIds = value;} }
            #endregion

            #region Serialize
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier426 != null && identifier426.Count > 0) {
                    foreach (var tmp in identifier426) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(1, identifier958.LengthDelimited);
                        writer.WriteString(tmp);
                    }
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == identifier958.LengthDelimited) {
                                if (identifier426 == null)
                                    identifier426 = new List<string/*string*/>();
                                identifier426.Add(reader.ReadString());
                            } else
                                throw new identifier973.identifier974(fieldNum, "RequestIds");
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
                if (identifier426 != null && identifier426.Count > 0) {
                    foreach (var tmp in identifier426) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(1);
                        size += identifier979.GetStringSize(tmp);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Pull response. Its field numbers 1 and 2 match the play-codes response, but it has no
        /// field 3.
        /// </summary>
        public class identifier427 : identifier954
        {
            List<identifier418> requests;
            bool moreRequestsWaiting;
            #region Public
            public List<identifier418> identifier428 { get { return requests; } set { requests = value;} }
            public bool identifier429 { get { return moreRequestsWaiting; } set { moreRequestsWaiting = value;} }
            #endregion

            #region Serialize
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier428 != null && identifier428.Count > 0) {
                    foreach (var tmp in identifier428) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(1, identifier958.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
                // Only true is written, as in the play-codes response.
                if (identifier429 != default(bool)) {
                    writer.WriteTag(2, identifier958.Varint);
                    writer.WriteBool(identifier429);
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == identifier958.LengthDelimited) {
                                if (identifier428 == null)
                                    identifier428 = new List<identifier418>();
                                identifier428.Add(reader.ReadMessage<identifier418>(new identifier418()));
                            } else
                                throw new identifier973.identifier974(fieldNum, "Requests");
                            break;
                        case 2:
                            if (type == identifier958.Varint)
                                identifier429 = reader.ReadBool();
                            else
                                throw new identifier973.identifier974(fieldNum, "MoreRequestsWaiting");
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
                if (identifier428 != null && identifier428.Count > 0) {
                    foreach (var tmp in identifier428) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(1);
                        size += identifier979.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                if (identifier429 != default(bool)) {
                    size += identifier979.GetTagSize(2);
                    size += identifier979.GetBoolSize(identifier429);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Base caller for pulling requests by id, with the same Convert and single-use rules as
        /// the play-codes caller.
        /// </summary>
        public abstract class identifier430<T> {
            public identifier76 Channel;
            bool inUse;
            Callback<T> onSuccess;
            #region In/out
            public List<string> RequestIds;
            /// <summary>
            /// Converts the output message to the output type of this method
            /// </summary>
            public abstract T Convert(identifier427 output);
            #endregion
            #region Blocking call
            public T Call()
            {
                // Uses a different call number from the play-codes caller. Keep the blocking and
                // asynchronous versions on the same number.
                return Convert(Channel.Call<identifier425, identifier427, PlayerIOError>(247, new identifier425 {
                        identifier426 = RequestIds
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
                Channel.Call<identifier425, identifier427, PlayerIOError>(247, new identifier425 {
                        identifier426 = RequestIds
                    }, success, onError);
            }
            /// <summary>
            /// Runs on the asynchronous path only. The conversion happens here rather than in
            /// CallAsync because the output exists only once the call completes.
            /// </summary>
            void success(identifier427 output)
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
        /// Request carrying the last known version string. A null version sends an empty message.
        /// </summary>
        public class identifier431 : identifier954
        {
            string lastVersion;
            #region Public

            public string identifier432 { get { return lastVersion; } set { lastVersion = value;} }
            #endregion

            #region Serialize
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier432 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier432);
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == identifier958.LengthDelimited)
                                identifier432 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(fieldNum, "LastVersion");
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
                if (identifier432 != null) {
                    size += identifier979.GetTagSize(1);
                    size += identifier979.GetStringSize(identifier432);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        /// <summary>
        /// Achievement response: a version string plus a repeated list of achievement entries.
        /// </summary>
        public class identifier433 : identifier954
        {
            string version;
            List<identifier436> achievements;
            #region Public

            public string identifier434 { get { return version; } set { version = value;} }
            public List<identifier436> identifier435 { get { return achievements; } set { achievements = value;} }
            #endregion

            #region Serialize
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier434 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier434);
                }
                // Null achievement entries are skipped, the same as in CalculateSize.
                if (identifier435 != null && identifier435.Count > 0) {
                    foreach (var tmp in identifier435) {
                        if (tmp == null)
                            continue;
                        writer.WriteTag(2, identifier958.LengthDelimited);
                        writer.WriteMessage(tmp, sizeCacheId);
                    }
                }
            }
            #endregion
            #region Deserialize
            public void Deserialize(identifier978 reader)
            {
                int fieldNum;
                identifier958 type;
                while (reader.ReadHeader(out fieldNum, out type)) {
                    switch (fieldNum) {
                        case 1:
                            if (type == identifier958.LengthDelimited)
                                identifier434 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(fieldNum, "Version");
                            break;
                        case 2:
                            if (type == identifier958.LengthDelimited) {
                                if (identifier435 == null)
                                    identifier435 = new List<identifier436>();
                                identifier435.Add(reader.ReadMessage<identifier436>(new identifier436()));
                            } else
                                throw new identifier973.identifier974(fieldNum, "Achievements");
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
            /// The size is cached per sizeCacheId, as in the other messages. Nested entries are
            /// sized under the same id.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId)
                    return cachedSize;
                int size = 0;
                if (identifier434 != null) {
                    size += identifier979.GetTagSize(1);
                    size += identifier979.GetStringSize(identifier434);
                }
                if (identifier435 != null && identifier435.Count > 0) {
                    foreach (var tmp in identifier435) {
                        if (tmp == null)
                            continue;
                        size += identifier979.GetTagSize(2);
                        size += identifier979.GetMessageSize(tmp, sizeCacheId);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
            #endregion
        }
        public partial class Achievement : identifier954
        {
            /// <summary>
            /// These fields back the public properties below. The properties are exposed through
            /// the field names that Deserialize and CalculateSize use.
            /// </summary>
            object cachedSizeId;
            int cachedSize;
            string field1;
            string field2;
            string field3;
            string field4;
            uint field5;
            uint field6;
            long field7;
            #region Public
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
            /// Fields 5 to 7 are omitted when zero, so zero and absent are read back the same way.
            /// Strings are omitted only when null, so an empty string is still written.
            /// </summary>
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (Identifier != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(Identifier);
                }
                if (Title != null) {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(Title);
                }
                if (Description != null) {
                    writer.WriteTag(3, identifier958.LengthDelimited);
                    writer.WriteString(Description);
                }
                if (ImageUrl != null) {
                    writer.WriteTag(4, identifier958.LengthDelimited);
                    writer.WriteString(ImageUrl);
                }
                // The unsigned values are written as varints under tags 5 and 6, and the long is
                // written under tag 7.
                if (ProgressGoal != default(uint)) {
                    writer.WriteTag(5, identifier958.Varint);
                    writer.WriteUInt32(ProgressGoal);
                }
                if (Progress != default(uint)) {
                    writer.WriteTag(6, identifier958.Varint);
                    writer.WriteUInt32(Progress);
                }
                if (LastUpdated != default(long)) {
                    writer.WriteTag(7, identifier958.Varint);
                    writer.WriteInt64(LastUpdated);
                }
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
