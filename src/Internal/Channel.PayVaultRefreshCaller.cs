/*
 * Declares the per-instance state of an abstract caller whose subclasses turn a
 * PayVaultRefreshSuccess into T through Convert.
 */
using System;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public abstract partial class PayVaultRefreshCaller<T>
		{
			public Channel Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string LastVersion;
			public abstract T Convert(Channel.PayVaultRefreshSuccess output);
		}
	}
}
