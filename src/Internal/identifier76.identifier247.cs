using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// CallAsync runs once per instance, because inUse is never cleared and a second call
		/// throws. Call does not check inUse.
		/// </summary>
		public abstract class identifier247<T> {
			public identifier76 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public identifier76.identifier246 LockType;
			public List<PlayerIOClient.Internal.identifier76.identifier238> Changesets;
			public bool CreateIfMissing;
			public abstract T Convert(PlayerIOClient.Internal.identifier76.identifier244 output);
			public T Call() {
				// 88 selects the remote call. CallAsync passes the same number.
				return Convert(Channel.Call<PlayerIOClient.Internal.identifier76.identifier234, PlayerIOClient.Internal.identifier76.identifier244, PlayerIOError>(88, new PlayerIOClient.Internal.identifier76.identifier234 {
					identifier235 = LockType,
					identifier236 = Changesets,
					identifier237 = CreateIfMissing,
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.identifier76.identifier234, PlayerIOClient.Internal.identifier76.identifier244, PlayerIOError>(88, new PlayerIOClient.Internal.identifier76.identifier234 {
						identifier235 = LockType,
						identifier236 = Changesets,
						identifier237 = CreateIfMissing,
					}, new Callback<identifier76.identifier244>(success), onError);
				} else throw new Exception("Caller already in use");
			}
			/// <summary>
			/// Convert runs even when onSuccess is null. If Convert throws, onSuccess is not
			/// reached.
			/// </summary>
			private void success(identifier76.identifier244 output) {
				T retVal = Convert(output);
				if (onSuccess != null) onSuccess(retVal);
			}
		}
	}
}
