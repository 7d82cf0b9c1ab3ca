using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		public partial class identifier201 : identifier954
		{
			/* Tag 10: optional DateTime */
			public long identifier211
			{
				// A value of 0 is never written for tag 10, so after a round trip it cannot be
				// told apart from an absent field.
				get { return dateTimeValueField; }
				set { dateTimeValueField = value; }
			}
			
			/* Tag 11: repeated ArrayProperties */
			public System.Collections.Generic.List<identifier76.identifier214> identifier212
			{
				// Null and empty lists both write nothing. A fresh object that reads no tag 11
				// keeps this list null, not empty.
				get { return arrayValueField; }
				set { arrayValueField = value; }
			}
			
			/* Tag 12: repeated ObjectProperties */
			public System.Collections.Generic.List<identifier76.identifier198> identifier213
			{
				get { return objectValueField; }
				set { objectValueField = value; }
			}
			
			/// <summary>
			/// Writes only non-default fields, in tag order. Every skip condition here is repeated
			/// in CalculateSize; change both together so the computed size matches the bytes
			/// written.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				// The enum is compared with its default, numeric 0. That member is never sent, and
				// it is what a reader gets when tag 1 is absent.
				if (identifier202 != default(DataType)) {
					writer.WriteTag(1, identifier958.Varint);
					writer.WriteInt32((int)this.identifier202);
				}
				if (identifier203 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(this.identifier203);
				}
				if (identifier204 != 0) {
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteInt32(identifier204);
				}
				if (identifier205 != 0) {
					writer.WriteTag(4, identifier958.Varint);
					writer.WriteUInt32(identifier205);
				}
				if (identifier206 != 0) {
					writer.WriteTag(5, identifier958.Varint);
					writer.WriteInt64(identifier206);
				}
				if (this.identifier207 != false) {
					writer.WriteTag(6, identifier958.Varint);
					writer.WriteBool(this.identifier207);
				}
				// Comparing with 0 also drops -0.0, which then reads back as +0.0. NaN is not
				// equal to 0, so NaN is written.
				if (this.identifier208 != 0) {
					writer.WriteTag(7, identifier958.Fixed32);
					writer.WriteFloat(this.identifier208);
				}
				if (identifier209 != 0) {
					writer.WriteTag(8, identifier958.Fixed64);
					writer.WriteDouble(this.identifier209);
				}
				// Only null is omitted. An empty byte array is still written and reads back as
				// empty. The string at tag 2 follows the same rule.
				if (this.identifier210 != null) {
					writer.WriteTag(9, identifier958.LengthDelimited);
					writer.WriteBytes(this.identifier210);
				}
				if (this.identifier211 != 0) {
					writer.WriteTag(10, identifier958.Varint);
					writer.WriteInt64(this.identifier211);
				}
				// Each non-null element gets its own tag 11 record, in list order. Null entries
				// are dropped, so a list of N items can read back with fewer.
				if (identifier212 != null && identifier212.Count > 0) {
					foreach(var element in identifier212) {
						if (element != null)	{
							writer.WriteTag(11, identifier958.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			
				if (identifier213 != null && identifier213.Count > 0) {
					foreach(var element in identifier213) {
						if (element != null)	{
							writer.WriteTag(12, identifier958.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}
			
			/// <summary>
			/// Reads until ReadHeader reports no more fields. Tags may come in any order and may
			/// repeat: a scalar keeps the last value seen, and a list field appends.
			/// </summary>
			public void Deserialize(identifier978 reader)
			{
				int field;
				identifier958 type;
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				// Unknown tags are skipped rather than rejected, so a message carrying fields this
				// class does not define still parses.
				default:
					reader.Skip(field, type);
					break;
				case 1:
					// A known tag with the wrong wire type throws, carrying the tag number and the
					// field name.
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(1, "ValueType");
					}
					// The cast does not check the range, so an unrecognised number is kept as-is
					// in the enum field.
					identifier202 = (DataType)reader.ReadInt32();
					break;
				case 2:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(2, "String");
					}
					identifier203 = reader.ReadString();
					break;
				case 3:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(3, "Int");
					}
					identifier204 = reader.ReadInt32();
					break;
				case 4:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(4, "UInt");
					}
					identifier205 = reader.ReadUInt32();
					break;
				case 5:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(5, "Long");
					}
					identifier206 = reader.ReadInt64();
					break;
				case 6:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(6, "Bool");
					}
					identifier207 = reader.ReadBool();
					break;
				case 7:
					if (type != identifier958.Fixed32) {
						throw new identifier973.identifier974(7, "Float");
					}
					identifier208 = reader.ReadFloat();
					break;
				case 8:
					if (type != identifier958.Fixed64) {
						throw new identifier973.identifier974(8, "Double");
					}
					identifier209 = reader.ReadDouble();
					break;
				case 9:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(9, "ByteArray");
					}
					identifier210 = reader.ReadBytes();
					break;
				case 10:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(10, "DateTime");
					}
					identifier211 = reader.ReadInt64();
					break;
				case 11:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(11, "ArrayProperties");
					}
					// The list is created only when the first element arrives. Reading into an
					// object that already has a list appends to that list.
					if (identifier212 == null) {
						identifier212 = new global::System.Collections.Generic.List<identifier76.identifier214>();
					}
					identifier212.Add(reader.ReadMessage<identifier76.identifier214>(new identifier76.identifier214()));
					break;
				case 12:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(12, "ObjectProperties");
					}
					if (identifier213 == null) {
						identifier213 = new global::System.Collections.Generic.List<identifier76.identifier198>();
					}
					identifier213.Add(reader.ReadMessage<identifier76.identifier198>(new identifier76.identifier198()));
					break;
				}
			}
			
			/// <summary>
			/// Returns the cached size when the same token is passed again, compared by reference.
			/// Use a new token for each encoding pass. Changing fields and then passing the same
			/// token returns a stale size.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (identifier202 != default(DataType)) {
					result += identifier979.GetTagSize(1) + 
					identifier979.GetInt32Size((int)this.identifier202);
				}
				if (identifier203 != null) {
					result += identifier979.GetTagSize(2) + 
					identifier979.GetStringSize(this.identifier203);
				}
				if (identifier204 != 0) {
					result += identifier979.GetTagSize(3) + 
					identifier979.GetInt32Size(identifier204);
				}
				if (identifier205 != 0) {
					result += identifier979.GetTagSize(4) + 
					identifier979.GetUInt32Size(identifier205);
				}
				if (identifier206 != 0) {
					result += identifier979.GetTagSize(5) + 
					identifier979.GetInt64Size(identifier206);
				}
				if (this.identifier207 != false) {
					result += identifier979.GetTagSize(6) + 
					identifier979.GetBoolSize(this.identifier207);
				}
				if (this.identifier208 != 0) {
					result += identifier979.GetTagSize(7) + 
					identifier979.GetFloatSize(this.identifier208);
				}
				if (identifier209 != 0) {
					result += identifier979.GetTagSize(8) + 
					identifier979.GetDoubleSize(this.identifier209);
				}
				if (this.identifier210 != null) {
					result += identifier979.GetTagSize(9) + 
					identifier979.GetBytesSize(this.identifier210);
				}
				if (this.identifier211 != 0) {
					result += identifier979.GetTagSize(10) + 
					identifier979.GetInt64Size(this.identifier211);
				}
				if (identifier212 != null && identifier212.Count > 0) {
					foreach (var element in identifier212) {
						if (element == null)	{
							continue;
						}
						// Children get the same token, so within one pass each nested size is
						// computed once and then served from its cache.
						result += identifier979.GetTagSize(11) +
						identifier979.GetMessageSize(element, sizeCacheId);
					}
				}

				if (identifier213 != null && identifier213.Count > 0) {
					foreach (var element in identifier213) {
						if (element == null)	{
							continue;
						}
						result += identifier979.GetTagSize(12) +
						identifier979.GetMessageSize(element, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		public partial class identifier214 : identifier954
		{
			/// <summary>
			/// Pairs an int index with a nested identifier201. That type can itself hold lists of
			/// this type, so values can nest to any depth.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 215 : Index */
			int index;
			/* Name 216 : Value */
			identifier76.identifier201 entryValue;
			
			/* Tag 1: optional int32 index */
			public int identifier215
			{
				get { return index; }
				set { index = value; }
			}
			
			/* Tag 2: optional value */
			public identifier76.identifier201 identifier216
			{
				get { return entryValue; }
				set { entryValue = value; }
			}
			
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				// Index 0 is not written, but a reader gets 0 for a missing tag 1, so index 0
				// still round-trips.
				if (identifier215 != 0) {
					writer.WriteTag(1, identifier958.Varint);
					writer.WriteInt32(this.identifier215);
				}
				if (identifier216 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteMessage(this.identifier216, sizeCacheId);
				}
			}
			
			public void Deserialize(identifier978 reader)
			{
				int field;
				identifier958 type;
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(1, "Index");
					}
					identifier215 = reader.ReadInt32();
					break;
				case 2:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(2, "Value");
					}
					// A second tag 2 replaces the earlier value with a fresh object instead of
					// merging into it.
					identifier216 = reader.ReadMessage<identifier201>(new identifier201());
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (identifier215 != 0) {
					result += identifier979.GetTagSize(1) + 
					identifier979.GetInt32Size(this.identifier215);
				}
				if (identifier216 != null) {
					result += identifier979.GetTagSize(2) + 
					identifier979.GetMessageSize(this.identifier216, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
	}
}
