/*
 * Encodes, decodes and sizes the messages for joining a room, creating and joining a room, and
 * listing available rooms, and wraps each exchange in a caller that sends it over a Channel. Every
 * message class writes its set fields as tagged protobuf-style fields in Serialize, rebuilds
 * itself from a header loop in Deserialize, and reports its encoded length through CalculateSize,
 * which caches the result per sizeCacheId object. Nested Endpoint, KeyValuePair and AvailableRoom
 * entries are written and sized with the parent's sizeCacheId. The callers copy their public
 * fields into a request, turn Dictionary inputs into KeyValuePair lists through Converter.Convert,
 * send it under a fixed call number and pass the typed response to an abstract Convert.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class Channel
    {
        public partial class MultiplayerJoinRoomSuccess : IMessageLite
        {
            // Type:MESSAGE Field:endpoints
            public List<Endpoint> Endpoints
            {
                // The getter and setter go straight to the endpoints field, so a list taken from
                // here and changed later changes what Serialize writes and what CalculateSize
                // computes under a new id.
                get { return endpoints; }
                set { endpoints = value; }
            }

            #region Serializer Methods
            
            //Serialize message
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // Only null suppresses the field; any non-null JoinKey, including an empty one, is
                // written as tag 1 with the length-delimited wire type.
                if (JoinKey != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(JoinKey);
                }

                // Each non-null endpoint becomes its own tag 2 entry in list order. Null items are
                // skipped, so they do not survive a round trip, and a list holding only nulls
                // writes nothing.
                if (Endpoints != null && Endpoints.Count > 0)
                {
                    foreach (Endpoint arrayItem in Endpoints)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(2, WireFormat.LengthDelimited);
                            // The same sizeCacheId goes down to the nested Endpoint, matching the
                            // id that CalculateSize passes to GetMessageSize for the same item.
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
             }
            
            //Deserialize message
            public void Deserialize(CodedInputStream reader)
            {
                int tagNo;
                WireFormat wireType;
                // ReadHeader yields one field header per pass, and the loop ends when it returns
                // false. Fields may arrive in any order, and a second tag 1 overwrites JoinKey
                // with the later value.
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            // A tag 1 with any wire type other than length-delimited is rejected
                            // with InvalidArgument naming the tag and field, rather than being
                            // skipped.
                            if (wireType == WireFormat.LengthDelimited)
                                JoinKey = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(1, "JoinKey");
                            break;
                        case 2:
                            if (wireType == WireFormat.LengthDelimited)
                            {
                                if (Endpoints == null) {
                                    Endpoints = new List<Endpoint>();
                                }
                                // This is a repeated field, so every tag 2 entry is appended. The
                                // list is created only when the first entry arrives. With no
                                // endpoints on the wire, Endpoints stays null rather than
                                // empty. Deserializing into an instance that already holds
                                // endpoints adds to them.
                                Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(2, "Endpoints");
                            break;
                        default:
                            // Unknown tag numbers go to reader.Skip with their wire type so their
                            // payload is consumed and the next header lines up. A sender can
                            // therefore add fields this class does not know without breaking the
                            // read.
                            reader.Skip(tagNo, wireType);
                            break;
                    }
                }
            }
            
            //Calculate size of message
            public int CalculateSize(object sizeCacheId)
            {
                // The comparison is reference equality on object, so the size is recomputed only
                // when a different id object is passed. Fields changed after sizing are not
                // reflected until a new id is used.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (JoinKey != null) {
                    // In standard protobuf encoding, a JoinKey of "abc" adds a 1-byte tag, a
                    // 1-byte length prefix and 3 bytes of text, 5 bytes in all.
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(JoinKey);
                }

                if (Endpoints != null && Endpoints.Count > 0)
                {
                    foreach (Endpoint arrayItem in Endpoints)
                    {
                        if(arrayItem != null)
                        {
                            // Each non-null endpoint adds its own tag plus its message size,
                            // skipping nulls exactly as Serialize does so the computed total
                            // matches the written bytes.
                            size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }

                // Both cache fields are stored only after the full sum is computed, so an
                // exception from a nested size leaves the earlier cache untouched.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
    
        /// <summary>
        /// Endpoint entry holding an address string and a port number. It is nested under tag 2 of
        /// MultiplayerJoinRoomSuccess and tag 3 of MultiplayerCreateJoinRoomSuccess.
        /// </summary>
        public class Endpoint : IMessageLite
        {
            // Type:STRING Field:address
            string address;
            /// <summary>
            /// A null Address leaves tag 1 off the wire, and after Deserialize it stays null unless
            /// tag 1 arrived.
            /// </summary>
            public string Address
            {
                get { return address; }
                set { address = value; }
            }
    
            // Type:INT32 Field:port
            int port;
            /// <summary>
            /// Port 0 counts as unset: Serialize and CalculateSize skip it, and a reader that sees
            /// no tag 2 keeps the default 0, so 0 round-trips without using any bytes.
            /// </summary>
            public int Port
            {
                get { return port; }
                set { port = value; }
            }
    
    
            #region Serializer Methods
            
            //Serialize message
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Address != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Address);
                }
                
                if (Port != 0)
                {
                    // Port travels as a varint, which is why Deserialize accepts tag 2 only with
                    // WireFormat.Varint. The wire type here, the reader's check and GetInt32Size
                    // must change together.
                    writer.WriteTag(2, WireFormat.Varint);
                    writer.WriteInt32(Port);
                }
    
             }
            
            //Deserialize message
            public void Deserialize(CodedInputStream reader)
            {
                int tagNo;
                WireFormat wireType;
                // Reads until ReadHeader returns false. A repeated tag overwrites the earlier
                // value, and unknown tags are skipped.
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == WireFormat.LengthDelimited)
                                Address = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(1, "Address");
                            break;
                        case 2:
                            if (wireType == WireFormat.Varint)
                                Port = reader.ReadInt32();
                            else
                                throw new ProtocolBufferException.InvalidArgument(2, "Port");
                            break;
                        default:
                            reader.Skip(tagNo, wireType);
                            break;
                    }
                }
            }
            
            //Calculate size of message
            object cachedSizeId;
            /// <summary>
            /// cachedSize is only meaningful together with cachedSizeId; CalculateSize replaces
            /// both at once after computing a fresh sum.
            /// </summary>
            int cachedSize;
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (Address != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Address);
                }
    
                if (Port != 0) {
                    // In standard protobuf encoding, Address "abc" with Port 80 gives 1 + 1 + 3
                    // for tag 1 and 1 + 1 for tag 2, 7 bytes; Port 300 needs a 2-byte varint and
                    // gives 8.
                    size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetInt32Size(Port);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }

        /// <summary>
        /// Base for a join-room call. Set RoomId, JoinData and IsDevRoom, then use Call or
        /// CallAsync. A subclass turns the MultiplayerJoinRoomSuccess response into T through Convert.
        /// </summary>
        public abstract class MultiplayerJoinRoomCaller<T>
        {
            /// <summary>
            /// Must be set before Call or CallAsync, since both send through it directly.
            /// </summary>
            public Channel Channel;

            /// <summary>
            /// Set by the first CallAsync and checked on each later one. Call neither reads nor
            /// sets it.
            /// </summary>
            private bool inUse;
            /// <summary>
            /// Keeps the success callback across the asynchronous round trip so the private success
            /// handler can reach it.
            /// </summary>
            private Callback<T> onSuccess;
            
            /// <summary>
            /// These inputs are read when Call or CallAsync runs and copied into a new
            /// MultiplayerJoinRoomArguments, so setting them between calls affects only later
            /// requests.
            /// </summary>
            public string RoomId;
            public Dictionary<string, string> JoinData;
            public bool IsDevRoom;
    
            /// <summary>
            /// Turns the raw response into the caller's result. Call returns it directly, and on
            /// the asynchronous path the success handler runs it before the user callback.
            /// </summary>
            public abstract T Convert(MultiplayerJoinRoomSuccess output);

            /// <summary>
            /// Builds a fresh request on each run, so the same instance can make repeated blocking
            /// calls without tripping the inUse guard.
            /// </summary>
            public T Call()
            {
                MultiplayerJoinRoomArguments request = new MultiplayerJoinRoomArguments();
                request.RoomId = RoomId;
                // JoinData is converted to the list form that MultiplayerJoinRoomArguments carries. Call and
                // CallAsync build the request the same way, so a change to one must be made to the
                // other.
                request.JoinData = Converter.Convert(JoinData);
                request.IsDevRoom = IsDevRoom;
    
                // Blocking call with number 24, which pairs an MultiplayerJoinRoomArguments request with an
                // MultiplayerJoinRoomSuccess response. CallAsync uses the same number and must stay in step
                // with this one.
                MultiplayerJoinRoomSuccess output = Channel.Call<MultiplayerJoinRoomArguments, MultiplayerJoinRoomSuccess, PlayerIOError>(24, request);
                // Convert receives the response exactly as Channel.Call returned it; no checks run
                // between them.
                return Convert(output);
            }
    
            /// <summary>
            /// Allows one CallAsync per instance. The guard throws before any state changes, so a
            /// rejected second call leaves the first call's stored callback in place.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) {
                    throw new Exception("Caller already in use");
                }

                // inUse is set before the request is built, so an exception while converting
                // JoinData still leaves the instance marked as in use.
                inUse = true;
                this.onSuccess = onSuccess;

                MultiplayerJoinRoomArguments request = new MultiplayerJoinRoomArguments();
                request.RoomId = RoomId;
                request.JoinData = Converter.Convert(JoinData);
                request.IsDevRoom = IsDevRoom;
                // success is passed as the completion handler, while onError goes straight to
                // Channel.Call, so errors reach the user without passing through Convert.
                Channel.Call<MultiplayerJoinRoomArguments, MultiplayerJoinRoomSuccess, PlayerIOError>(24, request, success, onError);
            }
            
            /// <summary>
            /// Convert runs even when onSuccess is null; its result is then dropped.
            /// </summary>
            private void success(MultiplayerJoinRoomSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
    
        /// <summary>
        /// Request for call 27 with six fields on tags 1 to 6. Strings are written when non-null,
        /// lists when non-null and non-empty, booleans only when true.
        /// </summary>
        public class MultiplayerCreateJoinRoomArguments : IMessageLite
        {
            // Type:STRING Field:roomId
            string roomId;
            public string RoomId
            {
                get { return roomId; }
                set { roomId = value; }
            }
    
            // Type:STRING Field:roomType
            string roomType;
            public string RoomType
            {
                get { return roomType; }
                set { roomType = value; }
            }
    
            // Type:BOOL Field:visible
            bool visible;
            public bool Visible
            {
                get { return visible; }
                set { visible = value; }
            }
    
            // Type:MESSAGE Field:roomData
            List<KeyValuePair> roomData;
            /// <summary>
            /// Deserialize appends to whatever list is already here and creates one only on the
            /// first tag 4 entry.
            /// </summary>
            public List<KeyValuePair> RoomData
            {
                get { return roomData; }
                set { roomData = value; }
            }
    
            // Type:MESSAGE Field:joinData
            List<KeyValuePair> joinData;
            public List<KeyValuePair> JoinData
            {
                get { return joinData; }
                set { joinData = value; }
            }
    
            // Type:BOOL Field:isDevRoom
            bool isDevRoom;
            public bool IsDevRoom
            {
                get { return isDevRoom; }
                set { isDevRoom = value; }
            }
    
            #region Serializer Methods
            
            //Serialize message
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (RoomId != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(RoomId);
                }
    
                if (RoomType != null)
                {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(RoomType);
                }
               
                // WriteBool is reached only when Visible is true, so the value written is always
                // true, and a reader that sees no tag 3 keeps false.
                if (Visible)
                {
                    writer.WriteTag(3, WireFormat.Varint);
                    writer.WriteBool(Visible);
                }

                // RoomData and JoinData share the element type KeyValuePair and are kept apart
                // only by their tags, 4 and 5. Swapping the tag numbers would swap the two lists
                // on the reader's side.
                if (RoomData != null && RoomData.Count > 0)
                {
                    // List order is kept on the wire, and null entries are dropped, so a round
                    // trip can shorten the list.
                    foreach (KeyValuePair arrayItem in RoomData)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(4, WireFormat.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }

                if (JoinData != null && JoinData.Count > 0)
                {
                    foreach (KeyValuePair arrayItem in JoinData)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(5, WireFormat.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
    
                // IsDevRoom is written last under tag 6. Tag order here affects only byte order,
                // because Deserialize accepts the tags in any order.
                if (IsDevRoom)
                {
                    writer.WriteTag(6, WireFormat.Varint);
                    writer.WriteBool(IsDevRoom);
                }
            }
            
            //Deserialize message
            public void Deserialize(CodedInputStream reader)
            {
                int tagNo;
                WireFormat wireType;
                // Each pass handles one field header until ReadHeader returns false; scalar tags
                // seen twice keep the later value, while list tags keep appending.
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == WireFormat.LengthDelimited)
                                RoomId = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(1, "RoomId");
                            break;
                        case 2:
                            if (wireType == WireFormat.LengthDelimited)
                                RoomType = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(2, "RoomType");
                            break;
                        case 3:
                            if (wireType == WireFormat.Varint)
                                Visible = reader.ReadBool();
                            else
                                throw new ProtocolBufferException.InvalidArgument(3, "Visible");
                            break;
                        case 4:
                            if (wireType == WireFormat.LengthDelimited)
                            {
                                // RoomData and JoinData stay null when their tags are absent, so
                                // code reading a decoded request must allow for null rather than
                                // an empty list.
                                if (RoomData == null) {
                                    RoomData = new List<KeyValuePair>();
                                }
                                RoomData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(4, "RoomData");
                            break;
                        case 5:
                            if (wireType == WireFormat.LengthDelimited)
                            {
                                if (JoinData == null) {
                                    JoinData = new List<KeyValuePair>();
                                }
                                JoinData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(5, "JoinData");
                            break;
                        case 6:
                            if (wireType == WireFormat.Varint)
                                IsDevRoom = reader.ReadBool();
                            else
                                throw new ProtocolBufferException.InvalidArgument(6, "IsDevRoom");
                            break;
                        default:
                            reader.Skip(tagNo, wireType);
                            break;
                    }
                }
            }
            
            //Calculate size of message
            object cachedSizeId;
            int cachedSize;
            /// <summary>
            /// Mirrors Serialize field for field. Each condition here must match the one there, or
            /// the computed size would disagree with the bytes Serialize writes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (RoomId != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(RoomId);
                }
    
                if (RoomType != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(RoomType);
                }
    
                if (Visible) {
                    // In standard protobuf encoding, Visible set to true adds a 1-byte tag and a
                    // 1-byte varint, 2 bytes in all.
                    size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetBoolSize(Visible);
                }
    
                if (RoomData != null && RoomData.Count > 0)
                {
                    foreach (KeyValuePair arrayItem in RoomData)
                    {
                        if(arrayItem != null)
                        {
                            size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }

                if (JoinData != null && JoinData.Count > 0)
                {
                    foreach (KeyValuePair arrayItem in JoinData)
                    {
                        if(arrayItem != null)
                        {
                            // Each JoinData entry adds tag 5 plus its message size, one per
                            // non-null item, matching the null skip in Serialize.
                            size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }
    
                if (IsDevRoom) {
                    size += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetBoolSize(IsDevRoom);
                }

                // The sum is cached under this id so later calls with the same id object return it
                // without walking the lists again.
                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
    
        /// <summary>
        /// Create-room response carrying the room id, join key and endpoints in tags 1 to 3. The
        /// endpoints use the same Endpoint entries as MultiplayerJoinRoomSuccess.
        /// </summary>
        public class MultiplayerCreateJoinRoomSuccess : IMessageLite
        {
            // Type:STRING Field:roomId
            string roomId;
            /// <summary>
            /// RoomId is null after Deserialize if tag 1 never arrived, and a null value is not
            /// written.
            /// </summary>
            public string RoomId
            {
                get { return roomId; }
                set { roomId = value; }
            }
    
            // Type:STRING Field:joinKey
            string joinKey;
            public string JoinKey
            {
                get { return joinKey; }
                set { joinKey = value; }
            }
    
            // Type:MESSAGE Field:endpoints
            List<Endpoint> endpoints;
            /// <summary>
            /// Like the join response, this list is exposed directly, so changes made through it
            /// show up in later serialization.
            /// </summary>
            public List<Endpoint> Endpoints
            {
                get { return endpoints; }
                set { endpoints = value; }
            }

            #region Serializer Methods
            
            //Serialize message
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (RoomId != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(RoomId);
                }
    
                if (JoinKey != null)
                {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(JoinKey);
                }

                // Only non-null endpoints are written, each as its own tag 3 entry in list order.
                if (Endpoints != null && Endpoints.Count > 0)
                {
                    foreach (Endpoint arrayItem in Endpoints)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(3, WireFormat.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
            }
            
            //Deserialize message
            public void Deserialize(CodedInputStream reader)
            {
                int tagNo;
                WireFormat wireType;
                // Reads headers until ReadHeader returns false; unknown tags are skipped so extra
                // fields from the sender do not stop the read.
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == WireFormat.LengthDelimited)
                                RoomId = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(1, "RoomId");
                            break;
                        case 2:
                            if (wireType == WireFormat.LengthDelimited)
                                JoinKey = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(2, "JoinKey");
                            break;
                        case 3:
                            if (wireType == WireFormat.LengthDelimited)
                            {
                                // A fresh Endpoint is created for each entry and filled by
                                // ReadMessage, so decoded entries never share an instance.
                                if (Endpoints == null) {
                                    Endpoints = new List<Endpoint>();
                                }
                                Endpoints.Add(reader.ReadMessage<Endpoint>(new Endpoint()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(3, "Endpoints");
                            break;
                        default:
                            reader.Skip(tagNo, wireType);
                            break;
                    }
                }
            }
            
            //Calculate size of message
            object cachedSizeId;
            int cachedSize;
            /// <summary>
            /// Sums the same three fields with the same presence rules as Serialize and caches the
            /// result under sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (RoomId != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(RoomId);
                }
    
                if (JoinKey != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(JoinKey);
                }

                if (Endpoints != null && Endpoints.Count > 0)
                {
                    foreach (Endpoint arrayItem in Endpoints)
                    {
                        if(arrayItem != null)
                        {
                            size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetMessageSize(arrayItem, sizeCacheId);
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
        /// Base for a create-room call. Set the fields, then use Call or CallAsync. Convert maps
        /// MultiplayerCreateJoinRoomSuccess to T. The same rule applies as for the join caller: one CallAsync per
        /// instance.
        /// </summary>
        public abstract class MultiplayerCreateJoinRoomCaller<T>
        {
            /// <summary>
            /// Must be set before Call or CallAsync, since both send through it directly.
            /// </summary>
            public Channel Channel;

            /// <summary>
            /// Set by the first CallAsync and checked on each later one; Call ignores it.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            
            /// <summary>
            /// Inputs read when Call or CallAsync runs. Visible and IsDevRoom default to false and
            /// the dictionaries to null, which are passed to Converter.Convert unchanged.
            /// </summary>
            public string RoomId;
            public string RoomType;
            public bool Visible;
            public Dictionary<string, string> RoomData;
            public Dictionary<string, string> JoinData;
            public bool IsDevRoom;
    
            /// <summary>
            /// Maps the response to the caller's result; used by Call directly and by the success
            /// handler on the asynchronous path.
            /// </summary>
            public abstract T Convert(MultiplayerCreateJoinRoomSuccess output);

            /// <summary>
            /// Builds a new request on every run, so repeated blocking calls on one instance are
            /// allowed.
            /// </summary>
            public T Call()
            {
                MultiplayerCreateJoinRoomArguments request = new MultiplayerCreateJoinRoomArguments();
                request.RoomId = RoomId;
                request.RoomType = RoomType;
                request.Visible = Visible;
                // Both dictionaries go through the same Converter.Convert, and the two resulting
                // lists end up on tags 4 and 5 of the request, kept apart only by those tags.
                request.RoomData = Converter.Convert(RoomData);
                request.JoinData = Converter.Convert(JoinData);
                request.IsDevRoom = IsDevRoom;
    
                // Call number 27 pairs an MultiplayerCreateJoinRoomArguments request with an MultiplayerCreateJoinRoomSuccess response.
                // CallAsync below must use the same number and types.
                MultiplayerCreateJoinRoomSuccess output = Channel.Call<MultiplayerCreateJoinRoomArguments, MultiplayerCreateJoinRoomSuccess, PlayerIOError>(27, request);
                return Convert(output);
            }
    
            /// <summary>
            /// Allows one CallAsync per instance. The guard throws before anything is stored, so
            /// the first call's callback survives a rejected second call.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) {
                    throw new Exception("Caller already in use");
                }

                // inUse is set before the request is built, so a failure while converting RoomData
                // or JoinData still leaves the instance marked as in use.
                inUse = true;
                this.onSuccess = onSuccess;

                MultiplayerCreateJoinRoomArguments request = new MultiplayerCreateJoinRoomArguments();
                request.RoomId = RoomId;
                request.RoomType = RoomType;
                request.Visible = Visible;
                request.RoomData = Converter.Convert(RoomData);
                request.JoinData = Converter.Convert(JoinData);
                request.IsDevRoom = IsDevRoom;
                // Uses call number 27 and the same request and response types as Call, with
                // success wrapping Convert and onError passed through directly.
                Channel.Call<MultiplayerCreateJoinRoomArguments, MultiplayerCreateJoinRoomSuccess, PlayerIOError>(27, request, success, onError);
            }
            
            /// <summary>
            /// Convert runs before the null check, so it executes even without a success callback;
            /// the result is then dropped.
            /// </summary>
            private void success(MultiplayerCreateJoinRoomSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
    
        /// <summary>
        /// Request message sent by the list-rooms caller under call number 30. Zero integers,
        /// false, null strings and null or empty lists are left off the wire.
        /// </summary>
        public class AvailableRoomsInput : IMessageLite
        {
            // Type:STRING Field:roomType
            string roomType;
            public string RoomType
            {
                get { return roomType; }
                set { roomType = value; }
            }
    
            // Type:MESSAGE Field:searchCriteria
            List<KeyValuePair> searchCriteria;
            /// <summary>
            /// Repeated tag 2 entries; Deserialize appends each one and leaves the list null if
            /// none arrive.
            /// </summary>
            public List<KeyValuePair> SearchCriteria
            {
                get { return searchCriteria; }
                set { searchCriteria = value; }
            }
    
            // Type:INT32 Field:resultLimit
            int resultLimit;
            public int ResultLimit
            {
                get { return resultLimit; }
                set { resultLimit = value; }
            }
    
            // Type:INT32 Field:resultOffset
            int resultOffset;
            public int ResultOffset
            {
                get { return resultOffset; }
                set { resultOffset = value; }
            }
    
            // Type:BOOL Field:onlyDevRooms
            bool onlyDevRooms;
            public bool OnlyDevRooms
            {
                get { return onlyDevRooms; }
                set { onlyDevRooms = value; }
            }
    
            #region Serializer Methods
            
            //Serialize message
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (RoomType != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(RoomType);
                }

                if (SearchCriteria != null && SearchCriteria.Count > 0)
                {
                    foreach (KeyValuePair arrayItem in SearchCriteria)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(2, WireFormat.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
    
                // Negative values are not filtered out; any nonzero int, including a negative one,
                // is written as a varint under tag 3.
                if (ResultLimit != 0)
                {
                    writer.WriteTag(3, WireFormat.Varint);
                    writer.WriteInt32(ResultLimit);
                }
                
                if (ResultOffset != 0)
                {
                    writer.WriteTag(4, WireFormat.Varint);
                    writer.WriteInt32(ResultOffset);
                }
               
                // Written only when true, so the reader's default of false stands for both false
                // and absent.
                if (OnlyDevRooms)
                {
                    writer.WriteTag(5, WireFormat.Varint);
                    writer.WriteBool(OnlyDevRooms);
                }
            }
            
            //Deserialize message
            public void Deserialize(CodedInputStream reader)
            {
                int tagNo;
                WireFormat wireType;
                // Reads headers until ReadHeader returns false; later duplicates of scalar tags
                // overwrite earlier ones, and unknown tags are skipped.
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == WireFormat.LengthDelimited)
                                RoomType = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(1, "RoomType");
                            break;
                        case 2:
                            if (wireType == WireFormat.LengthDelimited)
                            {
                                if (SearchCriteria == null) {
                                    SearchCriteria = new List<KeyValuePair>();
                                }
                                SearchCriteria.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(2, "SearchCriteria");
                            break;
                        case 3:
                            if (wireType == WireFormat.Varint)
                                ResultLimit = reader.ReadInt32();
                            else
                                throw new ProtocolBufferException.InvalidArgument(3, "ResultLimit");
                            break;
                        case 4:
                            if (wireType == WireFormat.Varint)
                                ResultOffset = reader.ReadInt32();
                            else
                                throw new ProtocolBufferException.InvalidArgument(4, "ResultOffset");
                            break;
                        case 5:
                            if (wireType == WireFormat.Varint)
                                OnlyDevRooms = reader.ReadBool();
                            else
                                throw new ProtocolBufferException.InvalidArgument(5, "OnlyDevRooms");
                            break;
                        default:
                            reader.Skip(tagNo, wireType);
                            break;
                    }
                }
            }
            
            //Calculate size of message
            object cachedSizeId;
            int cachedSize;
            /// <summary>
            /// Follows the same presence rules as Serialize, so a request with every field at its
            /// default sizes to 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (RoomType != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(RoomType);
                }
    
                if (SearchCriteria != null && SearchCriteria.Count > 0)
                {
                    foreach (KeyValuePair arrayItem in SearchCriteria)
                    {
                        if(arrayItem != null)
                        {
                            size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }

                if (ResultLimit != 0) {
                    // Uses GetInt32Size on the same value Serialize writes, so the size follows
                    // the varint length of ResultLimit.
                    size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetInt32Size(ResultLimit);
                }
    
                if (ResultOffset != 0) {
                    size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetInt32Size(ResultOffset);
                }
    
                if (OnlyDevRooms) {
                    size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetBoolSize(OnlyDevRooms);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
    
        /// <summary>
        /// List-rooms response that holds only repeated room entries under tag 1. A null or empty
        /// list writes zero bytes, and reading zero bytes leaves Rooms null.
        /// </summary>
        public class AvailableRoomsOutput : IMessageLite
        {
            // Type:MESSAGE Field:rooms
            List<AvailableRoom> rooms;
            /// <summary>
            /// The list is exposed directly, and Deserialize appends to it, so reading into an
            /// instance that already has rooms adds to them.
            /// </summary>
            public List<AvailableRoom> Rooms
            {
                get { return rooms; }
                set { rooms = value; }
            }

            #region Serializer Methods
            
            //Serialize message
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // Each non-null room becomes its own tag 1 entry in list order.
                if (Rooms != null && Rooms.Count > 0)
                {
                    foreach (AvailableRoom arrayItem in Rooms)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(1, WireFormat.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
            }
            
            //Deserialize message
            public void Deserialize(CodedInputStream reader)
            {
                int tagNo;
                WireFormat wireType;
                // Tag 1 is the only known field; any other tag is skipped.
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == WireFormat.LengthDelimited)
                            {
                                // A new AvailableRoom is built for each tag 1 entry and filled by
                                // ReadMessage, and entries are kept in the order they arrive.
                                if (Rooms == null) {
                                    Rooms = new List<AvailableRoom>();
                                }
                                Rooms.Add(reader.ReadMessage<AvailableRoom>(new AvailableRoom()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(1, "Rooms");
                            break;
                        default:
                            reader.Skip(tagNo, wireType);
                            break;
                    }
                }
            }
            
            //Calculate size of message
            object cachedSizeId;
            int cachedSize;
            /// <summary>
            /// Sums tag 1 plus the nested size for each non-null room under the shared sizeCacheId
            /// and caches the total.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;

                if (Rooms != null && Rooms.Count > 0)
                {
                    foreach (AvailableRoom arrayItem in Rooms)
                    {
                        if(arrayItem != null)
                        {
                            size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(arrayItem, sizeCacheId);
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
        /// Entry type of AvailableRoomsOutput.Rooms. Null strings, an OnlineUsers of 0 and a null
        /// or empty RoomData are not written.
        /// </summary>
        public class AvailableRoom : IMessageLite
        {
            // Type:STRING Field:id
            string id;
            public string Id
            {
                get { return id; }
                set { id = value; }
            }
    
            // Type:STRING Field:roomType
            string roomType;
            public string RoomType
            {
                get { return roomType; }
                set { roomType = value; }
            }
    
            // Type:INT32 Field:onlineUsers
            int onlineUsers;
            /// <summary>
            /// A count of 0 is not written, so a decoded room shows 0 both when the sender sent 0
            /// and when tag 3 was absent.
            /// </summary>
            public int OnlineUsers
            {
                get { return onlineUsers; }
                set { onlineUsers = value; }
            }
    
            // Type:MESSAGE Field:roomData
            List<KeyValuePair> roomData;
            public List<KeyValuePair> RoomData
            {
                get { return roomData; }
                set { roomData = value; }
            }

            #region Serializer Methods
            
            //Serialize message
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Id != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Id);
                }
    
                if (RoomType != null)
                {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(RoomType);
                }
    
                if (OnlineUsers != 0)
                {
                    writer.WriteTag(3, WireFormat.Varint);
                    writer.WriteInt32(OnlineUsers);
                }

                // Each non-null RoomData entry becomes its own tag 4 entry in list order.
                if (RoomData != null && RoomData.Count > 0)
                {
                    foreach (KeyValuePair arrayItem in RoomData)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(4, WireFormat.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
            }
            
            //Deserialize message
            public void Deserialize(CodedInputStream reader)
            {
                int tagNo;
                WireFormat wireType;
                // Reads headers until ReadHeader returns false; a wrong wire type on a known tag
                // throws InvalidArgument, while unknown tags are skipped.
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == WireFormat.LengthDelimited)
                                Id = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(1, "Id");
                            break;
                        case 2:
                            if (wireType == WireFormat.LengthDelimited)
                                RoomType = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(2, "RoomType");
                            break;
                        case 3:
                            if (wireType == WireFormat.Varint)
                                OnlineUsers = reader.ReadInt32();
                            else
                                throw new ProtocolBufferException.InvalidArgument(3, "OnlineUsers");
                            break;
                        case 4:
                            if (wireType == WireFormat.LengthDelimited)
                            {
                                // RoomData is created only on the first tag 4 entry, so a room
                                // with no data keeps a null list.
                                if (RoomData == null) {
                                    RoomData = new List<KeyValuePair>();
                                }
                                RoomData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(4, "RoomData");
                            break;
                        default:
                            reader.Skip(tagNo, wireType);
                            break;
                    }
                }
            }
            
            //Calculate size of message
            object cachedSizeId;
            int cachedSize;
            /// <summary>
            /// Mirrors Serialize so the size matches the written bytes, and caches it per
            /// sizeCacheId like the other messages here.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (Id != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Id);
                }
    
                if (RoomType != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(RoomType);
                }
    
                if (OnlineUsers != 0) {
                    // In standard protobuf encoding, OnlineUsers of 5 adds 1 + 1 = 2 bytes, while
                    // 200 needs a 2-byte varint and adds 3.
                    size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetInt32Size(OnlineUsers);
                }

                if (RoomData != null && RoomData.Count > 0)
                {
                    foreach (KeyValuePair arrayItem in RoomData)
                    {
                        if(arrayItem != null)
                        {
                            size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }

        public abstract partial class MultiplayerListRoomsCaller<T>
        {
            /// <summary>
            /// Base for a list-rooms call. Set RoomType, SearchCriteria, ResultLimit, ResultOffset
            /// and OnlyDevRooms, then use Call. Convert maps AvailableRoomsOutput to T.
            /// </summary>
            public Channel Channel;

            private bool inUse;
            private Callback<T> onSuccess;
            
            /// <summary>
            /// Inputs read when Call runs. SearchCriteria goes through Converter.Convert into a
            /// KeyValuePair list like the other callers' dictionaries.
            /// </summary>
            public string RoomType;
            public Dictionary<string, string> SearchCriteria;
            public int ResultLimit;
            public int ResultOffset;
            public bool OnlyDevRooms;
    
            /// <summary>
            /// Maps the decoded list-rooms response to the caller's result type.
            /// </summary>
            public abstract T Convert(AvailableRoomsOutput output);

            /// <summary>
            /// Builds a new AvailableRoomsInput from the current fields on each run and blocks on
            /// Channel.Call.
            /// </summary>
            public T Call()
            {
                AvailableRoomsInput request = new AvailableRoomsInput();
                request.RoomType = RoomType;
                // The dictionary is converted at call time, so changes made to it after Call
                // returns do not touch the request already sent.
                request.SearchCriteria = Converter.Convert(SearchCriteria);
                // The limit and offset are copied as given. If either is 0, AvailableRoomsInput leaves
                // that field off the wire.
                request.ResultLimit = ResultLimit;
                request.ResultOffset = ResultOffset;
                request.OnlyDevRooms = OnlyDevRooms;
    
                // Call number 30 pairs an AvailableRoomsInput request with an AvailableRoomsOutput response.
                AvailableRoomsOutput output = Channel.Call<AvailableRoomsInput, AvailableRoomsOutput, PlayerIOError>(30, request);
                // If the response carried no tag 1 entries, AvailableRoomsOutput.Deserialize
                // leaves Rooms null, so an implementation of Convert needs to allow for a null
                // list.
                return Convert(output);
            }
        }
    }
}
