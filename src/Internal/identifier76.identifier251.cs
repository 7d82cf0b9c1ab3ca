using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// Sends call 91 with the id list. The reply carries nothing, so success only signals
		/// completion. CallAsync works once per instance, and Call does no such check.
		/// </summary>
		public class identifier251 {
			public identifier76 Channel;
			private bool inUse = false;
			private Callback onSuccess;
			public List<PlayerIOClient.Internal.identifier76.identifier228> ObjectIds;
			public void Call() {
				Channel.Call<PlayerIOClient.Internal.identifier76.identifier248, PlayerIOClient.Internal.identifier76.identifier250, PlayerIOError>(91, new PlayerIOClient.Internal.identifier76.identifier248 {
					identifier249 = ObjectIds,
				});
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.identifier76.identifier248, PlayerIOClient.Internal.identifier76.identifier250, PlayerIOError>(91, new PlayerIOClient.Internal.identifier76.identifier248 {
						identifier249 = ObjectIds,
					}, new Callback<identifier76.identifier250>(success), onError);
				} else throw new Exception("Caller already in use");
			}
			private void success(identifier76.identifier250 output) {
				if (onSuccess != null) onSuccess();
			}
		}
	}
}
