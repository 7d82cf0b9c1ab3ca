using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PlayerIOClient.Internal {
	public abstract partial class Channel {
		/// <summary>
		/// The API token of the signed-in session. A concrete channel sends it with each request
		/// once it is set; wrappers such as LogoutChannel forward it to the channel they wrap.
		/// </summary>
		public virtual string token { get; set; }

		/// <summary>
		/// The channel to the web API: each call POSTs its request message to {url}/{methodId} with
		/// the player token in the `playertoken` header. The reply's first byte is 1 for success,
		/// followed by the reply message, or 0 for an error, followed by the error message.
		/// </summary>
		public class HttpChannel : Channel {
			private readonly string url;

			public HttpChannel(string url) {
				this.url = url;
			}

			public override O Call<A, O, E>(int methodId, A args) {
				try {
					var request = (HttpWebRequest)WebRequest.Create(url + "/" + methodId);
					request.Method = "POST";
					if (token != null) request.Headers["playertoken"] = token;
					using (var body = request.GetRequestStream()) {
						Serializer.Serialize(body, args);
					}
					using (var response = request.GetResponse())
					using (var stream = response.GetResponseStream()) {
						if (stream.ReadByte() == 1) return Serializer.Deserialize<O>(stream);
						throw GetError<E>(stream);
					}
				} catch (WebException e) {
					throw TransportError<E>(e.Message);
				} catch (IOException e) {
					throw TransportError<E>(e.Message);
				} catch (ProtocolBufferException e) {
					throw TransportError<E>(e.Message);
				}
			}

			/// <summary>
			/// Runs the call on a pool thread; the reply goes to success, an error to error (either
			/// may be null).
			/// </summary>
			public override void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error) {
				ThreadPool.QueueUserWorkItem(state => {
					O result;
					try {
						result = Call<A, O, E>(methodId, args);
					} catch (E e) {
						if (error != null) error(e);
						return;
					}
					if (success != null) success(result);
				});
			}

			/// <summary>A failure to reach the API, as the error type the caller expects.</summary>
			private static E TransportError<E>(string message) where E : Exception {
				if (typeof(E) == typeof(PlayerIORegistrationError))
					return new PlayerIORegistrationError(ErrorCode.GeneralError, message, null, null, null, null) as E;
				return new PlayerIOError(ErrorCode.GeneralError, message) as E;
			}
		}
	}
}
