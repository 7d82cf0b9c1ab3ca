/*
 * Reads and writes the protocol buffer wire format: tags, varints, zigzag and little-endian fixed
 * values, and length-prefixed strings and bytes. IBufferSerializer moves forward through its input
 * only. A caller reads a tag with ReadTag, then a value of the type that tag implies, or calls
 * SkipField for a tag it does not know. For a nested message it reads the length, calls PushLimit,
 * reads fields until ReadTag returns 0, then calls PopLimit with the value PushLimit returned.
 * OutputBufferSerializer does the matching writes, and its static Compute methods give the byte
 * count each write produces, so a byte array can be sized before writing into it.
 */
using System;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// A tag is the field number shifted left 3 bits with the wire type in the low 3 bits.
	/// Example: field 3, LengthDelimited gives 26 (0x1A).
	/// </summary>
	internal static class WireFormatSerializer
	{
		public static uint MakeTag(int fieldNumber, WireFormat wireType)
		{
			// Field numbers fit in 29 bits here; any higher bits are shifted out of the uint.
			return ((uint)fieldNumber << 3) | (uint)wireType;
		}
	}

	/// <summary>
	/// Reads raw wire values from a byte array, or from a stream through a 4 KB buffer.
	/// Positions count from the start of the input; a pushed limit stops reads at the end of
	/// the current length-delimited message.
	/// </summary>
	public class IBufferSerializer
	{
		/// <summary>
		/// Size of the refill buffer for stream input; byte array input uses the caller's array as
		/// the buffer.
		/// </summary>
		private const int StreamBufferSize = 4096;
		/// <summary>
		/// Bounds SkipField's recursion through nested groups, so deeply nested input throws
		/// instead of growing the call stack without end.
		/// </summary>
		private const int MaxGroupDepth = 100;

		/// <summary>
		/// Null for byte array input, which is how Refill knows there is nothing more to read.
		/// </summary>
		private readonly Stream input;
		private readonly byte[] buffer;
		/// <summary>
		/// Number of valid bytes in buffer; for stream input it is what the last Read returned,
		/// which can be less than the buffer length.
		/// </summary>
		private int bufferSize;
		/// <summary>
		/// Next byte to read; bufferPos == bufferSize means the buffer is used up.
		/// </summary>
		private int bufferPos;
		/// <summary>
		/// Input offset of buffer[0]; grows by the buffer size on each refill.
		/// </summary>
		private int bufferStart;
		/// <summary>
		/// Absolute input position where the current length-delimited message ends; int.MaxValue
		/// means no limit is pushed.
		/// </summary>
		private int currentLimit = int.MaxValue;
		/// <summary>
		/// The tag from the last ReadTag, 0 at an end; CheckLastTagWas compares against it.
		/// </summary>
		private uint lastTag;
		/// <summary>
		/// Current nesting of groups being skipped by SkipField.
		/// </summary>
		private int groupDepth;

		private IBufferSerializer(Stream input, byte[] buffer, int bufferSize)
		{
			this.input = input;
			this.buffer = buffer;
			this.bufferSize = bufferSize;
		}

		public static IBufferSerializer CreateInstance(Stream input)
		{
			// Starts with bufferSize 0, so the first read triggers Refill.
			return new IBufferSerializer(input, new byte[StreamBufferSize], 0);
		}

		public static IBufferSerializer CreateInstance(byte[] input)
		{
			// The whole array is already in the buffer, so once it is consumed Refill returns
			// false.
			return new IBufferSerializer(null, input, input.Length);
		}

		private int Position
		{
			// Example: after a 4096-byte refill is consumed and 10 bytes of the next one are read,
			// bufferStart is 4096 and Position is 4106.
			get { return bufferStart + bufferPos; }
		}

		private static ProtocolBufferException Truncated()
		{
			return new ProtocolBufferException.BufferUnderflow(
				"The input ended in the middle of a field or before the end of a length-delimited message.");
		}

		private static ProtocolBufferException Invalid(string message)
		{
			return new ProtocolBufferException.InvalidProtocolBufferException(message);
		}

		/// <summary>
		/// Only called with the buffer used up; a byte array input never refills.
		/// </summary>
		private bool Refill()
		{
			if (input == null)
				return false;
			// Must advance by the old bufferSize before it is overwritten, so Position stays
			// continuous across refills.
			bufferStart += bufferSize;
			bufferPos = 0;
			// A count of 0 from Read means the stream has ended.
			bufferSize = Math.Max(0, input.Read(buffer, 0, buffer.Length));
			return bufferSize > 0;
		}

		private byte ReadRawByte()
		{
			// The limit is checked first, so a read never passes the end of the current nested
			// message, even when more input follows.
			if (Position >= currentLimit || (bufferPos == bufferSize && !Refill()))
				throw Truncated();
			return buffer[bufferPos++];
		}

		/// <summary>
		/// Copies size bytes into sink, or skips them when sink is null.
		/// </summary>
		private void ReadRawBytes(int size, MemoryStream sink)
		{
			// Checked against the limit before copying; the input running out partway is caught in
			// the loop instead.
			if (size > currentLimit - Position)
				throw Truncated();
			while (size > 0) {
				if (bufferPos == bufferSize && !Refill())
					throw Truncated();
				// Copies at most what is left in the buffer, then refills, so for stream input a
				// long field can span several refills.
				int count = Math.Min(size, bufferSize - bufferPos);
				if (sink != null)
					sink.Write(buffer, bufferPos, count);
				bufferPos += count;
				size -= count;
			}
		}

		private byte[] ReadRawBytes(int size)
		{
			var sink = new MemoryStream();
			ReadRawBytes(size, sink);
			return sink.ToArray();
		}

		private int ReadLength()
		{
			// A length of 2^31 or more casts to a negative int and is rejected below.
			int length = (int)ReadRawVarint32();
			if (length < 0)
				throw Invalid("A length-delimited field had a negative size.");
			return length;
		}

		/// <summary>
		/// Returns 0 at the current limit or at the end of the input. Input that ends before a
		/// pushed limit is a truncated nested message.
		/// </summary>
		public uint ReadTag()
		{
			// This is the same end test as ReadRawByte, but reaching it here is a normal end
			// rather than an error.
			if (Position >= currentLimit || (bufferPos == bufferSize && !Refill())) {
				if (currentLimit != int.MaxValue && Position < currentLimit)
					throw Truncated();
				// lastTag is set to 0 as well, so CheckLastTagWas(0) passes after a clean end.
				return lastTag = 0;
			}
			lastTag = ReadRawVarint32();
			// Field number 0 and wire types 6 and 7 are rejected; example: tag 0x02 has field 0
			// and throws, while tag 0x08 is field 1 with wire type Varint.
			if ((lastTag >> 3) == 0 || (lastTag & 7) > (uint)WireFormat.Fixed32)
				throw Invalid("The input held an invalid tag (" + lastTag + ").");
			return lastTag;
		}

		public void SkipField(uint tag)
		{
			// The low 3 bits of the tag decide how many bytes to skip.
			switch ((WireFormat)(tag & 7)) {
				case WireFormat.Varint:
					// Reads the varint through to its last byte and drops the value.
					ReadRawVarint64();
					break;
				case WireFormat.Fixed64:
					ReadRawBytes(8, null);
					break;
				case WireFormat.LengthDelimited:
					// A negative size throws in ReadLength, and a size reaching past the limit
					// throws in ReadRawBytes, before anything is skipped.
					ReadRawBytes(ReadLength(), null);
					break;
				case WireFormat.Fixed32:
					ReadRawBytes(4, null);
					break;
				case WireFormat.StartGroup:
					if (++groupDepth > MaxGroupDepth)
						throw Invalid("Groups were nested more than " + MaxGroupDepth + " deep.");
					// The matching end tag has the same field number with wire type EndGroup;
					// example: start tag 11 (field 1, StartGroup) ends at tag 12.
					uint endTag = (tag & ~7u) | (uint)WireFormat.EndGroup;
					uint next;
					// Fields inside the group are skipped recursively, so a nested group raises
					// groupDepth again.
					while ((next = ReadTag()) != endTag) {
						// ReadTag returns 0 at the end of the input or at the limit, so the group
						// was never closed.
						if (next == 0)
							throw Truncated();
						SkipField(next);
					}
					--groupDepth;
					break;
				default:
					// An end-group tag with no matching start-group, or wire type 6 or 7.
					throw Invalid("The input held an unexpected tag (" + tag + ").");
			}
		}

		public void CheckLastTagWas(uint value)
		{
			// Called after a message or group is read, to check that it ended on the expected tag.
			if (lastTag != value)
				throw Invalid("A message ended on tag " + lastTag + " instead of tag " + value + ".");
		}

		/// <summary>
		/// Returns the limit to hand back to PopLimit.
		/// </summary>
		public int PushLimit(int byteLimit)
		{
			if (byteLimit < 0)
				throw Invalid("A length-delimited field had a negative size.");
			// A nested limit may not reach past the enclosing one, so an inner message cannot
			// claim its parent's bytes.
			if (byteLimit > currentLimit - Position)
				throw Truncated();
			int oldLimit = currentLimit;
			// Stored as an absolute position; example: at Position 20, a limit of 5 stops reads at
			// 25.
			currentLimit = Position + byteLimit;
			return oldLimit;
		}

		public void PopLimit(int oldLimit)
		{
			// Restores the enclosing limit; pops must match pushes in reverse order, or reads stop
			// in the wrong place.
			currentLimit = oldLimit;
		}

		/// <summary>
		/// Keeps the low 32 bits; a negative int32 arrives as 10 bytes, the rest are dropped.
		/// </summary>
		public uint ReadRawVarint32()
		{
			return (uint)ReadRawVarint64();
		}

		public ulong ReadRawVarint64()
		{
			ulong result = 0;
			// Each byte carries 7 payload bits, lowest group first, and a set high bit means
			// another byte follows; example: bytes 0xAC 0x02 give 0x2C | 2 << 7 = 300.
			for (int shift = 0; shift < 64; shift += 7) {
				byte b = ReadRawByte();
				result |= (ulong)(b & 0x7F) << shift;
				if (b < 0x80)
					return result;
			}
			// Reached only after ten bytes that all had the high bit set.
			throw Invalid("The input held a malformed varint (more than 10 bytes).");
		}

		private uint ReadRawLittleEndian32()
		{
			uint result = 0;
			for (int shift = 0; shift < 32; shift += 8)
				result |= (uint)ReadRawByte() << shift;
			return result;
		}

		private ulong ReadRawLittleEndian64()
		{
			// The low word comes first, as the little-endian order requires.
			ulong low = ReadRawLittleEndian32();
			return low | ((ulong)ReadRawLittleEndian32() << 32);
		}

		public double ReadDouble()
		{
			return BitConverter.Int64BitsToDouble((long)ReadRawLittleEndian64());
		}

		public float ReadFloat()
		{
			// Reinterprets the 32 bits as a float through a byte array; GetBytes and ToSingle use
			// the same byte order, so the bits pass through unchanged.
			return BitConverter.ToSingle(BitConverter.GetBytes(ReadRawLittleEndian32()), 0);
		}

		public int ReadInt32()		{ return (int)ReadRawVarint32(); }
		public long ReadInt64()		{ return (long)ReadRawVarint64(); }
		public uint ReadUInt32()	{ return ReadRawVarint32(); }
		public ulong ReadUInt64()	{ return ReadRawVarint64(); }
		public uint ReadFixed32()	{ return ReadRawLittleEndian32(); }
		public ulong ReadFixed64()	{ return ReadRawLittleEndian64(); }
		public int ReadSFixed32()	{ return (int)ReadRawLittleEndian32(); }
		public long ReadSFixed64()	{ return (long)ReadRawLittleEndian64(); }
		/// <summary>
		/// Any nonzero varint reads as true.
		/// </summary>
		public bool ReadBool()		{ return ReadRawVarint64() != 0; }

		/// <summary>
		/// Zigzag: 0, -1, 1, -2 are stored as 0, 1, 2, 3.
		/// </summary>
		public int ReadSInt32()
		{
			uint n = ReadRawVarint32();
			// Example: n = 3 gives (3 >> 1) ^ -1 = 1 ^ -1 = -2.
			return (int)(n >> 1) ^ -(int)(n & 1);
		}

		public long ReadSInt64()
		{
			ulong n = ReadRawVarint64();
			return (long)(n >> 1) ^ -(long)(n & 1);
		}

		public string ReadString()
		{
			// The length prefix is read first, and all the bytes are read before UTF-8 decoding.
			return Encoding.UTF8.GetString(ReadRawBytes(ReadLength()));
		}

		public byte[] ReadBytes()
		{
			return ReadRawBytes(ReadLength());
		}
	}

	/// <summary>
	/// Writes raw wire values into a fixed byte array, which throws when full, or into a 4 KB
	/// buffer that is written to a stream when full and on Flush.
	/// </summary>
	internal class OutputBufferSerializer
	{
		/// <summary>
		/// Buffer size for stream output; byte array output writes straight into the caller's
		/// array.
		/// </summary>
		private const int StreamBufferSize = 4096;

		/// <summary>
		/// Null for byte array output, where WriteBuffer throws because a full array cannot be
		/// emptied.
		/// </summary>
		private readonly Stream output;
		private readonly byte[] buffer;
		/// <summary>
		/// Bytes written into buffer and not yet passed to output; for byte array output, the bytes
		/// used so far.
		/// </summary>
		private int position;

		private OutputBufferSerializer(Stream output, byte[] buffer)
		{
			this.output = output;
			this.buffer = buffer;
		}

		public static OutputBufferSerializer CreateInstance(Stream output)
		{
			return new OutputBufferSerializer(output, new byte[StreamBufferSize]);
		}

		public static OutputBufferSerializer CreateInstance(byte[] output)
		{
			return new OutputBufferSerializer(null, output);
		}

		public void Flush()
		{
			// Does nothing for byte array output, whose bytes are already in place.
			if (output != null) {
				WriteBuffer();
				output.Flush();
			}
		}

		private void WriteBuffer()
		{
			if (output == null)
				throw new ProtocolBufferException.RefusingToSerialize(
					"The byte array is too small for the message; was it sized with CalculateSize?");
			output.Write(buffer, 0, position);
			position = 0;
		}

		private void WriteRawByte(byte value)
		{
			// Empties a full buffer before writing; for byte array output that throws.
			if (position == buffer.Length)
				WriteBuffer();
			buffer[position++] = value;
		}

		private void WriteRawBytes(byte[] value)
		{
			int offset = 0;
			// Fills the buffer, empties it to the stream and repeats, so a value longer than the
			// buffer is written in pieces.
			while (value.Length - offset > buffer.Length - position) {
				int count = buffer.Length - position;
				Array.Copy(value, offset, buffer, position, count);
				position += count;
				offset += count;
				WriteBuffer();
			}
			Array.Copy(value, offset, buffer, position, value.Length - offset);
			position += value.Length - offset;
		}

		public void WriteRawVarint32(uint value)
		{
			WriteRawVarint64(value);
		}

		private void WriteRawVarint64(ulong value)
		{
			while (value >= 0x80) {
				// Writes the low 7 bits with the continuation bit set; the cast keeps only the low
				// byte.
				WriteRawByte((byte)(value | 0x80));
				value >>= 7;
			}
			WriteRawByte((byte)value);
		}

		private void WriteRawLittleEndian32(uint value)
		{
			for (int shift = 0; shift < 32; shift += 8)
				WriteRawByte((byte)(value >> shift));
		}

		private void WriteRawLittleEndian64(ulong value)
		{
			WriteRawLittleEndian32((uint)value);
			WriteRawLittleEndian32((uint)(value >> 32));
		}

		public void WriteTag(int fieldNumber, WireFormat type)
		{
			WriteRawVarint32(WireFormatSerializer.MakeTag(fieldNumber, type));
		}

		public void WriteDoubleNoTag(double value)
		{
			WriteRawLittleEndian64((ulong)BitConverter.DoubleToInt64Bits(value));
		}

		public void WriteFloatNoTag(float value)
		{
			// Same byte-array route as ReadFloat, in reverse.
			WriteRawLittleEndian32(BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
		}

		/// <summary>
		/// A negative value is sign-extended to 64 bits, so it takes 10 bytes.
		/// </summary>
		public void WriteInt32NoTag(int value)		{ WriteRawVarint64((ulong)(long)value); }
		public void WriteInt64NoTag(long value)		{ WriteRawVarint64((ulong)value); }
		public void WriteUInt32NoTag(uint value)	{ WriteRawVarint64(value); }
		public void WriteUInt64NoTag(ulong value)	{ WriteRawVarint64(value); }
		public void WriteSInt32NoTag(int value)		{ WriteRawVarint64(EncodeZigZag32(value)); }
		public void WriteSInt64NoTag(long value)	{ WriteRawVarint64(EncodeZigZag64(value)); }
		public void WriteFixed32NoTag(uint value)	{ WriteRawLittleEndian32(value); }
		public void WriteFixed64NoTag(ulong value)	{ WriteRawLittleEndian64(value); }
		public void WriteSFixed32NoTag(int value)	{ WriteRawLittleEndian32((uint)value); }
		public void WriteSFixed64NoTag(long value)	{ WriteRawLittleEndian64((ulong)value); }
		/// <summary>
		/// Always one byte, 0 or 1, matching ComputeBoolSizeNoTag.
		/// </summary>
		public void WriteBoolNoTag(bool value)		{ WriteRawByte(value ? (byte)1 : (byte)0); }

		public void WriteStringNoTag(string value)
		{
			WriteBytesNoTag(Encoding.UTF8.GetBytes(value));
		}

		public void WriteBytesNoTag(byte[] value)
		{
			// The prefix is the byte count; for strings this is the UTF-8 byte count, not the
			// number of characters.
			WriteRawVarint32((uint)value.Length);
			WriteRawBytes(value);
		}

		private static uint EncodeZigZag32(int value)
		{
			// The left shift drops the sign bit, and the arithmetic right shift spreads it over
			// all bits; example: -2 gives -4 ^ -1 = 3.
			return (uint)((value << 1) ^ (value >> 31));
		}

		private static ulong EncodeZigZag64(long value)
		{
			return (ulong)((value << 1) ^ (value >> 63));
		}

		private static int ComputeRawVarint64Size(ulong value)
		{
			int size = 1;
			// One byte for each started group of 7 bits; example: 300 needs 2 bytes, and any
			// negative int32 sign-extended to 64 bits needs 10.
			while (value >= 0x80) {
				value >>= 7;
				size++;
			}
			return size;
		}

		public static int ComputeTagSize(int fieldNumber)
		{
			// The wire type only fills the low 3 bits, so it never changes the size; example:
			// field 15 gives 120 and takes 1 byte, while field 16 gives 128 and takes 2.
			return ComputeRawVarint64Size(WireFormatSerializer.MakeTag(fieldNumber, WireFormat.Varint));
		}

		public static int ComputeDoubleSizeNoTag(double value)	{ return 8; }
		public static int ComputeFloatSizeNoTag(float value)	{ return 4; }
		public static int ComputeInt32SizeNoTag(int value)		{ return ComputeRawVarint64Size((ulong)(long)value); }
		public static int ComputeInt64SizeNoTag(long value)		{ return ComputeRawVarint64Size((ulong)value); }
		public static int ComputeUInt32SizeNoTag(uint value)	{ return ComputeRawVarint64Size(value); }
		public static int ComputeUInt64SizeNoTag(ulong value)	{ return ComputeRawVarint64Size(value); }
		public static int ComputeSInt32SizeNoTag(int value)		{ return ComputeRawVarint64Size(EncodeZigZag32(value)); }
		public static int ComputeSInt64SizeNoTag(long value)	{ return ComputeRawVarint64Size(EncodeZigZag64(value)); }
		public static int ComputeFixed32SizeNoTag(uint value)	{ return 4; }
		public static int ComputeFixed64SizeNoTag(ulong value)	{ return 8; }
		public static int ComputeSFixed32SizeNoTag(int value)	{ return 4; }
		public static int ComputeSFixed64SizeNoTag(long value)	{ return 8; }
		public static int ComputeBoolSizeNoTag(bool value)		{ return 1; }

		public static int ComputeStringSizeNoTag(string value)
		{
			// Counts UTF-8 bytes, as WriteStringNoTag writes them, not string characters.
			int length = Encoding.UTF8.GetByteCount(value);
			return ComputeRawVarint64Size((uint)length) + length;
		}

		public static int ComputeBytesSizeNoTag(byte[] value)
		{
			return ComputeRawVarint64Size((uint)value.Length) + value.Length;
		}
	}
}
