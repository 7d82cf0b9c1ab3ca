/*
 * Runs a matching-objects load through Channel as method 94, building a fresh arguments message
 * from the public fields each time and turning the response into T through the abstract Convert.
 * Call blocks and returns the converted value. CallAsync records onSuccess and sets inUse before
 * sending, and throws if the instance is already in use; Call does not check inUse.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public abstract class BigDBLoadMatchingObjectsCaller<T> {
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<PlayerIOClient.Internal.Channel.ValueObject> IndexValue;
			public int Limit;
			public abstract T Convert(PlayerIOClient.Internal.Channel.BigDBLoadMatchingObjectsSuccess output);
			public T Call() {
				return Convert(Channel.Call<PlayerIOClient.Internal.Channel.BigDBLoadMatchingObjectsArguments, PlayerIOClient.Internal.Channel.BigDBLoadMatchingObjectsSuccess, PlayerIOError>(94, new PlayerIOClient.Internal.Channel.BigDBLoadMatchingObjectsArguments {
					Table = Table,
					Index = Index,
					IndexValue = IndexValue,
					Limit = Limit,
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.Channel.BigDBLoadMatchingObjectsArguments, PlayerIOClient.Internal.Channel.BigDBLoadMatchingObjectsSuccess, PlayerIOError>(94, new PlayerIOClient.Internal.Channel.BigDBLoadMatchingObjectsArguments {
						Table = Table,
						Index = Index,
						IndexValue = IndexValue,
						Limit = Limit,
					}, new Callback<Channel.BigDBLoadMatchingObjectsSuccess>(success), onError);
				} else throw new Exception("Caller already in use");
			}
			/// <summary>
			/// Converts first, then hands the result to onSuccess only if one was given.
			/// </summary>
			private void success(Channel.BigDBLoadMatchingObjectsSuccess output) {
				T retVal = Convert(output);
				if (onSuccess != null) onSuccess(retVal);
			}
		}
	}
}
