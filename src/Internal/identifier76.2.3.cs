using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		/// <summary>
		/// Caller for request 100, which sends a table, an index and start and stop index values.
		/// The reply carries no data.
		/// </summary>
		public class identifier275
		{
			public identifier76 Channel;
			private bool inUse = false;
			private Callback onSuccess;
			public string Table;
			public string Index;
			public List<identifier76.identifier201> StartIndexValue;
			public List<identifier76.identifier201> StopIndexValue;

			/// <summary>
			/// This blocking form neither checks nor sets inUse, so the one-use limit of CallAsync
			/// does not apply to it.
			/// </summary>
			public void Call()
			{
				Channel.Call<identifier76.identifier269, identifier76.identifier274, PlayerIOError>(100, new identifier76.identifier269
				{
					identifier270 = Table,
					identifier271 = Index,
					identifier272 = StartIndexValue,
					identifier273 = StopIndexValue
				});
			}

			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				// inUse is never cleared in this class, so each instance serves one CallAsync; a
				// second call throws.
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				identifier76.identifier269 args = new identifier76.identifier269
				{
					identifier270 = Table,
					identifier271 = Index,
					identifier272 = StartIndexValue,
					identifier273 = StopIndexValue
				};
				Channel.Call<identifier76.identifier269, identifier76.identifier274, PlayerIOError>(100, args, new Callback<identifier76.identifier274>(success), onError);
			}

			/// <summary>
			/// The reply is empty, so this only signals completion. A null callback is allowed.
			/// </summary>
			private void success(identifier76.identifier274 output)
			{
				if (onSuccess != null)
				{
					onSuccess();
				}
			}
		}
		/// <summary>
		/// Caller for request 103, which sends an empty request and passes the stored-object reply
		/// to Convert.
		/// </summary>
		public abstract class identifier279<T>
		{
			public identifier76 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public abstract T Convert(identifier76.identifier277 output);

			public T Call()
			{
				identifier76.identifier277 output = Channel.Call<identifier76.identifier276, identifier76.identifier277, PlayerIOError>(103, new identifier76.identifier276());
				return Convert(output);
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// As with the other callers, inUse is never reset, so only one CallAsync is
				// allowed per instance.
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<identifier76.identifier276, identifier76.identifier277, PlayerIOError>(103, new identifier76.identifier276(), new Callback<identifier76.identifier277>(success), onError);
			}

			private void success(identifier76.identifier277 output)
			{
				// Convert runs even when no success callback was given.
				T result = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(result);
				}
			}
		}
		/// <summary>
		/// Caller for request 160. A Page or PageSize of zero is left off the wire.
		/// </summary>
		public abstract class identifier293<T>
		{
			public identifier76 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public uint Page;
			public uint PageSize;
			public abstract T Convert(identifier76.identifier283 output);

			public T Call()
			{
				identifier76.identifier283 output = Channel.Call<identifier76.identifier280, identifier76.identifier283, PlayerIOError>(160, new identifier76.identifier280
				{
					identifier281 = Page,
					identifier282 = PageSize
				});
				return Convert(output);
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				identifier76.identifier280 args = new identifier76.identifier280
				{
					identifier281 = Page,
					identifier282 = PageSize
				};
				Channel.Call<identifier76.identifier280, identifier76.identifier283, PlayerIOError>(160, args, new Callback<identifier76.identifier283>(success), onError);
			}

			private void success(identifier76.identifier283 output)
			{
				T result = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(result);
				}
			}
		}
	}
}
