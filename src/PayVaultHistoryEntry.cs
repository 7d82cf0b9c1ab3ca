using System;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
	/// <summary>
	/// PayVaultHistoryEntry holds information about a history transaction in a players payvault.
	/// </summary>
	public abstract class PayVaultHistoryEntry {
		/// <summary>
		/// Gets the type of transaction. Example: Credit, Debit, Buy or Consumption.
		/// </summary>
		public abstract string Type { get; }

		/// <summary>
		/// The amount of money that was transfered.
		/// </summary>
		public abstract int Amount { get; }

		/// <summary>
		/// The timestamp when the activity occured.
		/// </summary>
		public abstract DateTime Timestamp { get; }

		/// <summary>
		/// If there were any Items added or taken away from the player.
		/// </summary>
		public abstract string[] ItemKeys { get; }

		/// <summary>
		/// Any reason defined in the transaction by the game.
		/// </summary>
		public abstract string Reason { get; }

		/// <summary>
		/// Holds the id for a transaction of the payment provider.
		/// </summary>
		public abstract string ProviderTransactionId { get; }

		/// <summary>
		/// The price that the payment provider stored for the transaction.
		/// </summary>
		public abstract string ProviderPrice { get; }
	}
}
