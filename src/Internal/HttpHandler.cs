using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Collects an HTTP request as its bytes arrive. Once the headers and the body are in, AddBytes
	/// returns true and Resource, Headers (names in lowercase) and Body hold the request. The body
	/// is Content-Length bytes long, or the 8 key bytes of an old-draft WebSocket handshake.
	/// </summary>
	internal class HttpHandler {
		private readonly MemoryStream received = new MemoryStream();

		public string Resource { get; private set; }
		public Dictionary<string, string> Headers { get; private set; }
		public Stream Body { get; private set; }

		public HttpHandler() {
			Headers = new Dictionary<string, string>();
		}

		public bool AddBytes(byte[] buffer, int start, int count) {
			received.Write(buffer, start, count);
			byte[] bytes = received.GetBuffer();
			int length = (int)received.Length;
			int headersEnd = indexOfBlankLine(bytes, length);
			if (headersEnd < 0) return false;

			string[] lines = Encoding.ASCII.GetString(bytes, 0, headersEnd).Split(new[] { "\r\n" }, System.StringSplitOptions.None);
			string[] requestLine = lines[0].Split(' ');
			Resource = requestLine.Length > 1 ? requestLine[1] : "";
			Headers.Clear();
			for (int i = 1; i < lines.Length; i++) {
				int colon = lines[i].IndexOf(':');
				if (colon > 0) Headers[lines[i].Substring(0, colon).Trim().ToLowerInvariant()] = lines[i].Substring(colon + 1).Trim();
			}

			string contentLength;
			int bodyLength = Headers.TryGetValue("content-length", out contentLength) ? int.Parse(contentLength)
				: Headers.ContainsKey("sec-websocket-key1") ? 8 : 0;
			int bodyStart = headersEnd + 4;
			if (length - bodyStart < bodyLength) return false;
			Body = new MemoryStream(bytes, bodyStart, bodyLength, false);
			return true;
		}

		/// <summary>
		/// Where the first "\r\n\r\n" starts, or -1.
		/// </summary>
		private static int indexOfBlankLine(byte[] bytes, int length) {
			for (int i = 0; i + 3 < length; i++) {
				if (bytes[i] == '\r' && bytes[i + 1] == '\n' && bytes[i + 2] == '\r' && bytes[i + 3] == '\n') return i;
			}
			return -1;
		}
	}

	/// <summary>
	/// The answer to a plain HTTP request: SocketServer adds the status line and the standard
	/// headers to these.
	/// </summary>
	internal class HttpReply {
		public Dictionary<string, string> Headers = new Dictionary<string, string>();
		public string ContentType = "text/plain";
		public byte[] Content = new byte[0];
	}
}
