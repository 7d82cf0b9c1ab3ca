using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// The binary message format, both ways. A message is a 4-byte length of what follows, the type
	/// as a string, then each value as a kind byte and its data: strings and byte arrays as a 4-byte
	/// length and the bytes (UTF-8 for strings), numbers in their own size, a bool as one byte. All
	/// numbers are little-endian, as BitConverter gives them on the hosts SocketServer runs on.
	/// Deserialize keeps the bytes of an unfinished message until the rest arrives, so one instance
	/// reads one stream.
	/// </summary>
	internal class MessageSerializer : MessageDeserializer {
		private const byte StringValue = 0, IntValue = 1, UIntValue = 2, LongValue = 3, ULongValue = 4,
			BoolValue = 5, FloatValue = 6, DoubleValue = 7, ByteArrayValue = 8;

		private readonly DeserializeMessageHandler createMessage = (type, values) => new Message(type, values);
		private byte[] pending = new byte[256];
		private int pendingCount;

		public void Serialize(Message message, ByteStreamWriter writer) {
			int start = (int)writer.Position;
			write(writer, BitConverter.GetBytes(0));
			writeBytes(writer, Encoding.UTF8.GetBytes(message.Type));
			foreach (object value in message) {
				switch (value) {
					case string text: writer.Write(StringValue); writeBytes(writer, Encoding.UTF8.GetBytes(text)); break;
					case int number: writer.Write(IntValue); write(writer, BitConverter.GetBytes(number)); break;
					case uint number: writer.Write(UIntValue); write(writer, BitConverter.GetBytes(number)); break;
					case long number: writer.Write(LongValue); write(writer, BitConverter.GetBytes(number)); break;
					case ulong number: writer.Write(ULongValue); write(writer, BitConverter.GetBytes(number)); break;
					case bool flag: writer.Write(BoolValue); writer.Write(flag ? (byte)1 : (byte)0); break;
					case float number: writer.Write(FloatValue); write(writer, BitConverter.GetBytes(number)); break;
					case double number: writer.Write(DoubleValue); write(writer, BitConverter.GetBytes(number)); break;
					case byte[] bytes: writer.Write(ByteArrayValue); writeBytes(writer, bytes); break;
				}
			}
			// The length goes in front once the rest is written.
			int end = (int)writer.Position;
			writer.SetPosition(start);
			write(writer, BitConverter.GetBytes(end - start - 4));
			writer.SetPosition(end);
		}

		private static void write(ByteStreamWriter writer, byte[] bytes) {
			writer.Write(bytes, 0, bytes.Length);
		}

		private static void writeBytes(ByteStreamWriter writer, byte[] bytes) {
			write(writer, BitConverter.GetBytes(bytes.Length));
			write(writer, bytes);
		}

		/// <summary>
		/// Hands each whole message to messageHandler; a malformed one throws.
		/// </summary>
		public override void Deserialize(byte[] bytes, int start, int count, MessageHandler messageHandler) {
			if (pendingCount > 0) {
				append(bytes, start, count);
				bytes = pending;
				start = 0;
				count = pendingCount;
			}
			int end = start + count;
			while (end - start >= 4) {
				int length = BitConverter.ToInt32(bytes, start);
				if (end - start - 4 < length) break;
				messageHandler.SafeFireGotMessage(read(bytes, start + 4, start + 4 + length));
				start += 4 + length;
			}
			pendingCount = 0;
			append(bytes, start, end - start);
		}

		private void append(byte[] bytes, int start, int count) {
			if (pending.Length < pendingCount + count) Array.Resize(ref pending, Math.Max(2 * pending.Length, pendingCount + count));
			Buffer.BlockCopy(bytes, start, pending, pendingCount, count);
			pendingCount += count;
		}

		private Message read(byte[] bytes, int position, int end) {
			string type = Encoding.UTF8.GetString(readBytes(bytes, ref position, end));
			var values = new List<object>();
			while (position < end) {
				byte kind = bytes[take(ref position, end, 1)];
				switch (kind) {
					case StringValue: values.Add(Encoding.UTF8.GetString(readBytes(bytes, ref position, end))); break;
					case IntValue: values.Add(BitConverter.ToInt32(bytes, take(ref position, end, 4))); break;
					case UIntValue: values.Add(BitConverter.ToUInt32(bytes, take(ref position, end, 4))); break;
					case LongValue: values.Add(BitConverter.ToInt64(bytes, take(ref position, end, 8))); break;
					case ULongValue: values.Add(BitConverter.ToUInt64(bytes, take(ref position, end, 8))); break;
					case BoolValue: values.Add(bytes[take(ref position, end, 1)] != 0); break;
					case FloatValue: values.Add(BitConverter.ToSingle(bytes, take(ref position, end, 4))); break;
					case DoubleValue: values.Add(BitConverter.ToDouble(bytes, take(ref position, end, 8))); break;
					case ByteArrayValue: values.Add(readBytes(bytes, ref position, end)); break;
					default: throw new InvalidDataException("Unknown value kind " + kind + " in a message of type " + type);
				}
			}
			return createMessage(type, values.ToArray());
		}

		private static byte[] readBytes(byte[] bytes, ref int position, int end) {
			int length = BitConverter.ToInt32(bytes, take(ref position, end, 4));
			int at = take(ref position, end, length);
			var result = new byte[length];
			Buffer.BlockCopy(bytes, at, result, 0, length);
			return result;
		}

		/// <summary>
		/// Moves past size bytes of the message and gives where they start.
		/// </summary>
		private static int take(ref int position, int end, int size) {
			if (size < 0 || end - position < size) throw new InvalidDataException("A message ends inside one of its values");
			position += size;
			return position - size;
		}
	}

	/// <summary>
	/// Where serialized bytes go.
	/// </summary>
	internal abstract class ByteStreamWriterBase {
		public abstract long Position { get; }
		public abstract void Write(byte value);
		public abstract void Write(byte[] bytes, int offset, int count);
	}
}
