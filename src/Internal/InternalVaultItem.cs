/*
 * Concrete VaultItem that hands id, item key, purchase date and property core unchanged to the
 * base constructor.
 */
using System;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
	class InternalVaultItem : VaultItem {
		public InternalVaultItem(string id, string itemKey, DateTime purchaseDate, CoreObject<string> core)
			: base(id, itemKey, purchaseDate, core) {
		}
	}
}
