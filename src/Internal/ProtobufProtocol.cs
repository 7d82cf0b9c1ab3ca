/*
 * Converts a server's heartbeat records between objects and a protobuf-style tagged binary form.
 * Each record has a Serialize method that writes a tag (field number plus wire type) and then the
 * value, but only for fields that are non-null or non-zero. Its CalculateSize method adds up those
 * same tags and values, so the two methods must cover exactly the same fields under the same
 * conditions. RoomsData and GameUsage records are nested inside ServerHeartbeatArguments as
 * length-delimited messages, and the sizeCacheId is handed down to them so each record caches its
 * own total under that id. Deserialize reads headers until none are left, dispatches on field
 * number, throws when a known field has the wrong wire type, skips unknown fields, and rebuilds
 * repeated fields by appending to lists it creates on first use.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class Channel
    {
        public partial class ServerHeartbeatArguments : IFastSerializable
        {
            /// <summary>
            /// A field is written only when it differs from its default, so a zero counter or a
            /// null ServerId takes no bytes and a reader sees it as absent. For example, ServerId
            /// "a" with every counter at 0 produces just the single field 2 entry. Fields are
            /// written in field-number order, but Deserialize dispatches on the number and does not
            /// depend on that order.
            /// </summary>
            public void Serialize(FastSerializer writer, object sizeCacheId)
            {
                // ServerId = 2;
                if (this.ServerId != null)
                {
                    writer.WriteTag(2, FastWireType.LengthDelimited);
                    writer.WriteString(ServerId);
                }

                // AppDomains = 3;
                if (this.AppDomains != 0)
                {
                    writer.WriteTag(3, FastWireType.Varint);
                    // The int fields up to field 9 use WriteInt32, while the API counters from
                    // field 13 use WriteUInt32 and the timestamp uses WriteInt64. For each field,
                    // Deserialize and CalculateSize must use the matching Read and Get call, or
                    // the decoded value and the counted size stop agreeing with what was written.
                    writer.WriteInt32(AppDomains);
                }

                // ServerTypes = 4;
                if (this.ServerTypes != 0)
                {
                    writer.WriteTag(4, FastWireType.Varint);
                    writer.WriteInt32(ServerTypes);
                }

                // MachineCPU = 5;
                if (this.MachineCPU != 0)
                {
                    writer.WriteTag(5, FastWireType.Varint);
                    writer.WriteInt32(MachineCPU);
                }

                // ProcessCPU = 6;
                if (this.ProcessCPU != 0)
                {
                    writer.WriteTag(6, FastWireType.Varint);
                    writer.WriteInt32(ProcessCPU);
                }

                // MemoryUsage = 7;
                if (this.MemoryUsage != 0)
                {
                    writer.WriteTag(7, FastWireType.Varint);
                    writer.WriteInt32(MemoryUsage);
                }

                // AvaliableMemory = 8;
                if (this.AvaliableMemory != 0)
                {
                    writer.WriteTag(8, FastWireType.Varint);
                    writer.WriteInt32(AvaliableMemory);
                }

                // FreeMemory = 9;
                if (this.FreeMemory != 0)
                {
                    writer.WriteTag(9, FastWireType.Varint);
                    writer.WriteInt32(FreeMemory);
                }

                // RunningRooms = 11;
                if (this.RunningRooms != null && this.RunningRooms.Count > 0)
                {
                    // Each non-null room becomes its own field 11 entry, rather than the whole
                    // list being written as one value. Null entries are dropped, so a list of
                    // three rooms with one null reads back as two rooms.
                    foreach (RoomsData elem in RunningRooms)
                    {
                        if (elem != null)
                        {
                            writer.WriteTag(11, FastWireType.LengthDelimited);
                            // The same sizeCacheId reaches the nested RoomsData. Its CalculateSize
                            // returns its stored total when the id matches, so a room counted
                            // earlier under this id is not counted again.
                            writer.WriteMessage(elem, sizeCacheId);
                        }
                    }
                }

                // UsedResources = 12;
                if (this.UsedResources != null && this.UsedResources.Count > 0)
                {
                    foreach (GameUsage elem in UsedResources)
                    {
                        if (elem != null)
                        {
                            // UsedResources follows the same rule as RunningRooms: one field 12
                            // entry per non-null GameUsage, with nulls left out of both the bytes
                            // and the size.
                            writer.WriteTag(12, FastWireType.LengthDelimited);
                            writer.WriteMessage(elem, sizeCacheId);
                        }
                    }
                }

                // APIRequests = 13;
                if (this.APIRequests != 0)
                {
                    writer.WriteTag(13, FastWireType.Varint);
                    // APIRequests and the counters after it are unsigned, so any value from 1 up
                    // to the uint maximum is written. Only 0 is left out.
                    writer.WriteUInt32(APIRequests);
                }

                // APIRequestsError = 14;
                if (this.APIRequestsError != 0)
                {
                    writer.WriteTag(14, FastWireType.Varint);
                    writer.WriteUInt32(APIRequestsError);
                }

                // APIRequestsFailed = 15;
                if (this.APIRequestsFailed != 0)
                {
                    writer.WriteTag(15, FastWireType.Varint);
                    writer.WriteUInt32(APIRequestsFailed);
                }

                // APIRequestsExecuting = 16;
                if (this.APIRequestsExecuting != 0)
                {
                    writer.WriteTag(16, FastWireType.Varint);
                    writer.WriteUInt32(APIRequestsExecuting);
                }

                // APIRequestsQueued = 17;
                if (this.APIRequestsQueued != 0)
                {
                    writer.WriteTag(17, FastWireType.Varint);
                    writer.WriteUInt32(APIRequestsQueued);
                }

                // APIRequestsTime = 18;
                if (this.APIRequestsTime != 0)
                {
                    writer.WriteTag(18, FastWireType.Varint);
                    writer.WriteUInt32(APIRequestsTime);
                }

                // ServerUnixTimeUtc = 19;
                if (this.ServerUnixTimeUtc != 0)
                {
                    writer.WriteTag(19, FastWireType.Varint);
                    // ServerUnixTimeUtc is the only 64-bit field in this record. A value of 0 is
                    // not written, so on decode the target keeps whatever it already held, which
                    // is 0 on a fresh object.
                    writer.WriteInt64(ServerUnixTimeUtc);
                }
            }

            /// <summary>
            /// Fills this object from the reader's current message without clearing it first.
            /// Fields absent from the input keep their current values, and a scalar field that
            /// appears more than once ends up with its last value. Decoding into a fresh object is
            /// what makes absent fields come out as 0 or null.
            /// </summary>
            public void Deserialize(FastDeserializer reader)
            {
                int fieldNumber;
                FastWireType wireType;
                // ReadHeader returns false when no field header is left. Each matched case uses
                // continue to go straight to the next header.
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 2:
                            if (wireType == FastWireType.LengthDelimited) { ServerId = reader.ReadString(); continue; }
                            // A known field number with the wrong wire type stops decoding with an
                            // exception that carries the field number and property name. The bytes
                            // after it are therefore never read as the wrong kind of value.
                            throw new FastSerialization.FastDeserializationException(2, "ServerId");

                        case 3:
                            if (wireType == FastWireType.Varint) { AppDomains = reader.ReadInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(3, "AppDomains");

                        case 4:
                            if (wireType == FastWireType.Varint) { ServerTypes = reader.ReadInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(4, "ServerTypes");

                        case 5:
                            if (wireType == FastWireType.Varint) { MachineCPU = reader.ReadInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(5, "MachineCPU");

                        case 6:
                            if (wireType == FastWireType.Varint) { ProcessCPU = reader.ReadInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(6, "ProcessCPU");

                        case 7:
                            if (wireType == FastWireType.Varint) { MemoryUsage = reader.ReadInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(7, "MemoryUsage");

                        case 8:
                            if (wireType == FastWireType.Varint) { AvaliableMemory = reader.ReadInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(8, "AvaliableMemory");

                        case 9:
                            if (wireType == FastWireType.Varint) { FreeMemory = reader.ReadInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(9, "FreeMemory");

                        case 11:
                            if (wireType != FastWireType.LengthDelimited) { throw new FastSerialization.FastDeserializationException(11, "RunningRooms"); }
                            
                            // The list is created on the first field 11 entry and then appended
                            // to. Decoding into an object whose RunningRooms is already filled
                            // therefore adds rooms after the existing ones rather than replacing
                            // them. With no field 11 entry, the property stays null rather than
                            // becoming empty.
                            if (RunningRooms == null) { RunningRooms = new List<RoomsData>(); }
                            // Each entry is decoded into a new RoomsData through ReadMessage,
                            // which hands the nested bytes to that record's own Deserialize.
                            RunningRooms.Add(reader.ReadMessage<RoomsData>(new RoomsData()));
                            continue;

                        case 12:
                            if (wireType != FastWireType.LengthDelimited) { throw new FastSerialization.FastDeserializationException(12, "UsedResources"); }
                            
                            if (UsedResources == null) { UsedResources = new List<GameUsage>(); }
                            // Same append rule as field 11: existing GameUsage entries are kept
                            // and new ones are added after them, one per field 12 entry.
                            UsedResources.Add(reader.ReadMessage<GameUsage>(new GameUsage()));
                            continue;

                        case 13:
                            // Fields 13 to 18 are read with ReadUInt32, matching the WriteUInt32
                            // calls in Serialize for the same numbers.
                            if (wireType == FastWireType.Varint) { APIRequests = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(13, "APIRequests");

                        case 14:
                            if (wireType == FastWireType.Varint) { APIRequestsError = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(14, "APIRequestsError");

                        case 15:
                            if (wireType == FastWireType.Varint) { APIRequestsFailed = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(15, "APIRequestsFailed");

                        case 16:
                            if (wireType == FastWireType.Varint) { APIRequestsExecuting = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(16, "APIRequestsExecuting");

                        case 17:
                            if (wireType == FastWireType.Varint) { APIRequestsQueued = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(17, "APIRequestsQueued");

                        case 18:
                            if (wireType == FastWireType.Varint) { APIRequestsTime = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(18, "APIRequestsTime");

                        case 19:
                            if (wireType == FastWireType.Varint) { ServerUnixTimeUtc = reader.ReadInt64(); continue; }
                            throw new FastSerialization.FastDeserializationException(19, "ServerUnixTimeUtc");

                        // Field numbers this record does not handle, including 1 and 10, are
                        // skipped according to their wire type, so input that carries extra fields
                        // still decodes. Here break leaves only the switch, and the while loop
                        // moves on to the next header.
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;                                
                    } // Switch
                } // While
            }

            /// <summary>
            /// Returns the encoded byte count by mirroring Serialize branch for branch. Every null
            /// or zero check and every Get call here has to match the write done for that field, or
            /// the total no longer describes what Serialize produces.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // The cache compares sizeCacheId by reference. A matching id returns the stored
                // total without looking at any field, so after a field changes the caller needs a
                // different id to get a fresh count.
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                
                int size = 0;
                if (this.ServerId != null)
                {
                    size += FastSerializerSize.GetTagSize(2);
                    size += FastSerializerSize.GetStringSize(this.ServerId);
                }

                if (this.AppDomains != 0)
                {
                    size += FastSerializerSize.GetTagSize(3);
                    size += FastSerializerSize.GetInt32Size(this.AppDomains);
                }

                if (this.ServerTypes != 0)
                {
                    size += FastSerializerSize.GetTagSize(4);
                    size += FastSerializerSize.GetInt32Size(this.ServerTypes);
                }

                if (this.MachineCPU != 0)
                {
                    size += FastSerializerSize.GetTagSize(5);
                    size += FastSerializerSize.GetInt32Size(this.MachineCPU);
                }

                if (this.ProcessCPU != 0)
                {
                    size += FastSerializerSize.GetTagSize(6);
                    size += FastSerializerSize.GetInt32Size(this.ProcessCPU);
                }

                if (this.MemoryUsage != 0)
                {
                    size += FastSerializerSize.GetTagSize(7);
                    size += FastSerializerSize.GetInt32Size(this.MemoryUsage);
                }

                if (this.AvaliableMemory != 0)
                {
                    size += FastSerializerSize.GetTagSize(8);
                    size += FastSerializerSize.GetInt32Size(this.AvaliableMemory);
                }

                if (this.FreeMemory != 0)
                {
                    size += FastSerializerSize.GetTagSize(9);
                    size += FastSerializerSize.GetInt32Size(this.FreeMemory);
                }

                // Null rooms are skipped here exactly as in Serialize. Counting them would make
                // the total larger than the bytes actually written.
                if (this.RunningRooms != null && this.RunningRooms.Count > 0)
                {
                    foreach (RoomsData elem in RunningRooms)
                    {
                        if (elem != null)
                        {
                            size += FastSerializerSize.GetTagSize(11);
                            // Nested sizes are requested with the same id, so each RoomsData
                            // counts its fields once per id, and later calls under that id get its
                            // cached figure.
                            size += FastSerializerSize.GetMessageSize(elem, sizeCacheId);
                        }
                    }
                }

                if (this.UsedResources != null && this.UsedResources.Count > 0)
                {
                    foreach (GameUsage elem in UsedResources)
                    {
                        if (elem != null)
                        {
                            size += FastSerializerSize.GetTagSize(12);
                            size += FastSerializerSize.GetMessageSize(elem, sizeCacheId);
                        }
                    }
                }

                if (this.APIRequests != 0)
                {
                    size += FastSerializerSize.GetTagSize(13);
                    size += FastSerializerSize.GetUInt32Size(this.APIRequests);
                }

                if (this.APIRequestsError != 0)
                {
                    size += FastSerializerSize.GetTagSize(14);
                    size += FastSerializerSize.GetUInt32Size(this.APIRequestsError);
                }

                if (this.APIRequestsFailed != 0)
                {
                    size += FastSerializerSize.GetTagSize(15);
                    size += FastSerializerSize.GetUInt32Size(this.APIRequestsFailed);
                }

                if (this.APIRequestsExecuting != 0)
                {
                    size += FastSerializerSize.GetTagSize(16);
                    size += FastSerializerSize.GetUInt32Size(this.APIRequestsExecuting);
                }

                if (this.APIRequestsQueued != 0)
                {
                    size += FastSerializerSize.GetTagSize(17);
                    size += FastSerializerSize.GetUInt32Size(this.APIRequestsQueued);
                }

                if (this.APIRequestsTime != 0)
                {
                    size += FastSerializerSize.GetTagSize(18);
                    size += FastSerializerSize.GetUInt32Size(this.APIRequestsTime);
                }

                if (this.ServerUnixTimeUtc != 0)
                {
                    size += FastSerializerSize.GetTagSize(19);
                    size += FastSerializerSize.GetInt64Size(this.ServerUnixTimeUtc);
                }

                // The id and total are stored only after the whole sum succeeds. If a Get call
                // throws partway through, the previous cache entry stays as it was.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// This is the record nested in field 11 of ServerHeartbeatArguments: a string id, a count,
        /// a list of KeyValuePair messages, a list of unsigned ids and a list of strings. Like the
        /// other records, it has a write, read and size method over the same fields.
        /// </summary>
        public class RoomsData : IFastSerializable
        {
            /// <summary>
            /// Holds the last sizeCacheId passed to CalculateSize, compared by reference to decide
            /// whether cachedSize still applies. It starts as null on a new instance.
            /// </summary>
            private object cachedSizeId;
            /// <summary>
            /// This is the total counted under cachedSizeId. It matches the encoding only while the
            /// fields stay unchanged.
            /// </summary>
            private int cachedSize;
            private string _ExtendedRoomId;
            private int _OnlineCount;
            private List<KeyValuePair> _RoomData;
            private List<uint> _OnlineUserIds;
            private List<string> _OnlinePlayerTokens;

            public string ExtendedRoomId
            {
                get { return _ExtendedRoomId; }
                set { _ExtendedRoomId = value; }
            }

            public int OnlineCount
            {
                get { return _OnlineCount; }
                set { _OnlineCount = value; }
            }

            /// <summary>
            /// RoomData and the two lists after it stay null until they are set or until
            /// Deserialize reads a first entry for them.
            /// </summary>
            public List<KeyValuePair> RoomData
            {
                get { return _RoomData; }
                set { _RoomData = value; }
            }

            public List<uint> OnlineUserIds
            {
                get { return _OnlineUserIds; }
                set { _OnlineUserIds = value; }
            }

            public List<string> OnlinePlayerTokens
            {
                get { return _OnlinePlayerTokens; }
                set { _OnlinePlayerTokens = value; }
            }

            /// <summary>
            /// Writes fields 1 to 5 in order. A null id, a zero OnlineCount, and null or empty
            /// lists produce no bytes.
            /// </summary>
            public void Serialize(FastSerializer writer, object sizeCacheId)
            {
                if (this.ExtendedRoomId != null)
                {
                    writer.WriteTag(1, FastWireType.LengthDelimited);
                    writer.WriteString(ExtendedRoomId);
                }

                if (this.OnlineCount != 0)
                {
                    writer.WriteTag(2, FastWireType.Varint);
                    writer.WriteInt32(OnlineCount);
                }

                if (this.RoomData != null && this.RoomData.Count > 0)
                {
                    foreach (KeyValuePair elem in RoomData)
                    {
                        if (elem != null)
                        {
                            writer.WriteTag(3, FastWireType.LengthDelimited);
                            writer.WriteMessage(elem, sizeCacheId);
                        }
                    }
                }

                if (this.OnlineUserIds != null && this.OnlineUserIds.Count > 0)
                {
                    // User ids are written unpacked, one Varint tag per value, and unlike the
                    // other lists no entry is skipped. For example, [5, 0] writes two
                    // tag-and-value pairs, the second one carrying 0.
                    foreach (uint elem in OnlineUserIds)
                    {
                        writer.WriteTag(4, FastWireType.Varint);
                        writer.WriteUInt32(elem);
                    }
                }

                if (this.OnlinePlayerTokens != null && this.OnlinePlayerTokens.Count > 0)
                {
                    foreach (string elem in OnlinePlayerTokens)
                    {
                        // Null tokens are dropped. An empty string is not null, so it still gets
                        // its own field 5 entry.
                        if (elem != null)
                        {
                            writer.WriteTag(5, FastWireType.LengthDelimited);
                            writer.WriteString(elem);
                        }
                    }
                }
            }

            /// <summary>
            /// Uses the same header loop as ServerHeartbeatArguments.Deserialize. The three list
            /// fields append to any existing lists instead of replacing them.
            /// </summary>
            public void Deserialize(FastDeserializer reader)
            {
                int fieldNumber;
                FastWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == FastWireType.LengthDelimited) { ExtendedRoomId = reader.ReadString(); continue; }
                            throw new FastSerialization.FastDeserializationException(1, "ExtendedRoomId");

                        case 2:
                            if (wireType == FastWireType.Varint) { OnlineCount = reader.ReadInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(2, "OnlineCount");

                        case 3:
                            if (wireType != FastWireType.LengthDelimited) { throw new FastSerialization.FastDeserializationException(3, "RoomData"); }
                            
                            if (RoomData == null) { RoomData = new List<KeyValuePair>(); }
                            // Each KeyValuePair entry is decoded into a new instance through that
                            // type's own Deserialize and then added to RoomData.
                            RoomData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
                            continue;

                        case 4:
                            // Only the Varint form is accepted here, matching the
                            // one-value-per-tag writes in Serialize. A packed, LengthDelimited
                            // field 4 would raise FastDeserializationException.
                            if (wireType != FastWireType.Varint) { throw new FastSerialization.FastDeserializationException(4, "OnlineUserIds"); }
                            if (this.OnlineUserIds == null) { this.OnlineUserIds = new List<uint>(); }
                            this.OnlineUserIds.Add(reader.ReadUInt32());
                            continue;

                        case 5:
                            if (wireType != FastWireType.LengthDelimited) { throw new FastSerialization.FastDeserializationException(5, "OnlinePlayerTokens"); }
                            // Tokens are appended in the order they appear. Nulls left out by
                            // Serialize therefore never show up, and the list read back can be
                            // shorter than the one written.
                            if (this.OnlinePlayerTokens == null) { this.OnlinePlayerTokens = new List<string>(); }
                            this.OnlinePlayerTokens.Add(reader.ReadString());
                            continue;

                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;                                
                    } // Switch
                } // While
            }

            /// <summary>
            /// Counts the same fields under the same conditions as Serialize. For OnlineUserIds [5,
            /// 0], it adds two tag sizes plus GetUInt32Size of 5 and of 0, because zeros are
            /// written in that list.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // A new instance starts with cachedSizeId null and cachedSize 0. A call with a
                // null id therefore matches on the first check and returns 0 without counting any
                // field.
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                
                int size = 0;
                if (this.ExtendedRoomId != null)
                {
                    size += FastSerializerSize.GetTagSize(1);
                    size += FastSerializerSize.GetStringSize(this.ExtendedRoomId);
                }

                if (this.OnlineCount != 0)
                {
                    size += FastSerializerSize.GetTagSize(2);
                    size += FastSerializerSize.GetInt32Size(this.OnlineCount);
                }

                if (this.RoomData != null && this.RoomData.Count > 0)
                {
                    foreach (KeyValuePair elem in RoomData)
                    {
                        if (elem != null)
                        {
                            size += FastSerializerSize.GetTagSize(3);
                            // The same id is passed to each KeyValuePair, so nested sizes are
                            // cached and reused per id just like this record's own total.
                            size += FastSerializerSize.GetMessageSize(elem, sizeCacheId);
                        }
                    }
                }

                if (this.OnlineUserIds != null && this.OnlineUserIds.Count > 0)
                {
                    foreach (uint elem in OnlineUserIds)
                    {
                        size += FastSerializerSize.GetTagSize(4);
                        size += FastSerializerSize.GetUInt32Size(elem);
                    }
                }

                if (this.OnlinePlayerTokens != null && this.OnlinePlayerTokens.Count > 0)
                {
                    // Null tokens are skipped exactly as Serialize skips them, so the total covers
                    // only the entries that are actually written.
                    foreach (string elem in OnlinePlayerTokens)
                    {
                        if (elem != null)
                        {
                            size += FastSerializerSize.GetTagSize(5);
                            size += FastSerializerSize.GetStringSize(elem);
                        }
                    }
                }

                // The total is stored only after every field has been counted, so a later call
                // with this id returns it unchanged.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// This is the record nested in field 12 of ServerHeartbeatArguments: a 32-bit unsigned
        /// GameId, a signed 64-bit CodeTicks, and fourteen unsigned 32-bit counters. Each is
        /// written only when it is non-zero.
        /// </summary>
        public class GameUsage : IFastSerializable
        {
            /// <summary>
            /// Holds the last sizeCacheId seen by CalculateSize, compared by reference. It starts
            /// as null on a new instance.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private uint _GameId;
            private long _CodeTicks;
            private uint _ServerToClientBytesSent;
            private uint _ServerToClientBytesReceived;
            private uint _ServerToClientMessagesSent;
            private uint _ServerToClientMessagesReceived;
            private uint _ServerToWebserviceBytesSent;
            private uint _ServerToWebserviceBytesReceived;
            private uint _ServerToWebserviceRequests;
            private uint _ServerToWebserviceRequestsError;
            private uint _ServerToWebserviceRequestsFailed;
            private uint _ServerToWebserviceRequestsTime;
            private uint _ServerToExternalSiteBytesSent;
            private uint _ServerToExternalSiteBytesReceived;
            private uint _ServerToExternalSiteRequests;
            private uint _ServerCPUAborts;

            public uint GameId
            {
                get { return _GameId; }
                set { _GameId = value; }
            }
        
            public long CodeTicks
            {
                get { return _CodeTicks; }
                set { _CodeTicks = value; }
            }

            public uint ServerToClientBytesSent
            {
                get { return _ServerToClientBytesSent; }
                set { _ServerToClientBytesSent = value; }
            }
            
            public uint ServerToClientBytesReceived
            {
                get { return _ServerToClientBytesReceived; }
                set { _ServerToClientBytesReceived = value; }
            }

            public uint ServerToClientMessagesSent
            {
                get { return _ServerToClientMessagesSent; }
                set { _ServerToClientMessagesSent = value; }
            }

            public uint ServerToClientMessagesReceived
            {
                get { return _ServerToClientMessagesReceived; }
                set { _ServerToClientMessagesReceived = value; }
            }

            public uint ServerToWebserviceBytesSent
            {
                get { return _ServerToWebserviceBytesSent; }
                set { _ServerToWebserviceBytesSent = value; }
            }

            public uint ServerToWebserviceBytesReceived
            {
                get { return _ServerToWebserviceBytesReceived; }
                set { _ServerToWebserviceBytesReceived = value; }
            }

            public uint ServerToWebserviceRequests
            {
                get { return _ServerToWebserviceRequests; }
                set { _ServerToWebserviceRequests = value; }
            }

            public uint ServerToWebserviceRequestsError
            {
                get { return _ServerToWebserviceRequestsError; }
                set { _ServerToWebserviceRequestsError = value; }
            }

            public uint ServerToWebserviceRequestsFailed
            {
                get { return _ServerToWebserviceRequestsFailed; }
                set { _ServerToWebserviceRequestsFailed = value; }
            }

            public uint ServerToWebserviceRequestsTime
            {
                get { return _ServerToWebserviceRequestsTime; }
                set { _ServerToWebserviceRequestsTime = value; }
            }

            public uint ServerToExternalSiteBytesSent
            {
                get { return _ServerToExternalSiteBytesSent; }
                set { _ServerToExternalSiteBytesSent = value; }
            }

            public uint ServerToExternalSiteBytesReceived
            {
                get { return _ServerToExternalSiteBytesReceived; }
                set { _ServerToExternalSiteBytesReceived = value; }
            }
            
            public uint ServerToExternalSiteRequests
            {
                get { return _ServerToExternalSiteRequests; }
                set { _ServerToExternalSiteRequests = value; }
            }

            public uint ServerCPUAborts
            {
                get { return _ServerCPUAborts; }
                set { _ServerCPUAborts = value; }
            }

            /// <summary>
            /// Fields are written in property order, not number order: 1, 2, 3, 4, 10, 11, 5, 6,
            /// 14, 15, 16, 17, 7, 8, 12, 9. Deserialize matches on number, so this order does not
            /// affect decoding. A new field needs a number outside this set and a matching entry in
            /// all three methods.
            /// </summary>
            public void Serialize(FastSerializer writer, object sizeCacheId)
            {
                if (this.GameId != 0)
                {
                    writer.WriteTag(1, FastWireType.Varint);
                    writer.WriteUInt32(GameId);
                }

                if (this.CodeTicks != 0)
                {
                    writer.WriteTag(2, FastWireType.Varint);
                    // CodeTicks is the only signed and only 64-bit field in this record.
                    // WriteInt64, ReadInt64 and GetInt64Size must stay paired for it.
                    writer.WriteInt64(CodeTicks);
                }

                if (this.ServerToClientBytesSent != 0)
                {
                    writer.WriteTag(3, FastWireType.Varint);
                    writer.WriteUInt32(ServerToClientBytesSent);
                }

                if (this.ServerToClientBytesReceived != 0)
                {
                    writer.WriteTag(4, FastWireType.Varint);
                    writer.WriteUInt32(ServerToClientBytesReceived);
                }

                if (this.ServerToClientMessagesSent != 0)
                {
                    // The message counters carry numbers 10 and 11 even though they sit next to
                    // the byte counters 3 and 4. The reader keys on the number, not on the
                    // position in the stream.
                    writer.WriteTag(10, FastWireType.Varint);
                    writer.WriteUInt32(ServerToClientMessagesSent);
                }

                if (this.ServerToClientMessagesReceived != 0)
                {
                    writer.WriteTag(11, FastWireType.Varint);
                    writer.WriteUInt32(ServerToClientMessagesReceived);
                }

                if (this.ServerToWebserviceBytesSent != 0)
                {
                    writer.WriteTag(5, FastWireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceBytesSent);
                }

                if (this.ServerToWebserviceBytesReceived != 0)
                {
                    writer.WriteTag(6, FastWireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceBytesReceived);
                }

                if (this.ServerToWebserviceRequests != 0)
                {
                    // The webservice request counters use numbers 14 to 17. Number 13 is not used
                    // by this record, so an incoming field 13 is skipped by Deserialize.
                    writer.WriteTag(14, FastWireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceRequests);
                }

                if (this.ServerToWebserviceRequestsError != 0)
                {
                    writer.WriteTag(15, FastWireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceRequestsError);
                }

                if (this.ServerToWebserviceRequestsFailed != 0)
                {
                    writer.WriteTag(16, FastWireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceRequestsFailed);
                }

                if (this.ServerToWebserviceRequestsTime != 0)
                {
                    writer.WriteTag(17, FastWireType.Varint);
                    writer.WriteUInt32(ServerToWebserviceRequestsTime);
                }

                if (this.ServerToExternalSiteBytesSent != 0)
                {
                    writer.WriteTag(7, FastWireType.Varint);
                    writer.WriteUInt32(ServerToExternalSiteBytesSent);
                }

                if (this.ServerToExternalSiteBytesReceived != 0)
                {
                    writer.WriteTag(8, FastWireType.Varint);
                    writer.WriteUInt32(ServerToExternalSiteBytesReceived);
                }

                if (this.ServerToExternalSiteRequests != 0)
                {
                    writer.WriteTag(12, FastWireType.Varint);
                    writer.WriteUInt32(ServerToExternalSiteRequests);
                }

                if (this.ServerCPUAborts != 0)
                {
                    // ServerCPUAborts is written last but carries field number 9.
                    writer.WriteTag(9, FastWireType.Varint);
                    writer.WriteUInt32(ServerCPUAborts);
                }
            }

            /// <summary>
            /// Decodes by field number, so the out-of-order numbering in Serialize needs no
            /// matching order here. Each counter is simply overwritten when its field appears, and
            /// a counter whose field is absent keeps its current value.
            /// </summary>
            public void Deserialize(FastDeserializer reader)
            {
                int fieldNumber;
                FastWireType wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType))
                {
                    switch (fieldNumber)
                    {
                        case 1:
                            if (wireType == FastWireType.Varint) { GameId = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(1, "GameId");

                        case 2:
                            if (wireType == FastWireType.Varint) { CodeTicks = reader.ReadInt64(); continue; }
                            throw new FastSerialization.FastDeserializationException(2, "CodeTicks");

                        case 3:
                            if (wireType == FastWireType.Varint) { ServerToClientBytesSent = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(3, "ServerToClientBytesSent");

                        case 4:
                            if (wireType == FastWireType.Varint) { ServerToClientBytesReceived = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(4, "ServerToClientBytesReceived");

                        case 10:
                            if (wireType == FastWireType.Varint) { ServerToClientMessagesSent = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(10, "ServerToClientMessagesSent");

                        case 11:
                            if (wireType == FastWireType.Varint) { ServerToClientMessagesReceived = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(11, "ServerToClientMessagesReceived");

                        case 5:
                            if (wireType == FastWireType.Varint) { ServerToWebserviceBytesSent = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(5, "ServerToWebserviceBytesSent");

                        case 6:
                            if (wireType == FastWireType.Varint) { ServerToWebserviceBytesReceived = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(6, "ServerToWebserviceBytesReceived");

                        case 14:
                            if (wireType == FastWireType.Varint) { ServerToWebserviceRequests = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(14, "ServerToWebserviceRequests");

                        case 15:
                            if (wireType == FastWireType.Varint) { ServerToWebserviceRequestsError = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(15, "ServerToWebserviceRequestsError");
 
                        case 16:
                            if (wireType == FastWireType.Varint) { ServerToWebserviceRequestsFailed = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(16, "ServerToWebserviceRequestsFailed");

                        case 17:
                            if (wireType == FastWireType.Varint) { ServerToWebserviceRequestsTime = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(17, "ServerToWebserviceRequestsTime");

                        case 7:
                            if (wireType == FastWireType.Varint) { ServerToExternalSiteBytesSent = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(7, "ServerToExternalSiteBytesSent");

                        case 8:
                            if (wireType == FastWireType.Varint) { ServerToExternalSiteBytesReceived = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(8, "ServerToExternalSiteBytesReceived");

                        case 12:
                            if (wireType == FastWireType.Varint) { ServerToExternalSiteRequests = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(12, "ServerToExternalSiteRequests");

                        case 9:
                            if (wireType == FastWireType.Varint) { ServerCPUAborts = reader.ReadUInt32(); continue; }
                            throw new FastSerialization.FastDeserializationException(9, "ServerCPUAborts");

                        // Field 13 and any number above 17 end up here and are skipped according
                        // to their wire type.
                        default:
                            reader.Skip(fieldNumber, wireType);
                            break;                                
                    } // Switch
                } // While
            }

            /// <summary>
            /// Mirrors Serialize field for field. For a record with only GameId 7 set, the result
            /// is GetTagSize(1) plus GetUInt32Size(7), and every zero counter adds nothing.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // Because the comparison is by reference, the stored total is returned for the
                // same id even if a counter changed since it was computed. A fresh count needs a
                // new id.
                if (cachedSizeId == sizeCacheId) { return cachedSize; }
                
                int size = 0;
                if (this.GameId != 0)
                {
                    size += FastSerializerSize.GetTagSize(1);
                    size += FastSerializerSize.GetUInt32Size(this.GameId);
                }

                if (this.CodeTicks != 0)
                {
                    size += FastSerializerSize.GetTagSize(2);
                    size += FastSerializerSize.GetInt64Size(this.CodeTicks);
                }

                if (this.ServerToClientBytesSent != 0)
                {
                    size += FastSerializerSize.GetTagSize(3);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToClientBytesSent);
                }

                if (this.ServerToClientBytesReceived != 0)
                {
                    size += FastSerializerSize.GetTagSize(4);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToClientBytesReceived);
                }

                if (this.ServerToClientMessagesSent != 0)
                {
                    size += FastSerializerSize.GetTagSize(10);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToClientMessagesSent);
                }

                if (this.ServerToClientMessagesReceived != 0)
                {
                    size += FastSerializerSize.GetTagSize(11);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToClientMessagesReceived);
                }

                if (this.ServerToWebserviceBytesSent != 0)
                {
                    size += FastSerializerSize.GetTagSize(5);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToWebserviceBytesSent);
                }

                if (this.ServerToWebserviceBytesReceived != 0)
                {
                    size += FastSerializerSize.GetTagSize(6);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToWebserviceBytesReceived);
                }

                if (this.ServerToWebserviceRequests != 0)
                {
                    size += FastSerializerSize.GetTagSize(14);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToWebserviceRequests);
                }

                if (this.ServerToWebserviceRequestsError != 0)
                {
                    size += FastSerializerSize.GetTagSize(15);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToWebserviceRequestsError);
                }

                if (this.ServerToWebserviceRequestsFailed != 0)
                {
                    size += FastSerializerSize.GetTagSize(16);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToWebserviceRequestsFailed);
                }

                if (this.ServerToWebserviceRequestsTime != 0)
                {
                    size += FastSerializerSize.GetTagSize(17);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToWebserviceRequestsTime);
                }

                if (this.ServerToExternalSiteBytesSent != 0)
                {
                    size += FastSerializerSize.GetTagSize(7);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToExternalSiteBytesSent);
                }

                if (this.ServerToExternalSiteBytesReceived != 0)
                {
                    size += FastSerializerSize.GetTagSize(8);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToExternalSiteBytesReceived);
                }

                if (this.ServerToExternalSiteRequests != 0)
                {
                    size += FastSerializerSize.GetTagSize(12);
                    size += FastSerializerSize.GetUInt32Size(this.ServerToExternalSiteRequests);
                }

                if (this.ServerCPUAborts != 0)
                {
                    size += FastSerializerSize.GetTagSize(9);
                    size += FastSerializerSize.GetUInt32Size(this.ServerCPUAborts);
                }

                // The id and total are saved together, only after the whole sum is done.
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }

        public partial class ServerHeartbeatSuccess : IFastSerializable
        {
            /// <summary>
            /// Holds the last sizeCacheId, compared by reference like the other records' caches. It
            /// starts as null.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string _State;
            private List<string> _APIEndpoints;

            public string State
            {
                get { return _State; }
                set { _State = value; }
            }

            public List<string> APIEndpoints
            {
                get { return _APIEndpoints; }
                set { _APIEndpoints = value; }
            }

            /// <summary>
            /// The State (field 1) is written first, then each non-null API endpoint as its own
            /// field 2 entry. An empty or null list writes nothing for field 2.
            /// </summary>
            public void Serialize(FastSerializer writer, object sizeCacheId)
            {
                // A null State is omitted, while an empty string is not null and is still written
                // as field 1.
                if (this.State != null)
                {
                    writer.WriteTag(1, FastWireType.LengthDelimited);
                    writer.WriteString(State);
                }

                if (this.APIEndpoints != null && this.APIEndpoints.Count > 0)
                {
                    foreach (string elem in APIEndpoints)
                    {
                        // Null entries are left out, so the count read back can be lower than
                        // the count written.
                        if (elem != null)
                        {
                            // Each endpoint gets its own field 2 tag, the same
                            // one-entry-per-element form that the other string and message lists
                            // use.
                            writer.WriteTag(2, FastWireType.LengthDelimited);
                            writer.WriteString(elem);
                        }
                    }
                }
            }
        }
    }
}
