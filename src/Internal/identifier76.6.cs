using System;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		public abstract partial class identifier307<T>
		{
			public identifier76 Channel;
			private bool inUse = false;
			private Callback<T> onSuccess;
			public string LastVersion;
			/// <summary>
			/// Subclasses turn the vault-contents reply into the caller's own result type.
			/// </summary>
			public abstract T Convert(identifier76.identifier296 output);
		}
	}
}
