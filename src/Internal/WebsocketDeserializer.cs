using System;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// The server side of a WebSocket connection: reads the frames a client sends and hands their
	/// payload, the binary message format, to a MessageSerializer. RFC 6455 frames carry it as
	/// binary data, masked by the client; old-draft (Hixie-76) frames carry it as Base64 text
	/// between a 0x00 and a 0xFF byte. A close frame disconnects. The bytes of an unfinished frame
	/// wait for the rest, so one instance reads one stream.
	/// </summary>
	internal class WebsocketDeserializer : MessageDeserializer {
		private readonly MessageSerializer messages = new MessageSerializer();
		private readonly bool base64;
		private readonly MemoryStream pending = new MemoryStream();

		public WebsocketDeserializer(bool base64) {
			this.base64 = base64;
		}

		public override void Deserialize(byte[] bytes, int start, int count, MessageHandler messageHandler) {
			pending.Write(bytes, start, count);
			byte[] buffer = pending.GetBuffer();
			int length = (int)pending.Length, at = 0, next;
			while ((next = base64 ? readText(buffer, at, length, messageHandler) : readBinary(buffer, at, length, messageHandler)) > at)
				at = next;
			byte[] rest = new byte[length - at];
			Buffer.BlockCopy(buffer, at, rest, 0, rest.Length);
			pending.SetLength(0);
			pending.Write(rest, 0, rest.Length);
		}

		/// <summary>
		/// Reads the RFC 6455 frame at position and gives where it ends, or position while it is
		/// unfinished.
		/// </summary>
		private int readBinary(byte[] buffer, int position, int length, MessageHandler messageHandler) {
			if (length - position < 2) return position;
			int opcode = buffer[position] & 0x0F;
			bool masked = (buffer[position + 1] & 0x80) != 0;
			long payloadLength = buffer[position + 1] & 0x7F;
			int header = payloadLength == 126 ? 4 : payloadLength == 127 ? 10 : 2;
			if (length - position < header) return position;
			if (header > 2) payloadLength = 0;
			for (int i = 2; i < header; i++) payloadLength = payloadLength << 8 | buffer[position + i];
			int maskAt = position + header, payloadAt = maskAt + (masked ? 4 : 0);
			if (length - payloadAt < payloadLength) return position;
			for (int i = 0; masked && i < payloadLength; i++) buffer[payloadAt + i] ^= buffer[maskAt + i % 4];
			if (opcode == 8) messageHandler.Disconnect();
			else if (opcode <= 2) messages.Deserialize(buffer, payloadAt, (int)payloadLength, messageHandler);
			return payloadAt + (int)payloadLength;
		}

		/// <summary>
		/// Reads the old-draft frame at position like readBinary; 0xFF 0x00 is its close frame.
		/// </summary>
		private int readText(byte[] buffer, int position, int length, MessageHandler messageHandler) {
			int end = Array.IndexOf(buffer, (byte)0xFF, position, length - position);
			if (end < 0) return position;
			if (end == position) {
				messageHandler.Disconnect();
				return length;
			}
			byte[] payload = Convert.FromBase64String(Encoding.ASCII.GetString(buffer, position + 1, end - position - 1));
			messages.Deserialize(payload, 0, payload.Length, messageHandler);
			return end + 1;
		}

		/// <summary>
		/// Wraps bytes in one frame from the server: an unmasked binary frame, or Base64 text for
		/// the old draft.
		/// </summary>
		public static byte[] Frame(bool base64, byte[] bytes) {
			if (base64) bytes = Encoding.ASCII.GetBytes(Convert.ToBase64String(bytes));
			int header = base64 ? 1 : bytes.Length < 126 ? 2 : bytes.Length < 65536 ? 4 : 10;
			var frame = new byte[header + bytes.Length + (base64 ? 1 : 0)];
			Buffer.BlockCopy(bytes, 0, frame, header, bytes.Length);
			if (base64) {
				frame[frame.Length - 1] = 0xFF;
				return frame;
			}
			frame[0] = 0x82;
			frame[1] = (byte)(header == 2 ? bytes.Length : header == 4 ? 126 : 127);
			for (int i = 2; i < header; i++) frame[i] = (byte)((long)bytes.Length >> 8 * (header - 1 - i));
			return frame;
		}
	}
}
