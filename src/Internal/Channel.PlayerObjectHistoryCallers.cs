/*
 * Wraps three remote requests in caller objects: each copies its public fields into an arguments
 * message and passes it to Channel.Call with its own fixed number (100, 103 or 160). Call returns
 * the result directly. CallAsync stores the success callback and hands Channel.Call the private
 * success method, which converts the reply before calling back. The generic callers leave the
 * conversion to subclasses through Convert.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public class BigDBDeleteIndexRangeCaller
		{
			public Channel Channel;
			/// <summary>
			/// Set by CallAsync and never cleared in this class, so a second CallAsync on the same
			/// instance throws, even after the first has finished; Call never checks it.
			/// </summary>
			private bool inUse = false;
			private Callback onSuccess;
			public string Table;
			public string Index;
			public List<Channel.ValueObject> StartIndexValue;
			public List<Channel.ValueObject> StopIndexValue;

			public void Call()
			{
				Channel.Call<Channel.BigDBDeleteIndexRangeArguments, Channel.BigDBDeleteIndexRangeSuccess, PlayerIOError>(100, new Channel.BigDBDeleteIndexRangeArguments
				{
					Table = Table,
					Index = Index,
					StartIndexValue = StartIndexValue,
					StopIndexValue = StopIndexValue
				});
			}

			public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
			{
				if (inUse)
				{
					throw new Exception("Caller already in use");
				}
				inUse = true;
				this.onSuccess = onSuccess;
				// Table and Index are read at this moment; the two lists are passed by reference,
				// not copied.
				Channel.BigDBDeleteIndexRangeArguments args = new Channel.BigDBDeleteIndexRangeArguments
				{
					Table = Table,
					Index = Index,
					StartIndexValue = StartIndexValue,
					StopIndexValue = StopIndexValue
				};
				Channel.Call<Channel.BigDBDeleteIndexRangeArguments, Channel.BigDBDeleteIndexRangeSuccess, PlayerIOError>(100, args, new Callback<Channel.BigDBDeleteIndexRangeSuccess>(success), onError);
			}

			/// <summary>
			/// Completion handler given to Channel.Call; the reply has no fields, so only whether
			/// onSuccess was supplied matters.
			/// </summary>
			private void success(Channel.BigDBDeleteIndexRangeSuccess output)
			{
				if (onSuccess != null)
				{
					onSuccess();
				}
			}
		}
		public abstract class BigDBLoadMyPlayerObjectCaller<T>
		{
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public abstract T Convert(Channel.BigDBLoadMyPlayerObjectSuccess output);

			public T Call()
			{
				Channel.BigDBLoadMyPlayerObjectSuccess output = Channel.Call<Channel.BigDBLoadMyPlayerObjectArguments, Channel.BigDBLoadMyPlayerObjectSuccess, PlayerIOError>(103, new Channel.BigDBLoadMyPlayerObjectArguments());
				// Convert gets the reply as read; its PlayerObject is null when the reply had no
				// field 1.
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
				Channel.Call<Channel.BigDBLoadMyPlayerObjectArguments, Channel.BigDBLoadMyPlayerObjectSuccess, PlayerIOError>(103, new Channel.BigDBLoadMyPlayerObjectArguments(), new Callback<Channel.BigDBLoadMyPlayerObjectSuccess>(success), onError);
			}

			/// <summary>
			/// Converts before the null check, so Convert runs, and any exception it throws
			/// propagates, even when no success callback was given.
			/// </summary>
			private void success(Channel.BigDBLoadMyPlayerObjectSuccess output)
			{
				T result = Convert(output);
				if (onSuccess != null)
				{
					onSuccess(result);
				}
			}
		}
		public abstract class PayVaultReadHistoryCaller<T>
		{
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public uint Page;
			public uint PageSize;
			public abstract T Convert(Channel.PayVaultReadHistorySuccess output);

			public T Call()
			{
				// Page and PageSize are copied at call time; zero values are then left off the
				// wire by the arguments message.
				Channel.PayVaultReadHistorySuccess output = Channel.Call<Channel.PayVaultReadHistoryArguments, Channel.PayVaultReadHistorySuccess, PlayerIOError>(160, new Channel.PayVaultReadHistoryArguments
				{
					Page = Page,
					PageSize = PageSize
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
				Channel.PayVaultReadHistoryArguments args = new Channel.PayVaultReadHistoryArguments
				{
					Page = Page,
					PageSize = PageSize
				};
				Channel.Call<Channel.PayVaultReadHistoryArguments, Channel.PayVaultReadHistorySuccess, PlayerIOError>(160, args, new Callback<Channel.PayVaultReadHistorySuccess>(success), onError);
			}

			private void success(Channel.PayVaultReadHistorySuccess output)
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
