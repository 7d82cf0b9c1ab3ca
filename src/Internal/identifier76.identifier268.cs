using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// CallAsync may run once per instance: inUse is set and never cleared, so a second call
		/// throws. Call does no check.
		/// </summary>
		public abstract class identifier268<T> {
			public identifier76 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<PlayerIOClient.Internal.identifier76.identifier201> StartIndexValue;
			public List<PlayerIOClient.Internal.identifier76.identifier201> StopIndexValue;
			public int Limit;
			public abstract T Convert(PlayerIOClient.Internal.identifier76.identifier266 output);
			public T Call() {
				// 97 selects the remote call. CallAsync passes the same number.
				return Convert(Channel.Call<PlayerIOClient.Internal.identifier76.identifier260, PlayerIOClient.Internal.identifier76.identifier266, PlayerIOError>(97, new PlayerIOClient.Internal.identifier76.identifier260 {
					identifier261 = Table,
					identifier262 = Index,
					identifier263 = StartIndexValue,
					identifier264 = StopIndexValue,
					identifier265 = Limit,
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.identifier76.identifier260, PlayerIOClient.Internal.identifier76.identifier266, PlayerIOError>(97, new PlayerIOClient.Internal.identifier76.identifier260 {
						identifier261 = Table,
						identifier262 = Index,
						identifier263 = StartIndexValue,
						identifier264 = StopIndexValue,
						identifier265 = Limit,
					}, new Callback<identifier76.identifier266>(success), onError);
				} else throw new Exception("Caller already in use");
			}
			/// <summary>
			/// Convert runs even when onSuccess is null. If Convert throws, onSuccess is not
			/// called.
			/// </summary>
			private void success(identifier76.identifier266 output) {
				T retVal = Convert(output);
				if (onSuccess != null) onSuccess(retVal);
			}
		}
	}
}
