/*
 * Runs an index range load through Channel as method 97 and turns the response into a
 * caller-chosen type through the abstract Convert. The public fields are copied into a new
 * arguments message on each call, with the lists passed by reference. Call returns the converted
 * result directly; CallAsync stores the success callback, marks the instance in use, and throws if
 * it is already marked.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public abstract class BigDBLoadIndexRangeCaller<T> {
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string Table;
			public string Index;
			public List<PlayerIOClient.Internal.Channel.ValueObject> StartIndexValue;
			public List<PlayerIOClient.Internal.Channel.ValueObject> StopIndexValue;
			public int Limit;
			public abstract T Convert(PlayerIOClient.Internal.Channel.BigDBLoadIndexRangeSuccess output);
			public T Call() {
				return Convert(Channel.Call<PlayerIOClient.Internal.Channel.BigDBLoadIndexRangeArguments, PlayerIOClient.Internal.Channel.BigDBLoadIndexRangeSuccess, PlayerIOError>(97, new PlayerIOClient.Internal.Channel.BigDBLoadIndexRangeArguments {
					Table = Table,
					Index = Index,
					StartIndexValue = StartIndexValue,
					StopIndexValue = StopIndexValue,
					Limit = Limit,
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.Channel.BigDBLoadIndexRangeArguments, PlayerIOClient.Internal.Channel.BigDBLoadIndexRangeSuccess, PlayerIOError>(97, new PlayerIOClient.Internal.Channel.BigDBLoadIndexRangeArguments {
						Table = Table,
						Index = Index,
						StartIndexValue = StartIndexValue,
						StopIndexValue = StopIndexValue,
						Limit = Limit,
					}, new Callback<Channel.BigDBLoadIndexRangeSuccess>(success), onError);
				} else throw new Exception("Caller already in use");
			}
			/// <summary>
			/// Convert runs before the callback, so an exception from it means onSuccess is not
			/// reached.
			/// </summary>
			private void success(Channel.BigDBLoadIndexRangeSuccess output) {
				T retVal = Convert(output);
				if (onSuccess != null) onSuccess(retVal);
			}
		}
	}
}
