/*
 * Sends a delete-objects request through Channel as method 91 and reports completion without a
 * value. Call runs it synchronously and discards the response. CallAsync wraps the caller's
 * success callback; it sets the inUse flag before sending, and any later CallAsync on the same
 * instance throws.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public class BigDBDeleteObjectsCaller {
			public Channel Channel;
			private bool inUse = false;
			private Callback onSuccess;
			public List<PlayerIOClient.Internal.Channel.BigDBObjectId> ObjectIds;
			public void Call() {
				Channel.Call<PlayerIOClient.Internal.Channel.BigDBDeleteObjectsArguments, PlayerIOClient.Internal.Channel.BigDBDeleteObjectsSuccess, PlayerIOError>(91, new PlayerIOClient.Internal.Channel.BigDBDeleteObjectsArguments {
					ObjectIds = ObjectIds,
				});
			}
			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.Channel.BigDBDeleteObjectsArguments, PlayerIOClient.Internal.Channel.BigDBDeleteObjectsSuccess, PlayerIOError>(91, new PlayerIOClient.Internal.Channel.BigDBDeleteObjectsArguments {
						ObjectIds = ObjectIds,
					}, new Callback<Channel.BigDBDeleteObjectsSuccess>(success), onError);
				} else throw new Exception("Caller already in use");
			}
			/// <summary>
			/// The response carries no fields, so it is ignored; a null onSuccess is allowed.
			/// </summary>
			private void success(Channel.BigDBDeleteObjectsSuccess output) {
				if (onSuccess != null) onSuccess();
			}
		}
	}
}
