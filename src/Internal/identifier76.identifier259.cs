using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// CallAsync works once per instance: inUse is set and never cleared, so a second call
		/// throws. Call skips the check.
		/// </summary>
		public abstract class identifier259<T> {
			public identifier76 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<PlayerIOClient.Internal.identifier76.identifier201> IndexValue;
			public int Limit;
			public abstract T Convert(PlayerIOClient.Internal.identifier76.identifier257 output);
			public T Call() {
				// 94 selects the remote call. CallAsync uses the same number.
				return Convert(Channel.Call<PlayerIOClient.Internal.identifier76.identifier252, PlayerIOClient.Internal.identifier76.identifier257, PlayerIOError>(94, new PlayerIOClient.Internal.identifier76.identifier252 {
					identifier253 = Table,
					identifier254 = Index,
					identifier255 = IndexValue,
					identifier256 = Limit,
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.identifier76.identifier252, PlayerIOClient.Internal.identifier76.identifier257, PlayerIOError>(94, new PlayerIOClient.Internal.identifier76.identifier252 {
						identifier253 = Table,
						identifier254 = Index,
						identifier255 = IndexValue,
						identifier256 = Limit,
					}, new Callback<identifier76.identifier257>(success), onError);
				} else throw new Exception("Caller already in use");
			}
			/// <summary>
			/// Convert runs before onSuccess and runs even when onSuccess is null.
			/// </summary>
			private void success(identifier76.identifier257 output) {
				T retVal = Convert(output);
				if (onSuccess != null) onSuccess(retVal);
			}
		}
	}
}
