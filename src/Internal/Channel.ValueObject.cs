/*
 * Encodes one typed value for the wire. Field 1 is a DataType, fields 2 to 10 hold string, int,
 * uint, long, bool, float, double, byte-array and long date-time slots, and fields 11 and 12 hold
 * repeated ArrayProperty and ObjectProperty lists. Serialize writes each slot only when it differs
 * from its default, and CalculateSize uses identical tests so the declared size matches.
 * Deserialize fills whichever fields arrive and rejects a known field with the wrong wire type.
 * ArrayProperty attaches an int Index to a nested ValueObject, and sizing and writing pass the
 * same sizeCacheId down through every level.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class ValueObject : IMessageLite
		{
			/* Tag 10: optional DateTime */
			public long DateTimeValue
			{
				get { return dateTimeValueField; }
				set { dateTimeValueField = value; }
			}
			
			/* Tag 11: repeated ArrayProperties */
			public System.Collections.Generic.List<Channel.ArrayProperty> ArrayProperties
			{
				get { return arrayValueField; }
				set { arrayValueField = value; }
			}
			
			/* Tag 12: repeated ObjectProperties */
			public System.Collections.Generic.List<Channel.ObjectProperty> ObjectProperties
			{
				get { return objectValueField; }
				set { objectValueField = value; }
			}
			
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// Every non-default slot is written whatever ValueType says, so a value with both
				// IntValue and StringValue set sends both. A ValueType equal to default(DataType)
				// is not sent and decodes back to that default.
				if (ValueType != default(DataType)) {
					writer.WriteTag(1, WireFormat.Varint);
					writer.WriteInt32((int)this.ValueType);
				}
				if (StringValue != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(this.StringValue);
				}
				// Zero numbers are not written and decode as zero, so 0 and absent cannot be told
				// apart. Under protobuf int32 varint rules a negative IntValue takes ten bytes.
				if (IntValue != 0) {
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteInt32(IntValue);
				}
				if (UIntValue != 0) {
					writer.WriteTag(4, WireFormat.Varint);
					writer.WriteUInt32(UIntValue);
				}
				if (LongValue != 0) {
					writer.WriteTag(5, WireFormat.Varint);
					writer.WriteInt64(LongValue);
				}
				if (this.BoolValue != false) {
					writer.WriteTag(6, WireFormat.Varint);
					writer.WriteBool(this.BoolValue);
				}
				// FloatValue and DoubleValue use fixed 4- and 8-byte encodings. A value of -0.0
				// compares equal to 0 and is dropped, so it comes back as +0.0, whereas NaN
				// compares unequal and is written.
				if (this.FloatValue != 0) {
					writer.WriteTag(7, WireFormat.Fixed32);
					writer.WriteFloat(this.FloatValue);
				}
				if (DoubleValue != 0) {
					writer.WriteTag(8, WireFormat.Fixed64);
					writer.WriteDouble(this.DoubleValue);
				}
				// Only null is skipped here, so an empty byte array is still written as a
				// zero-length record.
				if (this.ByteArrayValue != null) {
					writer.WriteTag(9, WireFormat.LengthDelimited);
					writer.WriteBytes(this.ByteArrayValue);
				}
				// DateTimeValue is sent as a plain int64 varint, and a value of 0 is left out like
				// the other numbers.
				if (this.DateTimeValue != 0) {
					writer.WriteTag(10, WireFormat.Varint);
					writer.WriteInt64(this.DateTimeValue);
				}
				// Nested lists are written as one length-delimited record per non-null element,
				// with array items under tag 11 and object items under tag 12.
				if (ArrayProperties != null && ArrayProperties.Count > 0) {
					foreach(var element in ArrayProperties) {
						if (element != null)	{
							writer.WriteTag(11, WireFormat.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			
				if (ObjectProperties != null && ObjectProperties.Count > 0) {
					foreach(var element in ObjectProperties) {
						if (element != null)	{
							writer.WriteTag(12, WireFormat.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}
			
			public void Deserialize(CodedInputStream reader)
			{
				int field;
				WireFormat type;
				// For a scalar field that appears more than once, the last value read wins.
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(1, "ValueType");
					}
					// The int is cast to DataType without checking it against the enum's members.
					ValueType = (DataType)reader.ReadInt32();
					break;
				case 2:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(2, "String");
					}
					StringValue = reader.ReadString();
					break;
				case 3:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(3, "Int");
					}
					IntValue = reader.ReadInt32();
					break;
				case 4:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(4, "UInt");
					}
					UIntValue = reader.ReadUInt32();
					break;
				case 5:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(5, "Long");
					}
					LongValue = reader.ReadInt64();
					break;
				case 6:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(6, "Bool");
					}
					BoolValue = reader.ReadBool();
					break;
				case 7:
					if (type != WireFormat.Fixed32) {
						throw new ProtocolBufferException.InvalidArgument(7, "Float");
					}
					FloatValue = reader.ReadFloat();
					break;
				case 8:
					if (type != WireFormat.Fixed64) {
						throw new ProtocolBufferException.InvalidArgument(8, "Double");
					}
					DoubleValue = reader.ReadDouble();
					break;
				case 9:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(9, "ByteArray");
					}
					ByteArrayValue = reader.ReadBytes();
					break;
				case 10:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(10, "DateTime");
					}
					DateTimeValue = reader.ReadInt64();
					break;
				case 11:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(11, "ArrayProperties");
					}
					// Array and object items are appended, so the decoded lists keep the element
					// order from the input.
					if (ArrayProperties == null) {
						ArrayProperties = new global::System.Collections.Generic.List<Channel.ArrayProperty>();
					}
					ArrayProperties.Add(reader.ReadMessage<Channel.ArrayProperty>(new Channel.ArrayProperty()));
					break;
				case 12:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(12, "ObjectProperties");
					}
					if (ObjectProperties == null) {
						ObjectProperties = new global::System.Collections.Generic.List<Channel.ObjectProperty>();
					}
					ObjectProperties.Add(reader.ReadMessage<Channel.ObjectProperty>(new Channel.ObjectProperty()));
					break;
				}
			}
			
			/// <summary>
			/// Example: a value with only IntValue = 5 counts just the tag-3 term plus
			/// GetInt32Size(5), which is one tag byte and one varint byte under protobuf rules, 2
			/// bytes in all. Serialize writes exactly those bytes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (ValueType != default(DataType)) {
					result += CodedOutputStreamComputeSize.GetTagSize(1) + 
					CodedOutputStreamComputeSize.GetInt32Size((int)this.ValueType);
				}
				if (StringValue != null) {
					result += CodedOutputStreamComputeSize.GetTagSize(2) + 
					CodedOutputStreamComputeSize.GetStringSize(this.StringValue);
				}
				if (IntValue != 0) {
					result += CodedOutputStreamComputeSize.GetTagSize(3) + 
					CodedOutputStreamComputeSize.GetInt32Size(IntValue);
				}
				if (UIntValue != 0) {
					result += CodedOutputStreamComputeSize.GetTagSize(4) + 
					CodedOutputStreamComputeSize.GetUInt32Size(UIntValue);
				}
				if (LongValue != 0) {
					result += CodedOutputStreamComputeSize.GetTagSize(5) + 
					CodedOutputStreamComputeSize.GetInt64Size(LongValue);
				}
				if (this.BoolValue != false) {
					result += CodedOutputStreamComputeSize.GetTagSize(6) + 
					CodedOutputStreamComputeSize.GetBoolSize(this.BoolValue);
				}
				if (this.FloatValue != 0) {
					result += CodedOutputStreamComputeSize.GetTagSize(7) + 
					CodedOutputStreamComputeSize.GetFloatSize(this.FloatValue);
				}
				if (DoubleValue != 0) {
					result += CodedOutputStreamComputeSize.GetTagSize(8) + 
					CodedOutputStreamComputeSize.GetDoubleSize(this.DoubleValue);
				}
				if (this.ByteArrayValue != null) {
					result += CodedOutputStreamComputeSize.GetTagSize(9) + 
					CodedOutputStreamComputeSize.GetBytesSize(this.ByteArrayValue);
				}
				if (this.DateTimeValue != 0) {
					result += CodedOutputStreamComputeSize.GetTagSize(10) + 
					CodedOutputStreamComputeSize.GetInt64Size(this.DateTimeValue);
				}
				// The same sizeCacheId is passed to nested messages, so each can return its own
				// cached size when the outer Serialize asks for it again during the same pass.
				if (ArrayProperties != null && ArrayProperties.Count > 0) {
					foreach (var element in ArrayProperties) {
						if (element == null)	{
							continue;
						}
						result += CodedOutputStreamComputeSize.GetTagSize(11) +
						CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
					}
				}

				if (ObjectProperties != null && ObjectProperties.Count > 0) {
					foreach (var element in ObjectProperties) {
						if (element == null)	{
							continue;
						}
						result += CodedOutputStreamComputeSize.GetTagSize(12) +
						CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		public partial class ArrayProperty : IMessageLite
		{
			/// <summary>
			/// Pairs an int index with a nested ValueObject. That type can itself hold lists of
			/// this type, so values can nest to any depth.
			/// </summary>
			object cachedSizeId;
			/// <summary>
			/// Holds the last computed size for the sizeCacheId reference stored alongside it.
			/// </summary>
			int cachedSize;
			/* Name 215 : Index */
			int index;
			/* Name 216 : Value */
			Channel.ValueObject entryValue;
			
			/* Tag 1: optional int32 index */
			public int Index
			{
				get { return index; }
				set { index = value; }
			}
			
			/* Tag 2: optional value */
			public Channel.ValueObject Value
			{
				get { return entryValue; }
				set { entryValue = value; }
			}
			
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// An Index of 0 is not written, so an entry at index 0 arrives without tag 1 and
				// decodes as 0 from the field default.
				if (Index != 0) {
					writer.WriteTag(1, WireFormat.Varint);
					writer.WriteInt32(this.Index);
				}
				// A null Value is left out, and the nested message is written under the caller's
				// sizeCacheId.
				if (Value != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteMessage(this.Value, sizeCacheId);
				}
			}
			
			public void Deserialize(CodedInputStream reader)
			{
				int field;
				WireFormat type;
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(1, "Index");
					}
					Index = reader.ReadInt32();
					break;
				case 2:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(2, "Value");
					}
					// Each tag-2 record decodes into a fresh ValueObject, so a repeated tag 2
					// replaces Value rather than merging into it.
					Value = reader.ReadMessage<ValueObject>(new ValueObject());
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				// Example: Index 3 with a null Value counts only GetTagSize(1) plus
				// GetInt32Size(3), matching the single record Serialize emits.
				int result = 0;
				if (Index != 0) {
					result += CodedOutputStreamComputeSize.GetTagSize(1) + 
					CodedOutputStreamComputeSize.GetInt32Size(this.Index);
				}
				if (Value != null) {
					result += CodedOutputStreamComputeSize.GetTagSize(2) + 
					CodedOutputStreamComputeSize.GetMessageSize(this.Value, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
	}
}
