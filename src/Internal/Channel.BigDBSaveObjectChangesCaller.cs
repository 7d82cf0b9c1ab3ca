/*
 * Sends object changesets through Channel as method 88, together with a lock type and a
 * create-if-missing flag, and converts the response into T through the abstract Convert. The
 * public fields are copied into a new arguments message per call, with Changesets passed by
 * reference. CallAsync sets inUse before sending and throws if it was already set; Call ignores
 * the flag.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public abstract class BigDBSaveObjectChangesCaller<T> {
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public Channel.LockType LockType;
			public List<PlayerIOClient.Internal.Channel.BigDBChangeset> Changesets;
			public bool CreateIfMissing;
			public abstract T Convert(PlayerIOClient.Internal.Channel.BigDBSaveObjectChangesSuccess output);
			public T Call() {
				return Convert(Channel.Call<PlayerIOClient.Internal.Channel.BigDBSaveObjectChangesArguments, PlayerIOClient.Internal.Channel.BigDBSaveObjectChangesSuccess, PlayerIOError>(88, new PlayerIOClient.Internal.Channel.BigDBSaveObjectChangesArguments {
					LockType = LockType,
					Changesets = Changesets,
					CreateIfMissing = CreateIfMissing,
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					this.Channel.Call<PlayerIOClient.Internal.Channel.BigDBSaveObjectChangesArguments, PlayerIOClient.Internal.Channel.BigDBSaveObjectChangesSuccess, PlayerIOError>(88, new PlayerIOClient.Internal.Channel.BigDBSaveObjectChangesArguments {
						LockType = LockType,
						Changesets = Changesets,
						CreateIfMissing = CreateIfMissing,
					}, new Callback<Channel.BigDBSaveObjectChangesSuccess>(success), onError);
				} else throw new Exception("Caller already in use");
			}
			/// <summary>
			/// onSuccess receives Convert's result; a null callback still runs Convert.
			/// </summary>
			private void success(Channel.BigDBSaveObjectChangesSuccess output) {
				T retVal = Convert(output);
				if (onSuccess != null) onSuccess(retVal);
			}
		}
	}
}
