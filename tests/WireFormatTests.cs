/*
 * Tests the protocol buffer reader and writer: the byte layout and round trip of every scalar
 * kind, nested messages and their length limits, skipping of unknown fields, errors on truncated
 * or malformed input, and the nesting depth limit. Node is a small hand-written message used
 * throughout. Write runs a writing action on a CodedOutputStream over a MemoryStream and returns
 * the flushed bytes. Reading is checked through both a stream-backed and a buffer-backed
 * CodedInputStream.
 */
using System;
using System.IO;
using System.Linq;
using PlayerIOClient.Internal;
using Xunit;

namespace PlayerIOClient.Tests
{
	public class WireFormatTests
	{
		/// <summary>
		/// Field 2 (child) is written before field 1 so that a child reading past its limit would
		/// take the parent's value.
		/// </summary>
		class Node : IMessageLite
		{
			/// <summary>
			/// Value is written as field 1, a varint, and Child as field 2, a length-delimited
			/// message.
			/// </summary>
			public int Value;
			public Node Child;

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (Child != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteMessage(Child, sizeCacheId);
				}
				writer.WriteTag(1, WireFormat.Varint);
				writer.WriteInt32(Value);
			}

			public void Deserialize(CodedInputStream reader)
			{
				int field; WireFormat type;
				// Reads until ReadHeader returns false, either at the end of the input or at the
				// end of the current message. A field that is neither 1 nor 2 is skipped.
				while (reader.ReadHeader(out field, out type))
					if (field == 1) Value = reader.ReadInt32();
					else if (field == 2) Child = reader.ReadMessage(new Node());
					else reader.Skip(field, type);
			}

			public int CalculateSize(object cacheId)
			{
				// This must equal the serialized length exactly, because a parent writes it as the
				// child's length prefix.
				int size = CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetInt32Size(Value);
				if (Child != null)
					size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(Child, cacheId);
				return size;
			}
		}

		static Node Chain(int depth, int value = 1)
		{
			// Builds depth + 1 nodes with counting values, so Chain(3, -5) holds -5, -4, -3 and
			// -2.
			return new Node { Value = value, Child = depth == 0 ? null : Chain(depth - 1, value + 1) };
		}

		static byte[] Write(Action<CodedOutputStream> write)
		{
			var stream = new MemoryStream();
			var writer = new CodedOutputStream(stream);
			write(writer);
			// Flush pushes any buffered bytes into the stream before ToArray reads it.
			writer.Flush();
			return stream.ToArray();
		}

		[Fact]
		public void EveryScalarKindRoundTrips()
		{
			// 6000+ bytes: crosses the 4 KB buffers on both the writing and the stream reading side.
			string text = new string('é', 3000) + "日本";
			var bytes = Write(w => {
				w.WriteTag(1, WireFormat.Fixed64); w.WriteDouble(-1.5);
				w.WriteTag(2, WireFormat.Fixed32); w.WriteFloat(3.25f);
				w.WriteTag(3, WireFormat.Varint); w.WriteInt32(-1);
				w.WriteTag(4, WireFormat.Varint); w.WriteInt64(long.MinValue);
				w.WriteTag(5, WireFormat.Varint); w.WriteUInt32(uint.MaxValue);
				w.WriteTag(6, WireFormat.Varint); w.WriteUInt64(ulong.MaxValue);
				w.WriteTag(7, WireFormat.Varint); w.WriteSInt32(-2);
				w.WriteTag(8, WireFormat.Varint); w.WriteSInt64(long.MinValue);
				w.WriteTag(9, WireFormat.Fixed32); w.WriteFixed32(0xDEADBEEF);
				w.WriteTag(10, WireFormat.Fixed64); w.WriteFixed64(0x0102030405060708);
				w.WriteTag(11, WireFormat.Fixed32); w.WriteSFixed32(-3);
				w.WriteTag(12, WireFormat.Fixed64); w.WriteSFixed64(-4);
				w.WriteTag(13, WireFormat.Varint); w.WriteBool(true);
				w.WriteTag(14, WireFormat.LengthDelimited); w.WriteString("");
				w.WriteTag(15, WireFormat.LengthDelimited); w.WriteString(text);
				w.WriteTag(16, WireFormat.LengthDelimited); w.WriteBytes(new byte[] { 0, 255 });
			});
			// 17 tag bytes (field 16 needs two), then the values.
			Assert.Equal(17 + 8 + 4 + 10 + 10 + 5 + 10 + 1 + 10 + 4 + 8 + 4 + 8 + 1 + 1 + 6008 + 3, bytes.Length);
			// Worked varint example: the tag is 1 << 3 | 0 = 0x08. The low seven bits of 150 are
			// 0x16, which with the continuation bit gives 0x96, and 150 >> 7 = 1.
			Assert.Equal(new byte[] { 0x08, 0x96, 0x01 }, Write(w => { w.WriteTag(1, WireFormat.Varint); w.WriteInt32(150); }));
			// Field 9 starts at offset 66, the sum of the eight earlier fields at 9 + 5 + 11 + 11
			// + 6 + 11 + 2 + 11 bytes. Its tag is 9 << 3 | 5 = 0x4D, followed by the value in
			// little-endian order.
			Assert.Equal(new byte[] { 0x4D, 0xEF, 0xBE, 0xAD, 0xDE }, bytes.Skip(66).Take(5));
			Assert.Equal(10, CodedOutputStreamComputeSize.GetInt32Size(-1));
			Assert.Equal(6008, CodedOutputStreamComputeSize.GetStringSize(text));

			foreach (var r in new[] { new CodedInputStream(new MemoryStream(bytes)), new CodedInputStream(IBufferSerializer.CreateInstance(bytes)) }) {
				int expected = 0;
				// Reads the next header and checks that the field numbers arrive as 1, 2, 3 and so
				// on in order.
				Func<CodedInputStream> next = () => {
					int field; WireFormat type;
					Assert.True(r.ReadHeader(out field, out type));
					Assert.Equal(++expected, field);
					return r;
				};
				Assert.Equal(-1.5, next().ReadDouble());
				Assert.Equal(3.25f, next().ReadFloat());
				Assert.Equal(-1, next().ReadInt32());
				Assert.Equal(long.MinValue, next().ReadInt64());
				Assert.Equal(uint.MaxValue, next().ReadUInt32());
				Assert.Equal(ulong.MaxValue, next().ReadUInt64());
				Assert.Equal(-2, next().ReadSInt32());
				Assert.Equal(long.MinValue, next().ReadSInt64());
				Assert.Equal(0xDEADBEEF, next().ReadFixed32());
				Assert.Equal(0x0102030405060708UL, next().ReadFixed64());
				Assert.Equal(-3, next().ReadSFixed32());
				Assert.Equal(-4L, next().ReadSFixed64());
				Assert.True(next().ReadBool());
				Assert.Equal("", next().ReadString());
				Assert.Equal(text, next().ReadString());
				Assert.Equal(new byte[] { 0, 255 }, next().ReadBytes());
				// After the last field, ReadHeader returns false instead of throwing.
				Assert.False(r.ReadHeader(out _, out _));
			}
		}

		[Fact]
		public void NestedMessagesStayWithinTheirLimitsAndSerializeToExactSize()
		{
			var root = Chain(3, -5);
			var bytes = Serializer.Serialize(root);
			// The serialized length must match CalculateSize, and serializing to a stream must
			// give the same bytes as serializing to an array.
			Assert.Equal(root.CalculateSize(new object()), bytes.Length);
			var stream = new MemoryStream();
			Serializer.Serialize(stream, root);
			Assert.Equal(bytes, stream.ToArray());

			var back = Serializer.Deserialize<Node>(bytes);
			// Each nested value comes back at its own level, which shows that no child read its
			// parent's field 1.
			Assert.Equal(new[] { -5, -4, -3, -2 }, new[] { back.Value, back.Child.Value, back.Child.Child.Value, back.Child.Child.Child.Value });
			Assert.Null(back.Child.Child.Child.Child);

			// DeserializeList reads repeated field-1 messages. The first message carries a child
			// with value 8, and the second has no child.
			var list = Serializer.DeserializeList<Node>(Write(w => {
				w.WriteTag(1, WireFormat.LengthDelimited); w.WriteMessage(Chain(1, 7), null);
				w.WriteTag(1, WireFormat.LengthDelimited); w.WriteMessage(Chain(0, 9), null);
			}));
			Assert.Equal(new[] { 7, 9 }, list.Select(n => n.Value));
			Assert.Equal(8, list[0].Child.Value);
			// Empty input gives an empty list, not an error.
			Assert.Empty(Serializer.DeserializeList<Node>(new byte[0]));
		}

		[Fact]
		public void UnknownFieldsOfEveryWireTypeAreSkipped()
		{
			// Covers every wire type as an unknown field: a varint, a fixed64, a string, a group
			// holding a field and an empty nested group, and a fixed32. The final field 1 reads as
			// 42 only if each skip ended exactly at its field's end.
			var bytes = Write(w => {
				w.WriteTag(3, WireFormat.Varint); w.WriteInt64(-1);
				w.WriteTag(4, WireFormat.Fixed64); w.WriteDouble(1);
				w.WriteTag(5, WireFormat.LengthDelimited); w.WriteString("skip me");
				w.WriteTag(6, WireFormat.StartGroup);
				w.WriteTag(1, WireFormat.Varint); w.WriteInt32(99);
				w.WriteTag(7, WireFormat.StartGroup); w.WriteTag(7, WireFormat.EndGroup);
				w.WriteTag(6, WireFormat.EndGroup);
				w.WriteTag(8, WireFormat.Fixed32); w.WriteFixed32(1);
				w.WriteTag(1, WireFormat.Varint); w.WriteInt32(42);
			});
			Assert.Equal(42, Serializer.Deserialize<Node>(bytes).Value);
		}

		[Fact]
		public void TruncatedOrMalformedInputThrows()
		{
			// 12 03 [08 AD 02] 08 AC 02: every cut but the one at a top-level field boundary (5).
			var bytes = Serializer.Serialize(Chain(1, 300));
			// 300 encodes as 0xAC 0x02 and the child's 301 as 0xAD 0x02, so each cut listed ends
			// inside a tag, a length or a value.
			foreach (int length in new[] { 1, 2, 3, 4, 6, 7 })
				Assert.Throws<ProtocolBufferException.BufferUnderflow>(() => Serializer.Deserialize<Node>(bytes.Take(length).ToArray()));

			foreach (var bad in new[] {
				// field 0, wire type 7, lone end-group, 11-byte varint, negative length
				new byte[] { 0x00 }, new byte[] { 0x0F }, new byte[] { 0x1C },
				new byte[] { 0x08, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01 },
				new byte[] { 0x12, 0xFF, 0xFF, 0xFF, 0xFF, 0x0F },
			})
				Assert.Throws<ProtocolBufferException.InvalidProtocolBufferException>(() => Serializer.Deserialize<Node>(bad));
			// an unknown 5-byte field with 1 byte left; an unknown group never closed
			foreach (var cut in new[] { new byte[] { 0x2A, 0x05, 0x01 }, new byte[] { 0x33, 0x08, 0x01 } })
				Assert.Throws<ProtocolBufferException.BufferUnderflow>(() => Serializer.Deserialize<Node>(cut));

			// The tag just read is 0x08, so checking it against 0 throws.
			var input = IBufferSerializer.CreateInstance(new byte[] { 0x08, 0x01 });
			input.ReadTag();
			Assert.Throws<ProtocolBufferException.InvalidProtocolBufferException>(() => input.CheckLastTagWas(0));

			// WriteInt32(-1) needs 10 bytes, one more than this fixed 9-byte array holds, so the
			// write throws RefusingToSerialize.
			var tooSmall = new CodedOutputStream(new byte[9]);
			Assert.Throws<ProtocolBufferException.RefusingToSerialize>(() => tooSmall.WriteInt32(-1));
		}

		[Fact]
		public void NestingDeeperThan100Throws()
		{
			// Chain(100) nests 100 messages below the root and still reads back. Chain(101) adds
			// one more level and is rejected.
			Assert.Equal(1, Serializer.Deserialize<Node>(Serializer.Serialize(Chain(100))).Value);
			var tooDeep = Serializer.Serialize(Chain(101));
			Assert.Throws<ProtocolBufferException.InvalidProtocolBufferException>(() => Serializer.Deserialize<Node>(tooDeep));
		}
	}
}
