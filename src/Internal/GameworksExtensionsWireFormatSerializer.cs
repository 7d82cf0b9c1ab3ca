/*
 * Provides protobuf-style coded streams over buffer serializers. CodedInputStream reads a tag,
 * splits it into a field number and a wire type, and passes each value read to an
 * IBufferSerializer; nested messages are read under a pushed length limit with a depth guard.
 * CodedOutputStream writes tags and untagged values through an OutputBufferSerializer, and writes
 * an embedded message as a varint length followed by its body. CodedOutputStreamComputeSize
 * reports the same untagged sizes, so a message can compute its length before it is written. The
 * same sizeCacheId object is passed to both CalculateSize and Serialize, and
 * ProtocolBufferException and its nested types report the failures.
 */
using System;
using System.IO;

namespace PlayerIOClient.Internal
{
	public class CodedInputStream
	{
		private const int TagTypeBits = 3;
		/// <summary>
		/// With 3 type bits the mask is 7, so the low three bits of a tag hold the wire type and
		/// the remaining bits hold the field number.
		/// </summary>
		private const uint TagTypeMask = (1 << TagTypeBits) - 1;

		private IBufferSerializer input;
		private int recursionDepth;
		/// <summary>
		/// recursionDepth counts how many ReadMessage calls are currently nested on this stream;
		/// once it reaches this limit, the next nested read throws.
		/// </summary>
		private int recursionLimit = 100;

		public CodedInputStream(Stream input) 
		{
			this.input = IBufferSerializer.CreateInstance(input);
		}

		public CodedInputStream(IBufferSerializer input) 
		{
			this.input = input;
		}


		public bool ReadHeader(out int fieldNumber, out WireFormat wireType)
		{
			uint tag = input.ReadTag();
			// A zero tag is taken as the end of the fields: the outputs are set to field 0 with
			// Varint, and false is returned, which ends read loops such as the one in
			// Serializer.DeserializeList.
			if (tag != 0) {
				// Example: tag 26 gives field number 26 >> 3 = 3 and wire type 26 & 7 = 2, which
				// is LengthDelimited.
				fieldNumber = (int)tag >> TagTypeBits;
				wireType = (WireFormat)(tag & TagTypeMask);
				return true;
			} else {
				fieldNumber = 0;
				wireType = WireFormat.Varint;
				return false;
			}
		}

		public void Skip(int fieldNumber, WireFormat wireType)
		{
			// Rebuilds the full tag from the parts that ReadHeader split apart, because SkipField
			// takes a tag rather than a field number and wire type.
			input.SkipField(WireFormatSerializer.MakeTag(fieldNumber, wireType));
		}

		public double ReadDouble()
		{
			return input.ReadDouble();
		}

		public float ReadFloat() 
		{
			return input.ReadFloat();
		}

		public int ReadInt32()			{ return input.ReadInt32();	}
		public long ReadInt64()			{ return input.ReadInt64();	}
		public uint ReadUInt32()		{ return input.ReadUInt32(); }
		public ulong ReadUInt64()		{ return input.ReadUInt64(); }
		public int ReadSInt32()			{ return input.ReadSInt32(); }
		public long ReadSInt64()		{ return input.ReadSInt64(); }
		public uint ReadFixed32()		{ return input.ReadFixed32(); }
		public ulong ReadFixed64()		{ return input.ReadFixed64(); }
		public int ReadSFixed32()		{ return input.ReadSFixed32(); }
		public long ReadSFixed64()		{ return input.ReadSFixed64(); }

		public bool ReadBool() 
		{
			return input.ReadBool();
		}

		public string ReadString()	{ return input.ReadString(); }
		public byte[] ReadBytes()	{ return input.ReadBytes(); }

		/// <summary>
		/// Reads one length-prefixed nested message into the given instance and returns that same
		/// instance.
		/// </summary>
		public T ReadMessage<T>(T instance)
			where T : IMessageLite
		{
			// The length prefix is read before the depth check, so when the limit is exceeded the
			// prefix has already been consumed.
			int length = (int)input.ReadRawVarint32();
			if (recursionDepth >= recursionLimit) {
				throw new ProtocolBufferException.InvalidProtocolBufferException(
					"Exceeded the maximum recursion limit of " + recursionLimit +
					" when trying to deserialized deeply nested message of type " + typeof(T).FullName);
			}
			// Pushing the length as a limit stops the nested Deserialize from reading past the end
			// of this message; the old limit is kept so that it can be restored afterwards.
			int oldLimit = input.PushLimit(length);
			++recursionDepth;
			instance.Deserialize(this);
			// The nested read must have finished on a zero tag, that is at the pushed limit,
			// before the depth and the outer limit are restored in reverse order.
			input.CheckLastTagWas(0);
			--recursionDepth;
			input.PopLimit(oldLimit);
			return instance;
		}
	}

	/// <summary>
	/// Each size excludes the tag; a caller adds GetTagSize for each field that it writes with a
	/// tag.
	/// </summary>
	internal static class CodedOutputStreamComputeSize
	{
		public static int GetTagSize(int fieldNumber)
		{
			return OutputBufferSerializer.ComputeTagSize(fieldNumber);
		}

		public static int GetDoubleSize(double value)
		{
			return OutputBufferSerializer.ComputeDoubleSizeNoTag(value);
		}

		public static int GetFloatSize(float value)
		{
			return OutputBufferSerializer.ComputeFloatSizeNoTag(value);
		}

		public static int GetInt32Size(int value)
		{
			return OutputBufferSerializer.ComputeInt32SizeNoTag(value);
		}

		public static int GetInt64Size(long value)
		{
			return OutputBufferSerializer.ComputeInt64SizeNoTag(value);
		}

		public static int GetUInt32Size(uint value)
		{
			return OutputBufferSerializer.ComputeUInt32SizeNoTag(value);
		}

		public static int GetUInt64Size(ulong value)
		{
			return OutputBufferSerializer.ComputeUInt64SizeNoTag(value);
		}

		public static int GetSInt32Size(int value)
		{
			return OutputBufferSerializer.ComputeSInt32SizeNoTag(value);
		}

		public static int GetSInt64Size(long value)
		{
			return OutputBufferSerializer.ComputeSInt64SizeNoTag(value);
		}

		public static int GetFixed32Size(uint value)
		{
			return OutputBufferSerializer.ComputeFixed32SizeNoTag(value);
		}

		public static int GetFixed64Size(ulong value)
		{
			return OutputBufferSerializer.ComputeFixed64SizeNoTag(value);
		}

		public static int GetSFixed32Size(int value)
		{
			return OutputBufferSerializer.ComputeSFixed32SizeNoTag(value);
		}

		public static int GetSFixed64Size(long value)
		{
			return OutputBufferSerializer.ComputeSFixed64SizeNoTag(value);
		}

		public static int GetBoolSize(bool value)
		{
			return OutputBufferSerializer.ComputeBoolSizeNoTag(value);
		}

		public static int GetStringSize(string value)
		{
			return OutputBufferSerializer.ComputeStringSizeNoTag(value);
		}

		public static int GetBytesSize(byte[] value)
		{
			return OutputBufferSerializer.ComputeBytesSizeNoTag(value);
		}

		/// <summary>
		/// Returns the body size plus the size of its varint length prefix, which matches what
		/// WriteMessage emits; for example, a 300-byte body needs a 2-byte varint, giving 302.
		/// </summary>
		public static int GetMessageSize(IMessageLite message, object sizeCacheId)
		{
			int messageSize = message.CalculateSize(sizeCacheId);
			return GetInt32Size(messageSize) + messageSize;
		}
	}

	/// <summary>
	/// Every value writer here writes only the payload, so a caller must call WriteTag before each
	/// field value, and a message that is written bare has no tag at all.
	/// </summary>
	public class CodedOutputStream
	{
		private OutputBufferSerializer output;

		public CodedOutputStream(Stream output) 
		{
			this.output = OutputBufferSerializer.CreateInstance(output);
		}

		public CodedOutputStream(byte[] output)
		{
			this.output = OutputBufferSerializer.CreateInstance(output);
		}

		/// <summary>
		/// Serializer calls this after a message has been written, so that buffered bytes reach the
		/// stream or array.
		/// </summary>
		public void Flush() {
			output.Flush();
		}


		public void WriteTag(int fieldNumber, WireFormat type)
		{
			output.WriteTag (fieldNumber, type);
		}

		public void WriteDouble(double value)
		{
			output.WriteDoubleNoTag(value);
		}

		public void WriteFloat(float value)
		{
			output.WriteFloatNoTag(value);
		}

		public void WriteInt32(int value)
		{
			output.WriteInt32NoTag(value);
		}

		public void WriteInt64(long value)
		{
			output.WriteInt64NoTag(value);
		}

		public void WriteUInt32(uint value)
		{
			output.WriteUInt32NoTag(value);
		}

		public void WriteUInt64(ulong value)
		{
			output.WriteUInt64NoTag(value);
		}

		public void WriteSInt32(int value)
		{
			output.WriteSInt32NoTag(value);
		}

		public void WriteSInt64(long value)
		{
			output.WriteSInt64NoTag(value);
		}

		public void WriteFixed32(uint value)
		{
			output.WriteFixed32NoTag(value);
		}

		public void WriteFixed64(ulong value)
		{
			output.WriteFixed64NoTag(value);
		}

		public void WriteSFixed32(int value)
		{
			output.WriteSFixed32NoTag(value);
		}

		public void WriteSFixed64(long value)
		{
			output.WriteSFixed64NoTag(value);
		}

		public void WriteBool(bool value)
		{
			output.WriteBoolNoTag(value);
		}

		public void WriteString(string value)
		{
			output.WriteStringNoTag(value);
		}

		public void WriteBytes(byte[] value)
		{
			output.WriteBytesNoTag(value);
		}

		/// <summary>
		/// CalculateSize runs first, with the same sizeCacheId that Serialize then receives,
		/// because the length prefix has to be written before the body.
		/// </summary>
		public void WriteMessage(IMessageLite message, object sizeCacheId)
		{
			int size = message.CalculateSize(sizeCacheId);
			output.WriteRawVarint32((uint)size);
			message.Serialize(this, sizeCacheId);
		}
	}

	/// <summary>
	/// The base constructor is internal, so outside this assembly only the nested exception types
	/// can be constructed.
	/// </summary>
	internal class ProtocolBufferException : System.Exception 
	{
		internal ProtocolBufferException(string message) : base(message) {}

		/// <summary>
		/// The message names the field number and the expected type, which helps to find which
		/// field had an unexpected wire type.
		/// </summary>
		public class InvalidArgument : ProtocolBufferException 
		{
			public InvalidArgument(int fieldNumber, string fieldName) : base(
				"Unable to read message; Tag "+fieldNumber+" was of wrong wiretype. " +
					"Are you sure you can deserialize the stream as a " + fieldName + "?") {}
		}

		// The generated copies name the wrong-wire-type error under these names.
		public class WrongWireTypeException : InvalidArgument { public WrongWireTypeException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) {} }
		public class InvalidStateException : InvalidArgument { public InvalidStateException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) {} }
		public class InvalidBufferException : InvalidArgument { public InvalidBufferException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) {} }
		public class FastDeserializationException : InvalidArgument { public FastDeserializationException(int fieldNumber, string fieldName) : base(fieldNumber, fieldName) {} }

		/// <summary>
		/// ReadMessage throws this when nesting reaches its recursion limit.
		/// </summary>
		public class InvalidProtocolBufferException : ProtocolBufferException
		{
			public InvalidProtocolBufferException(string message) : base(message) {}
		}

		public class RefusingToSerialize : ProtocolBufferException 
		{
			public RefusingToSerialize(string message) : base(message) {}
		}

		public class BufferUnderflow : ProtocolBufferException
		{
			public BufferUnderflow(string message) : base(message) {}
		}
	}
}
