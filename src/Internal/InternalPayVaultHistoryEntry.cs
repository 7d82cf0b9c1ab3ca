using System;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Every property reads the wrapped entry on demand, and nothing is cached. A null entry fails
	/// on the first property read.
	/// </summary>
	class InternalPayVaultHistoryEntry : PayVaultHistoryEntry {
		private Channel.identifier285 entry;

		public override string Type { get { return entry.identifier287; } }

		public override int Amount { get { return entry.identifier286; } }

		/// <summary>
		/// Converted again on every read.
		/// </summary>
		public override DateTime Timestamp { get { return identifier792.FromMilliUnixTime(entry.identifier288); } }

		/// <summary>
		/// An entry without item keys arrives with no list, which gives an empty array.
		/// </summary>
		public override string[] ItemKeys { get { return entry.identifier289 == null ? new string[0] : entry.identifier289.ToArray(); } }

		public override string Reason { get { return entry.identifier290; } }

		public override string ProviderTransactionId { get { return entry.identifier291; } }

		public override string ProviderPrice { get { return entry.identifier292; } }

		public InternalPayVaultHistoryEntry(Channel.identifier285 entry) {
			this.entry = entry;
		}

	}
}
