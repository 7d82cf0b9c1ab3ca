using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class identifier76
    {
        public partial class identifier138 : identifier954
        {
            // Type:MESSAGE Field:endpoints
            public List<identifier141> identifier140
            {
                get { return endpoints; }
                set { endpoints = value; }
            }

            #region Serializer Methods
            
            //Serialize message
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                // Fields are written in ascending tag order. A null join key writes nothing, and a
                // reader then leaves that field at its default.
                if (identifier139 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier139);
                }

                if (identifier140 != null && identifier140.Count > 0)
                {
                    foreach (identifier141 arrayItem in identifier140)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(2, identifier958.LengthDelimited);
                            // Each non-null endpoint is written as its own tag 2 entry and null
                            // items are dropped. For example, a list of three with one null reads
                            // back as two.
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
             }
            
            //Deserialize message
            public void Deserialize(identifier978 reader)
            {
                int tagNo;
                identifier958 wireType;
                // Reading continues until ReadHeader reports no further header. If a string field
                // appears twice, the last value wins.
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            // A known tag with the wrong wire type throws an exception that names
                            // the tag number and field. It is not skipped like an unknown tag.
                            if (wireType == identifier958.LengthDelimited)
                                identifier139 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(1, "JoinKey");
                            break;
                        case 2:
                            if (wireType == identifier958.LengthDelimited)
                            {
                                if (identifier140 == null) {
                                    identifier140 = new List<identifier141>();
                                }
                                // This is a repeated field, so every tag 2 entry is appended. The
                                // list is created only when the first entry arrives. With no
                                // endpoints on the wire, identifier140 stays null rather than
                                // empty. Deserializing into an instance that already holds
                                // endpoints adds to them.
                                identifier140.Add(reader.ReadMessage<identifier141>(new identifier141()));
                            }
                            else
                                throw new identifier973.identifier974(2, "Endpoints");
                            break;
                        default:
                            // Unknown tags are skipped rather than rejected, so fields added on
                            // the sending side do not break this reader.
                            reader.Skip(tagNo, wireType);
                            break;
                    }
                }
            }
            
            //Calculate size of message
            public int CalculateSize(object sizeCacheId)
            {
                // The size cache is keyed by the identity of the sizeCacheId object, not by the
                // message's contents. If this message changes after its size was taken under a
                // token, the old size is still returned for that token. Use a new token object for
                // each serialization pass.
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (identifier139 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier139);
                }

                if (identifier140 != null && identifier140.Count > 0)
                {
                    foreach (identifier141 arrayItem in identifier140)
                    {
                        if(arrayItem != null)
                        {
                            // Each condition here must match Serialize exactly: a null string is
                            // skipped, an empty list is skipped and null items are skipped.
                            // Otherwise the size computed here disagrees with the bytes actually
                            // written. The same token is passed to each endpoint here and in
                            // Serialize.
                            size += identifier979.GetTagSize(2) + identifier979.GetMessageSize(arrayItem, sizeCacheId);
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
        /// Endpoint entry holding an address string and a port number. It is nested under tag 2 of
        /// identifier138 and tag 3 of identifier152.
        /// </summary>
        public class identifier141 : identifier954
        {
            // Type:STRING Field:address
            string address;
            public string identifier142
            {
                get { return address; }
                set { address = value; }
            }
    
            // Type:INT32 Field:port
            int port;
            public int identifier143
            {
                get { return port; }
                set { port = value; }
            }
    
    
            #region Serializer Methods
            
            //Serialize message
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier142 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier142);
                }
                
                // Port 0 is the default and is not written. A reader that sees no tag 2 leaves the
                // port at 0, so 0 round-trips.
                if (identifier143 != 0)
                {
                    writer.WriteTag(2, identifier958.Varint);
                    writer.WriteInt32(identifier143);
                }
    
             }
            
            //Deserialize message
            public void Deserialize(identifier978 reader)
            {
                int tagNo;
                identifier958 wireType;
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == identifier958.LengthDelimited)
                                identifier142 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(1, "Address");
                            break;
                        case 2:
                            if (wireType == identifier958.Varint)
                                identifier143 = reader.ReadInt32();
                            else
                                throw new identifier973.identifier974(2, "Port");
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
            /// Same identity-keyed cache as the other messages. The conditions below must mirror
            /// Serialize field for field.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (identifier142 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier142);
                }
    
                // Example: a null address and port 0 give a size of 0. Any nonzero port adds
                // GetTagSize(2) plus GetInt32Size of the port.
                if (identifier143 != 0) {
                    size += identifier979.GetTagSize(2) + identifier979.GetInt32Size(identifier143);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }

        /// <summary>
        /// Base for a join-room call. Set RoomId, JoinData and IsDevRoom, then use Call or
        /// CallAsync. A subclass turns the identifier138 response into T through Convert.
        /// </summary>
        public abstract class identifier144<T>
        {
            public identifier76 Channel;

            private bool inUse;
            private Callback<T> onSuccess;
            
            public string RoomId;
            public Dictionary<string, string> JoinData;
            public bool IsDevRoom;
    
            public abstract T Convert(identifier138 output);

            public T Call()
            {
                identifier134 request = new identifier134();
                request.identifier135 = RoomId;
                // JoinData is converted to the list form that identifier134 carries. Call and
                // CallAsync build the request the same way, so a change to one must be made to the
                // other.
                request.identifier136 = identifier0.Convert(JoinData);
                request.identifier137 = IsDevRoom;
    
                // Blocking call with number 24, which pairs an identifier134 request with an
                // identifier138 response. CallAsync uses the same number and must stay in step
                // with this one.
                identifier138 output = Channel.Call<identifier134, identifier138, PlayerIOError>(24, request);
                return Convert(output);
            }
    
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // inUse is set below and never cleared in this class. So one instance serves at
                // most one CallAsync, and a second call throws even after the first has finished.
                // Call neither checks nor sets this flag.
                if (inUse) {
                    throw new Exception("Caller already in use");
                }

                inUse = true;
                // The success callback is kept on the instance because success needs it later.
                // This is one reason an instance cannot carry two pending calls.
                this.onSuccess = onSuccess;

                identifier134 request = new identifier134();
                request.identifier135 = RoomId;
                request.identifier136 = identifier0.Convert(JoinData);
                request.identifier137 = IsDevRoom;
                // onError goes to the channel unchanged. Only the success path passes through
                // Convert.
                Channel.Call<identifier134, identifier138, PlayerIOError>(24, request, success, onError);
            }
            
            private void success(identifier138 output) {
                // Convert runs even when no success callback was given, so its work and any
                // exception it throws still happen.
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
    
        /// <summary>
        /// Create-room request. Tag 1 is the room id, 2 the room type, 3 visible, 4 room data, 5
        /// join data and 6 the dev-room flag.
        /// </summary>
        public class identifier145 : identifier954
        {
            // Type:STRING Field:roomId
            string roomId;
            public string identifier146
            {
                get { return roomId; }
                set { roomId = value; }
            }
    
            // Type:STRING Field:roomType
            string roomType;
            public string identifier147
            {
                get { return roomType; }
                set { roomType = value; }
            }
    
            // Type:BOOL Field:visible
            bool visible;
            public bool identifier148
            {
                get { return visible; }
                set { visible = value; }
            }
    
            // Type:MESSAGE Field:roomData
            List<identifier87> roomData;
            public List<identifier87> identifier149
            {
                get { return roomData; }
                set { roomData = value; }
            }
    
            // Type:MESSAGE Field:joinData
            List<identifier87> joinData;
            public List<identifier87> identifier150
            {
                get { return joinData; }
                set { joinData = value; }
            }
    
            // Type:BOOL Field:isDevRoom
            bool isDevRoom;
            public bool identifier151
            {
                get { return isDevRoom; }
                set { isDevRoom = value; }
            }
    
            #region Serializer Methods
            
            //Serialize message
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier146 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier146);
                }
    
                if (identifier147 != null)
                {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier147);
                }
               
                // A bool is written only when true. False and absent read back the same, so a
                // reader cannot tell them apart.
                if (identifier148)
                {
                    writer.WriteTag(3, identifier958.Varint);
                    writer.WriteBool(identifier148);
                }

                // RoomData and JoinData share the element type identifier87 and are kept apart
                // only by their tags, 4 and 5. Swapping the tag numbers would swap the two lists
                // on the reader's side.
                if (identifier149 != null && identifier149.Count > 0)
                {
                    foreach (identifier87 arrayItem in identifier149)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(4, identifier958.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }

                if (identifier150 != null && identifier150.Count > 0)
                {
                    foreach (identifier87 arrayItem in identifier150)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(5, identifier958.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
    
                if (identifier151)
                {
                    writer.WriteTag(6, identifier958.Varint);
                    writer.WriteBool(identifier151);
                }
            }
            
            //Deserialize message
            public void Deserialize(identifier978 reader)
            {
                int tagNo;
                identifier958 wireType;
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == identifier958.LengthDelimited)
                                identifier146 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(1, "RoomId");
                            break;
                        case 2:
                            if (wireType == identifier958.LengthDelimited)
                                identifier147 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(2, "RoomType");
                            break;
                        case 3:
                            if (wireType == identifier958.Varint)
                                identifier148 = reader.ReadBool();
                            else
                                throw new identifier973.identifier974(3, "Visible");
                            break;
                        case 4:
                            if (wireType == identifier958.LengthDelimited)
                            {
                                if (identifier149 == null) {
                                    identifier149 = new List<identifier87>();
                                }
                                // The list is created on the first tag 4 entry. With no room data
                                // on the wire it stays null rather than empty.
                                identifier149.Add(reader.ReadMessage<identifier87>(new identifier87()));
                            }
                            else
                                throw new identifier973.identifier974(4, "RoomData");
                            break;
                        case 5:
                            if (wireType == identifier958.LengthDelimited)
                            {
                                if (identifier150 == null) {
                                    identifier150 = new List<identifier87>();
                                }
                                // Join data entries append to their own list, which is separate
                                // from room data even though the element type is the same.
                                identifier150.Add(reader.ReadMessage<identifier87>(new identifier87()));
                            }
                            else
                                throw new identifier973.identifier974(5, "JoinData");
                            break;
                        case 6:
                            if (wireType == identifier958.Varint)
                                identifier151 = reader.ReadBool();
                            else
                                throw new identifier973.identifier974(6, "IsDevRoom");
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
            /// Identity-keyed size cache. Each condition below mirrors its counterpart in
            /// Serialize, including the nested sizes for tags 4 and 5.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (identifier146 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier146);
                }
    
                if (identifier147 != null) {
                    size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier147);
                }
    
                // Example: visible true with every other field null or false gives a size of
                // GetTagSize(3) plus GetBoolSize(true).
                if (identifier148) {
                    size += identifier979.GetTagSize(3) + identifier979.GetBoolSize(identifier148);
                }
    
                if (identifier149 != null && identifier149.Count > 0)
                {
                    foreach (identifier87 arrayItem in identifier149)
                    {
                        if(arrayItem != null)
                        {
                            size += identifier979.GetTagSize(4) + identifier979.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }

                if (identifier150 != null && identifier150.Count > 0)
                {
                    foreach (identifier87 arrayItem in identifier150)
                    {
                        if(arrayItem != null)
                        {
                            size += identifier979.GetTagSize(5) + identifier979.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }
    
                if (identifier151) {
                    size += identifier979.GetTagSize(6) + identifier979.GetBoolSize(identifier151);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
    
        /// <summary>
        /// Create-room response carrying the room id, join key and endpoints in tags 1 to 3. The
        /// endpoints use the same identifier141 entries as identifier138.
        /// </summary>
        public class identifier152 : identifier954
        {
            // Type:STRING Field:roomId
            string roomId;
            public string identifier153
            {
                get { return roomId; }
                set { roomId = value; }
            }
    
            // Type:STRING Field:joinKey
            string joinKey;
            public string identifier154
            {
                get { return joinKey; }
                set { joinKey = value; }
            }
    
            // Type:MESSAGE Field:endpoints
            List<identifier141> endpoints;
            public List<identifier141> identifier155
            {
                get { return endpoints; }
                set { endpoints = value; }
            }

            #region Serializer Methods
            
            //Serialize message
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier153 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier153);
                }
    
                if (identifier154 != null)
                {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier154);
                }

                if (identifier155 != null && identifier155.Count > 0)
                {
                    foreach (identifier141 arrayItem in identifier155)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(3, identifier958.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
            }
            
            //Deserialize message
            public void Deserialize(identifier978 reader)
            {
                int tagNo;
                identifier958 wireType;
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == identifier958.LengthDelimited)
                                identifier153 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(1, "RoomId");
                            break;
                        case 2:
                            if (wireType == identifier958.LengthDelimited)
                                identifier154 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(2, "JoinKey");
                            break;
                        case 3:
                            if (wireType == identifier958.LengthDelimited)
                            {
                                if (identifier155 == null) {
                                    identifier155 = new List<identifier141>();
                                }
                                // Endpoints append in wire order and the list is created only on
                                // the first entry. The order of entries on the wire is kept.
                                identifier155.Add(reader.ReadMessage<identifier141>(new identifier141()));
                            }
                            else
                                throw new identifier973.identifier974(3, "Endpoints");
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (identifier153 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier153);
                }
    
                if (identifier154 != null) {
                    size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier154);
                }

                if (identifier155 != null && identifier155.Count > 0)
                {
                    foreach (identifier141 arrayItem in identifier155)
                    {
                        if(arrayItem != null)
                        {
                            // Each endpoint adds the tag size plus its own nested size taken under
                            // the same token.
                            size += identifier979.GetTagSize(3) + identifier979.GetMessageSize(arrayItem, sizeCacheId);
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
        /// identifier152 to T. The same rule applies as for the join caller: one CallAsync per
        /// instance.
        /// </summary>
        public abstract class identifier156<T>
        {
            public identifier76 Channel;

            private bool inUse;
            private Callback<T> onSuccess;
            
            public string RoomId;
            public string RoomType;
            public bool Visible;
            public Dictionary<string, string> RoomData;
            public Dictionary<string, string> JoinData;
            public bool IsDevRoom;
    
            public abstract T Convert(identifier152 output);

            public T Call()
            {
                identifier145 request = new identifier145();
                request.identifier146 = RoomId;
                request.identifier147 = RoomType;
                request.identifier148 = Visible;
                // RoomData and JoinData are converted separately and land in tags 4 and 5 of the
                // request.
                request.identifier149 = identifier0.Convert(RoomData);
                request.identifier150 = identifier0.Convert(JoinData);
                request.identifier151 = IsDevRoom;
    
                // Call number 27 pairs an identifier145 request with an identifier152 response.
                // CallAsync below must use the same number and types.
                identifier152 output = Channel.Call<identifier145, identifier152, PlayerIOError>(27, request);
                return Convert(output);
            }
    
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (inUse) {
                    // inUse is never cleared in this class, so a second CallAsync on this instance
                    // throws.
                    throw new Exception("Caller already in use");
                }

                inUse = true;
                this.onSuccess = onSuccess;

                identifier145 request = new identifier145();
                request.identifier146 = RoomId;
                request.identifier147 = RoomType;
                request.identifier148 = Visible;
                request.identifier149 = identifier0.Convert(RoomData);
                request.identifier150 = identifier0.Convert(JoinData);
                request.identifier151 = IsDevRoom;
                Channel.Call<identifier145, identifier152, PlayerIOError>(27, request, success, onError);
            }
            
            private void success(identifier152 output) {
                // Conversion happens before the null check, so it runs even without a success
                // callback.
                T result = Convert(output);
                if (onSuccess != null) {
                    onSuccess(result);
                }
            }
        }
    
        /// <summary>
        /// List-rooms request with room type, search criteria, result limit, result offset and a
        /// dev-only flag in tags 1 to 5.
        /// </summary>
        public class identifier157 : identifier954
        {
            // Type:STRING Field:roomType
            string roomType;
            public string identifier158
            {
                get { return roomType; }
                set { roomType = value; }
            }
    
            // Type:MESSAGE Field:searchCriteria
            List<identifier87> searchCriteria;
            public List<identifier87> identifier159
            {
                get { return searchCriteria; }
                set { searchCriteria = value; }
            }
    
            // Type:INT32 Field:resultLimit
            int resultLimit;
            public int identifier160
            {
                get { return resultLimit; }
                set { resultLimit = value; }
            }
    
            // Type:INT32 Field:resultOffset
            int resultOffset;
            public int identifier161
            {
                get { return resultOffset; }
                set { resultOffset = value; }
            }
    
            // Type:BOOL Field:onlyDevRooms
            bool onlyDevRooms;
            public bool identifier162
            {
                get { return onlyDevRooms; }
                set { onlyDevRooms = value; }
            }
    
            #region Serializer Methods
            
            //Serialize message
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier158 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier158);
                }

                if (identifier159 != null && identifier159.Count > 0)
                {
                    foreach (identifier87 arrayItem in identifier159)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(2, identifier958.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
    
                // A limit or offset of 0 is not written. On the wire, 0 and unset are the same.
                if (identifier160 != 0)
                {
                    writer.WriteTag(3, identifier958.Varint);
                    writer.WriteInt32(identifier160);
                }
                
                if (identifier161 != 0)
                {
                    writer.WriteTag(4, identifier958.Varint);
                    writer.WriteInt32(identifier161);
                }
               
                // The dev-only flag is sent only when true. When it is false, the field is absent.
                if (identifier162)
                {
                    writer.WriteTag(5, identifier958.Varint);
                    writer.WriteBool(identifier162);
                }
            }
            
            //Deserialize message
            public void Deserialize(identifier978 reader)
            {
                int tagNo;
                identifier958 wireType;
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == identifier958.LengthDelimited)
                                identifier158 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(1, "RoomType");
                            break;
                        case 2:
                            if (wireType == identifier958.LengthDelimited)
                            {
                                if (identifier159 == null) {
                                    identifier159 = new List<identifier87>();
                                }
                                // Each search criterion arrives as its own tag 2 entry and is
                                // appended. The list stays null when no entries are present.
                                identifier159.Add(reader.ReadMessage<identifier87>(new identifier87()));
                            }
                            else
                                throw new identifier973.identifier974(2, "SearchCriteria");
                            break;
                        case 3:
                            if (wireType == identifier958.Varint)
                                identifier160 = reader.ReadInt32();
                            else
                                throw new identifier973.identifier974(3, "ResultLimit");
                            break;
                        case 4:
                            if (wireType == identifier958.Varint)
                                identifier161 = reader.ReadInt32();
                            else
                                throw new identifier973.identifier974(4, "ResultOffset");
                            break;
                        case 5:
                            if (wireType == identifier958.Varint)
                                identifier162 = reader.ReadBool();
                            else
                                throw new identifier973.identifier974(5, "OnlyDevRooms");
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (identifier158 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier158);
                }
    
                if (identifier159 != null && identifier159.Count > 0)
                {
                    foreach (identifier87 arrayItem in identifier159)
                    {
                        if(arrayItem != null)
                        {
                            // The sizes of the criteria entries come from GetMessageSize under the
                            // same token. They must follow the null-item skip that Serialize uses.
                            size += identifier979.GetTagSize(2) + identifier979.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }

                if (identifier160 != 0) {
                    // Example: ResultLimit 0 adds nothing. A nonzero limit adds GetTagSize(3) plus
                    // GetInt32Size of the limit. The offset under tag 4 is sized the same way.
                    size += identifier979.GetTagSize(3) + identifier979.GetInt32Size(identifier160);
                }
    
                if (identifier161 != 0) {
                    size += identifier979.GetTagSize(4) + identifier979.GetInt32Size(identifier161);
                }
    
                if (identifier162) {
                    size += identifier979.GetTagSize(5) + identifier979.GetBoolSize(identifier162);
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }
    
        /// <summary>
        /// List-rooms response that holds only repeated room entries under tag 1. A null or empty
        /// list writes zero bytes, and reading zero bytes leaves identifier164 null.
        /// </summary>
        public class identifier163 : identifier954
        {
            // Type:MESSAGE Field:rooms
            List<identifier165> rooms;
            public List<identifier165> identifier164
            {
                get { return rooms; }
                set { rooms = value; }
            }

            #region Serializer Methods
            
            //Serialize message
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier164 != null && identifier164.Count > 0)
                {
                    foreach (identifier165 arrayItem in identifier164)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(1, identifier958.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
            }
            
            //Deserialize message
            public void Deserialize(identifier978 reader)
            {
                int tagNo;
                identifier958 wireType;
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == identifier958.LengthDelimited)
                            {
                                if (identifier164 == null) {
                                    identifier164 = new List<identifier165>();
                                }
                                // Rooms append in the order received, so the list keeps the wire
                                // order.
                                identifier164.Add(reader.ReadMessage<identifier165>(new identifier165()));
                            }
                            else
                                throw new identifier973.identifier974(1, "Rooms");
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;

                if (identifier164 != null && identifier164.Count > 0)
                {
                    foreach (identifier165 arrayItem in identifier164)
                    {
                        if(arrayItem != null)
                        {
                            size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(arrayItem, sizeCacheId);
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
        /// One room in a list response: id, room type, online user count and room data in tags 1 to
        /// 4.
        /// </summary>
        public class identifier165 : identifier954
        {
            // Type:STRING Field:id
            string id;
            public string identifier166
            {
                get { return id; }
                set { id = value; }
            }
    
            // Type:STRING Field:roomType
            string roomType;
            public string identifier167
            {
                get { return roomType; }
                set { roomType = value; }
            }
    
            // Type:INT32 Field:onlineUsers
            int onlineUsers;
            public int identifier168
            {
                get { return onlineUsers; }
                set { onlineUsers = value; }
            }
    
            // Type:MESSAGE Field:roomData
            List<identifier87> roomData;
            public List<identifier87> identifier169
            {
                get { return roomData; }
                set { roomData = value; }
            }

            #region Serializer Methods
            
            //Serialize message
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier166 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier166);
                }
    
                if (identifier167 != null)
                {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier167);
                }
    
                // A count of 0 is not written and reads back as 0.
                if (identifier168 != 0)
                {
                    writer.WriteTag(3, identifier958.Varint);
                    writer.WriteInt32(identifier168);
                }

                if (identifier169 != null && identifier169.Count > 0)
                {
                    foreach (identifier87 arrayItem in identifier169)
                    {
                        if (arrayItem != null)
                        {
                            writer.WriteTag(4, identifier958.LengthDelimited);
                            writer.WriteMessage(arrayItem, sizeCacheId);
                        }
                    }
                }
            }
            
            //Deserialize message
            public void Deserialize(identifier978 reader)
            {
                int tagNo;
                identifier958 wireType;
                while (reader.ReadHeader(out tagNo, out wireType))
                {
                    switch(tagNo)
                    {
                        case 1:
                            if (wireType == identifier958.LengthDelimited)
                                identifier166 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(1, "Id");
                            break;
                        case 2:
                            if (wireType == identifier958.LengthDelimited)
                                identifier167 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(2, "RoomType");
                            break;
                        case 3:
                            if (wireType == identifier958.Varint)
                                identifier168 = reader.ReadInt32();
                            else
                                throw new identifier973.identifier974(3, "OnlineUsers");
                            break;
                        case 4:
                            if (wireType == identifier958.LengthDelimited)
                            {
                                if (identifier169 == null) {
                                    identifier169 = new List<identifier87>();
                                }
                                // Room data entries append. The list is created only when the
                                // first entry arrives.
                                identifier169.Add(reader.ReadMessage<identifier87>(new identifier87()));
                            }
                            else
                                throw new identifier973.identifier974(4, "RoomData");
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
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) {
                    return cachedSize;
                }
                
                int size = 0;
                
                if (identifier166 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier166);
                }
    
                if (identifier167 != null) {
                    size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier167);
                }
    
                if (identifier168 != 0) {
                    size += identifier979.GetTagSize(3) + identifier979.GetInt32Size(identifier168);
                }

                if (identifier169 != null && identifier169.Count > 0)
                {
                    foreach (identifier87 arrayItem in identifier169)
                    {
                        if(arrayItem != null)
                        {
                            // Each non-null room data entry adds the tag size plus its nested
                            // size. Null entries add nothing, as in Serialize.
                            size += identifier979.GetTagSize(4) + identifier979.GetMessageSize(arrayItem, sizeCacheId);
                        }
                    }
                }

                cachedSizeId = sizeCacheId;
                cachedSize = size;
                return size;
            }
            #endregion
        }

        public abstract partial class identifier170<T>
        {
            /// <summary>
            /// Base for a list-rooms call. Set RoomType, SearchCriteria, ResultLimit, ResultOffset
            /// and OnlyDevRooms, then use Call. Convert maps identifier163 to T.
            /// </summary>
            public identifier76 Channel;

            private bool inUse;
            private Callback<T> onSuccess;
            
            public string RoomType;
            public Dictionary<string, string> SearchCriteria;
            public int ResultLimit;
            public int ResultOffset;
            public bool OnlyDevRooms;
    
            public abstract T Convert(identifier163 output);

            public T Call()
            {
                identifier157 request = new identifier157();
                request.identifier158 = RoomType;
                request.identifier159 = identifier0.Convert(SearchCriteria);
                // The limit and offset are copied as given. If either is 0, identifier157 leaves
                // that field off the wire.
                request.identifier160 = ResultLimit;
                request.identifier161 = ResultOffset;
                request.identifier162 = OnlyDevRooms;
    
                // Call number 30 pairs an identifier157 request with an identifier163 response.
                identifier163 output = Channel.Call<identifier157, identifier163, PlayerIOError>(30, request);
                return Convert(output);
            }
        }
    }
}
