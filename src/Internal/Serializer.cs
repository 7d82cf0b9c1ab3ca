/*
 * Converts IMessageLite objects to and from byte arrays and streams by wrapping them in coded
 * streams, and reads lists of length-prefixed entries. The top-level message is written and read
 * without any length prefix.
 */
using System.IO;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal class Serializer
	{
		/// <summary>
		/// Each entry is a tag followed by a varint length and a body; the field number and wire
		/// type are ignored, and a fresh T is filled within the pushed limit. Reading stops at the
		/// first zero tag, so an empty array yields an empty list.
		/// </summary>
		public static List<T> DeserializeList<T>(byte[] bytes) where T : IMessageLite, new()
		{
			var serializer = IBufferSerializer.CreateInstance(bytes);
			var cis = new CodedInputStream(serializer);
			var result = new List<T>();
			WireFormat wireType;
			int fldNum;
			while (cis.ReadHeader(out fldNum, out wireType))
			{
				int prevLim = serializer.PushLimit((int) serializer.ReadRawVarint32());
				T item = new T();
				item.Deserialize(cis);
				result.Add(item);
				serializer.PopLimit(prevLim);
			}
			return result;
		}

		public static T Deserialize<T>(Stream stream) where T : IMessageLite, new()
		{
			var result = new T();
			Deserialize(stream, result);
			return result;
		}

		public static T Deserialize<T>(byte[] bytes) where T : IMessageLite, new()
		{
			var result = new T();
			Deserialize(bytes, result);
			return result;
		}

		public static void Deserialize(Stream stream, IMessageLite instance)
		{
			var cis = new CodedInputStream(stream);
			instance.Deserialize(cis);
		}

		public static void Deserialize(byte[] bytes, IMessageLite instance)
		{
			using (var stream = new MemoryStream(bytes))
				Deserialize(stream, instance);
		}

		public static void Serialize<T>(Stream stream, T msg) where T : IMessageLite
		{
			var cos = new CodedOutputStream(stream);
			// A new object on each call gives every serialization pass its own sizeCacheId.
			object sizeCacheId = new object();
			msg.Serialize(cos, sizeCacheId);
			cos.Flush();
		}

		public static void Serialize(Stream stream, IMessageLite msg)
		{
			var cos = new CodedOutputStream(stream);
			object sizeCacheId = new object();
			msg.Serialize(cos, sizeCacheId);
			cos.Flush();
		}

		public static byte[] Serialize(IMessageLite msg)
		{
			object sizeCacheId = new object();
			// The array is sized exactly from CalculateSize, using the same cache id that
			// Serialize receives, so the written bytes fill it with no trailing space.
			var data = new byte[msg.CalculateSize(sizeCacheId)];
			var cos = new CodedOutputStream(data);
			msg.Serialize(cos, sizeCacheId);
			cos.Flush();
			return data;
		}
	}
}
