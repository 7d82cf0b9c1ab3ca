/*
 * Carries the arguments for loading objects whose index matches given values: table, index name,
 * the index values and a limit, and converts them to and from protocol buffer wire format.
 * Serialize, CalculateSize and Deserialize share field numbers 1 to 4, and the first two apply
 * identical skip rules so the size matches the bytes written. Null strings, null or empty lists,
 * null list entries and a Limit of 0 are omitted.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public class BigDBLoadMatchingObjectsArguments : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			private string table;
			public string Table { get { return table; } set { table = value; } }
			private string index;
			public string Index { get { return index; } set { index = value; } }
			private List<PlayerIOClient.Internal.Channel.ValueObject> indexValue;
			public List<PlayerIOClient.Internal.Channel.ValueObject> IndexValue { get { return indexValue; } set { indexValue = value; } }
			private int limit;
			public int Limit { get { return limit; } set { limit = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {
				if (Table != null) {
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Index != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(Index);
				}
				if (IndexValue != null && IndexValue.Count > 0) foreach (PlayerIOClient.Internal.Channel.ValueObject msg in IndexValue) {
					if (msg == null) continue;
					writer.WriteTag(3, WireFormat.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				// Zero is the default and is not sent; a reader that sees no field 4 keeps Limit
				// at 0.
				if (Limit != (0)) {
					writer.WriteTag(4, WireFormat.Varint);
					writer.WriteInt32(Limit);
				}
			}
			public void Deserialize(CodedInputStream reader) {
				int tag; WireFormat traits; int fieldNumber;
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(1, "Table");
							Table = reader.ReadString();
							break;
						case 2:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(2, "Index");
							Index = reader.ReadString();
							break;
						case 3:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(3, "IndexValue");
							// Each tag 3 appends one ValueObject, so values keep their wire order
							// and a preset list is extended.
							if (IndexValue == null)
								IndexValue = new List<PlayerIOClient.Internal.Channel.ValueObject>();
							IndexValue.Add(reader.ReadMessage<PlayerIOClient.Internal.Channel.ValueObject>(new PlayerIOClient.Internal.Channel.ValueObject()));
							break;
						case 4:
							if (traits != (WireFormat.Varint))
								throw new ProtocolBufferException.InvalidArgument(4, "Limit");
							// Field 4 here is a varint limit, unlike field 4 in the index range
							// arguments, which is a stop value.
							Limit = (reader.ReadInt32());
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Cached per sizeCacheId reference. Example: with Table "t" and nothing else, a
			/// one-byte tag plus a length byte and one data byte gives 3.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (Table != null) {
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(1);
					__pb_size += CodedOutputStreamComputeSize.GetStringSize(Table);
				}
				if (Index != null) {
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(2);
					__pb_size += CodedOutputStreamComputeSize.GetStringSize(Index);
				}
				if (IndexValue != null && IndexValue.Count > 0) foreach (PlayerIOClient.Internal.Channel.ValueObject msg in IndexValue) {
					if (msg == null) continue;
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(3);
					__pb_size += CodedOutputStreamComputeSize.GetMessageSize(msg, sizeCacheId);
				}
				if (Limit != (0)) {
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(4);
					__pb_size += CodedOutputStreamComputeSize.GetInt32Size(Limit);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
