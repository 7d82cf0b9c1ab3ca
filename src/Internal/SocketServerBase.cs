using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// One TCP connection, either side. Start begins a receive loop on its own thread that hands
	/// each read to ReceivedBytes as it comes, so a read may hold part of a message or several.
	/// The loop ends when the peer closes, the socket fails or Disconnect is called; Disconnect
	/// closes the socket once and then calls OnDisconnect once.
	/// </summary>
	internal abstract class SocketServerBase {
		private Socket socket;
		private NetworkStream stream;
		private readonly object sendLock = new object();
		private int disconnected;

		/// <summary>
		/// The peer's address and port, or null before Start.
		/// </summary>
		public EndPoint RemoteEndPoint { get; private set; }

		/// <summary>
		/// True from Start until Disconnect.
		/// </summary>
		public bool Connected { get { return stream != null && disconnected == 0; } }

		public void Start(Socket socket) {
			this.socket = socket;
			socket.NoDelay = true;
			RemoteEndPoint = socket.RemoteEndPoint;
			stream = new NetworkStream(socket, true);
			new Thread(receiveLoop) { IsBackground = true, Name = "SocketServer " + RemoteEndPoint }.Start();
		}

		private void receiveLoop() {
			var buffer = new byte[8192];
			try {
				int count;
				while ((count = stream.Read(buffer, 0, buffer.Length)) > 0) {
					PerfCounters.Received(count, 0);
					ReceivedBytes(buffer, 0, count);
				}
			} catch (IOException) {
				// The socket failed or was closed by Disconnect.
			} catch (ObjectDisposedException) {
			}
			Disconnect();
		}

		public void SendBytes(byte[] bytes) {
			SendBytes(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Writes the bytes in order with those of other threads' sends; a failed write (as on a
		/// closed connection) disconnects.
		/// </summary>
		public virtual void SendBytes(byte[] bytes, int start, int count) {
			try {
				lock (sendLock) stream.Write(bytes, start, count);
				PerfCounters.Sent(count, 0);
			} catch (IOException) {
				Disconnect();
			} catch (ObjectDisposedException) {
				Disconnect();
			}
		}

		/// <summary>
		/// Called on the receive thread with each run of bytes read.
		/// </summary>
		public abstract void ReceivedBytes(byte[] buffer, int start, int count);

		public void Disconnect() {
			if (Interlocked.Exchange(ref disconnected, 1) != 0) return;
			try {
				// Shutdown sends what is queued before the close, so a last message still arrives.
				socket.Shutdown(SocketShutdown.Both);
			} catch (SocketException) {
			} catch (ObjectDisposedException) {
			}
			stream.Close();
			OnDisconnect();
		}

		/// <summary>
		/// Called once, after the connection is closed by either side.
		/// </summary>
		public virtual void OnDisconnect() {
		}

		public virtual void LogWarn(string message, Exception exception) {
			Console.Error.WriteLine(message + " " + exception);
		}
	}

	/// <summary>
	/// Totals of the bytes and messages all connections have sent and received.
	/// </summary>
	internal static class PerfCounters {
		public static long BytesSent, MessagesSent, BytesReceived, MessagesReceived;

		public static void Sent(long bytes, long messages) {
			Interlocked.Add(ref BytesSent, bytes);
			Interlocked.Add(ref MessagesSent, messages);
		}

		public static void Received(long bytes, long messages) {
			Interlocked.Add(ref BytesReceived, bytes);
			Interlocked.Add(ref MessagesReceived, messages);
		}
	}
}
