/*
 * Carries the arguments for a range load over an index: table, index name, start and stop index
 * values and a result limit, and converts them to and from protocol buffer wire format. Serialize
 * writes fields 1 to 5 in order, CalculateSize sums the bytes of exactly the same fields under the
 * same skip rules, and Deserialize reads them back in any order. Null strings, null or empty
 * lists, null list entries and a zero Limit are left out, so a reader sees those as unset.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public class BigDBLoadIndexRangeArguments : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			private string table;
			public string Table { get { return table; } set { table = value; } }
			private string index;
			public string Index { get { return index; } set { index = value; } }
			private List<PlayerIOClient.Internal.Channel.ValueObject> startIndexValue;
			public List<PlayerIOClient.Internal.Channel.ValueObject> StartIndexValue { get { return startIndexValue; } set { startIndexValue = value; } }
			private List<PlayerIOClient.Internal.Channel.ValueObject> stopIndexValue;
			public List<PlayerIOClient.Internal.Channel.ValueObject> StopIndexValue { get { return stopIndexValue; } set { stopIndexValue = value; } }
			/// <summary>
			/// Zero means no limit is sent; any other value, including a negative one, goes on the
			/// wire.
			/// </summary>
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
				if (StartIndexValue != null && StartIndexValue.Count > 0) foreach (PlayerIOClient.Internal.Channel.ValueObject msg in StartIndexValue) {
					if (msg == null) continue;
					writer.WriteTag(3, WireFormat.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				if (StopIndexValue != null && StopIndexValue.Count > 0) foreach (PlayerIOClient.Internal.Channel.ValueObject msg in StopIndexValue) {
					if (msg == null) continue;
					writer.WriteTag(4, WireFormat.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				// Written as an int32 varint; under protobuf encoding a negative value takes ten
				// bytes.
				if (Limit != (0)) {
					writer.WriteTag(5, WireFormat.Varint);
					writer.WriteInt32(Limit);
				}
			}
			public void Deserialize(CodedInputStream reader) {
				int tag; WireFormat traits; int fieldNumber;
				// Loops until ReadHeader reports end of input; the tag is the field number, and
				// each known field checks its wire type first, throwing InvalidArgument on a
				// mismatch.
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
								throw new ProtocolBufferException.InvalidArgument(3, "StartIndexValue");
							// Start and stop values accumulate: every tag 3 or 4 appends one
							// ValueObject, read into a fresh instance.
							if (StartIndexValue == null)
								StartIndexValue = new List<PlayerIOClient.Internal.Channel.ValueObject>();
							StartIndexValue.Add(reader.ReadMessage<PlayerIOClient.Internal.Channel.ValueObject>(new PlayerIOClient.Internal.Channel.ValueObject()));
							break;
						case 4:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(4, "StopIndexValue");
							if (StopIndexValue == null)
								StopIndexValue = new List<PlayerIOClient.Internal.Channel.ValueObject>();
							StopIndexValue.Add(reader.ReadMessage<PlayerIOClient.Internal.Channel.ValueObject>(new PlayerIOClient.Internal.Channel.ValueObject()));
							break;
						case 5:
							if (traits != (WireFormat.Varint))
								throw new ProtocolBufferException.InvalidArgument(5, "Limit");
							// A repeated field 5 overwrites, so the last Limit on the wire wins.
							Limit = (reader.ReadInt32());
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Keyed on the reference identity of sizeCacheId; the same id returns the stored size
			/// even after fields change.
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
				if (StartIndexValue != null && StartIndexValue.Count > 0) foreach (PlayerIOClient.Internal.Channel.ValueObject msg in StartIndexValue) {
					if (msg == null) continue;
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(3);
					__pb_size += CodedOutputStreamComputeSize.GetMessageSize(msg, sizeCacheId);
				}
				if (StopIndexValue != null && StopIndexValue.Count > 0) foreach (PlayerIOClient.Internal.Channel.ValueObject msg in StopIndexValue) {
					if (msg == null) continue;
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(4);
					__pb_size += CodedOutputStreamComputeSize.GetMessageSize(msg, sizeCacheId);
				}
				// Example: Limit 200 costs one tag byte plus a two-byte varint, 3 bytes in all;
				// Limit 10 costs 2.
				if (Limit != (0)) {
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(5);
					__pb_size += CodedOutputStreamComputeSize.GetInt32Size(Limit);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
