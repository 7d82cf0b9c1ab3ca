/*
 * Wraps a channel vault history entry as the public PayVaultHistoryEntry, reading each property
 * from the stored entry on demand.
 */
using System;

namespace PlayerIOClient.Internal {
	class InternalPayVaultHistoryEntry : PayVaultHistoryEntry {
		private Channel.VaultHistoryEntry entry;

		public override string Type { get { return entry.Type; } }

		public override int Amount { get { return entry.Amount; } }

		/// <summary>
		/// Converted from a millisecond Unix time on every read, so each call builds a new
		/// DateTime.
		/// </summary>
		public override DateTime Timestamp { get { return UnixTimeConverter.FromMilliUnixTime(entry.Timestamp); } }

		/// <summary>
		/// An entry without item keys arrives with no list, which gives an empty array.
		/// </summary>
		public override string[] ItemKeys { get { return entry.ItemKeys == null ? new string[0] : entry.ItemKeys.ToArray(); } }

		public override string Reason { get { return entry.Reason; } }

		public override string ProviderTransactionId { get { return entry.ProviderTransactionId; } }

		public override string ProviderPrice { get { return entry.ProviderPrice; } }

		/// <summary>
		/// The entry is kept as given with no null check, so a null entry fails on the first
		/// property read.
		/// </summary>
		public InternalPayVaultHistoryEntry(Channel.VaultHistoryEntry entry) {
			this.entry = entry;
		}

	}
}
