using System;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// CalculateSize must give the byte count Serialize writes for the same cache id; callers size
	/// buffers and prefixes from it.
	/// </summary>
	public interface IMessageLite
	{
		void Serialize(CodedOutputStream writer, object sizeCacheId);
		void Deserialize(CodedInputStream reader);
		int CalculateSize(object cacheId);
	}

	internal enum FieldType
	{
		Double = 0,
		Float,
		Int32,
		Int64,
		UInt32,
		UInt64,
		SInt32,
		SInt64,
		/// <summary>
		/// Values run from 0 in declaration order, so inserting a member renumbers all after it.
		/// </summary>
		Fixed32,// Like u/int32 but have constant size, ~4 bytes
		Fixed64,// Like u/int64 but have constant size, ~8 bytes
		SFixed32,// Like fixed32 but have sign
		SFixed64,// Like fixed64 but have sign
		Bool,
		String,
		Bytes
	}

	internal enum FieldOptions
	{
		Optional = 0, /// optional!
		Repeated, /// array/dynamically allocated memory
		Required /// required!
	}

	/// <summary>
	/// Each value is what ReadHeader takes from the low 3 bits of a tag.
	/// </summary>
	public enum WireFormat : uint
	{
		Varint = 0,
		Fixed64 = 1,
		LengthDelimited = 2,
		StartGroup = 3,
		EndGroup = 4,
		Fixed32 = 5
	}
}
