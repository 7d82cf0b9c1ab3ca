using System;
using System.Text;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient {
	/// <summary>
	/// A PayVault is your players wallet in the Game.
	/// It contains coins and purchaced or accomplished items from your game.
	/// </summary>
	public abstract class PayVault {
		/// <summary>
		/// Number of players coins
		/// </summary>
		public abstract int Coins { get; }

		/// <summary>
		/// Get all items in the vault.
		/// </summary>
		public abstract VaultItem[] Items { get; }

		/// <summary>
		/// Refreshes the cached vault and vault history.
		/// </summary>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Reads vault history.
		/// </summary>
		public abstract void ReadHistory(
			uint page,
			uint pageSize,
			Callback<PayVaultHistoryEntry[]> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Credits the player vault with a certain number of coins.
		/// </summary>
		/// <param name="coinAmount">How many coins should the player get.</param>
		/// <param name="reason">Reason for credit.</param>
		/// <returns>async arg-less callback method.</returns>
		public abstract void Credit(
			uint coinAmount,
			string reason,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Debits the player vault with a certain number of coins.
		/// </summary>
		/// <param name="coinAmount">How many coins should be taken from the player.</param>
		/// <param name="reason">Reason for debit.</param>
		/// <returns>async arg-less callback method.</returns>
		public abstract void Debit(
			uint coinAmount,
			string reason,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Consumes given items.
		/// </summary>
		/// <param name="items">An array of the items you want to consume.</param>
		/// <returns>async arg-less callback method.</returns>
		public abstract void Consume(
			VaultItem[] items,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Purchase items, by sending one or list of buy requests with the Playerio Payment Server.
		/// </summary>
		/// <param name="storeItems">
		/// Create items in the players playerObject, when this action is completed.
		/// Otherwise you have to lookup the items in the Payserver action in BigDb to create the items yourself.
		/// </param>
		/// <param name="items">An array of items that will be cretaed server side in the Payserver action</param>
		/// <returns>async arg-less callback method.</returns>
		public abstract void Buy(
			bool storeItems,
			BuyItemInfo[] items,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Gives items to the player, not debiting more coins. Perfect if you wants to reward your player with some items.
		/// </summary>
		/// <param name="items">An array of items that will be cretaed server side in the Payserver action</param>
		/// <returns>async arg-less callback method.</returns>
		public abstract void Give(
			BuyItemInfo[] items,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Gets info on how to buy coins using a certain payment provider using the provided arguments.
		/// </summary>
		/// <param name="provider">The provider key for the provider that's to be used in the later buy request.</param>
		/// <param name="purchaseArguments">Arguments for the given provider.</param>
		/// <returns>async callback with a Dictionary of the returned arguments that should be forwarded to an insecure channel for processing.</returns>
		public abstract void GetBuyCoinsInfo(
			string provider,
			Dictionary<string, string> purchaseArguments,
			Callback<Dictionary<string, string>> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Gets info on how to buy the given items using a certain payment provider using the provided arguments.
		/// </summary>
		/// <param name="provider">The provider key for the provider that's to be used in the later buy request.</param>
		/// <param name="purchaseArguments">Arguments for the given provider.</param>
		/// <returns>async callback with a Dictionary of the returned arguments that should be forwarded to an insecure channel for processing.</returns>
		public abstract void GetBuyDirectInfo(
			string provider,
			Dictionary<string, string> purchaseArguments,
			BuyItemInfo[] items,
			Callback<Dictionary<string, string>> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Taking the arguments from the insecure provider server.
		/// </summary>
		/// <param name="provider">The provider key</param>
		/// <param name="providerArguments">The dictionary with the arguments from the provider</param>
		/// <returns>async callback with a Dictionary of return arguments.</returns>
		public abstract void UseBuyInfo(
			string provider,
			Dictionary<string, string> providerArguments,
			Callback<Dictionary<string, string>> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Returns true if a item with the sent in itemKey exists in vault.
		/// </summary>
		/// <param name="itemKey">Item's ItemKey</param>
		public bool Has(string itemKey) {
			// A linear scan that reads Items on every step, and an empty vault returns false. Keys
			// match by exact, case-sensitive string equality, so a null itemKey matches only items
			// whose ItemKey is null.
			for (int i = 0; i != Items.Length; i++)
				if (Items[i].ItemKey == itemKey)
					return true;
			return false;
		}

		/// <summary>
		/// Returns the VaultItem if an item with the sent in itemKey exists in vault,
		/// Otherwise null is returned
		/// </summary>
		/// <param name="itemKey">Item's ItemKey</param>
		public VaultItem First(string itemKey) {
			// Returns the earliest match in Items order. When several items share a key, the later
			// ones are never returned here. An empty vault or an unknown key gives null.
			for (int i = 0; i != Items.Length; i++)
				if (Items[i].ItemKey == itemKey)
					return Items[i];
			return null;
		}

		/// <summary>
		/// Returns the number of items in vault with a sent in itemKey
		/// </summary>
		/// <param name="itemKey">Item's ItemKey</param>
		public int Count(string itemKey) {
			// Duplicates are all counted. Example: keys "sword", "sword", "shield" give
			// Count("sword") = 2 and Count("axe") = 0.
			int count = 0;
			for (int i = 0; i != Items.Length; i++)
				if (Items[i].ItemKey == itemKey)
					count++;
			return count;
		}

		/// <summary>
		/// This and the following short overloads pass null as the error callback. A failure is
		/// then handled however the implementing class treats a null callback.
		/// </summary>
		public void Refresh(Callback successCallback) {
			Refresh(successCallback, null);
		}

		public void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback) {
			ReadHistory(page, pageSize, successCallback, null);
		}

		public void Credit(uint coinAmount, string reason, Callback successCallback) {
			Credit(coinAmount, reason, successCallback, null);
		}

		public void Debit(uint coinAmount, string reason, Callback successCallback) {
			Debit(coinAmount, reason, successCallback, null);
		}

		public void Consume(VaultItem[] items, Callback successCallback) {
			Consume(items, successCallback, null);
		}

		public void Buy(bool storeItems, BuyItemInfo[] items, Callback successCallback) {
			Buy(storeItems, items, successCallback, null);
		}

		public void Give(BuyItemInfo[] items, Callback successCallback) {
			Give(items, successCallback, null);
		}

		public void GetBuyCoinsInfo(
			string provider,
			Dictionary<string, string> purchaseArguments,
			Callback<Dictionary<string, string>> successCallback
		) {
			GetBuyCoinsInfo(provider, purchaseArguments, successCallback, null);
		}

		public void GetBuyDirectInfo(
			string provider,
			Dictionary<string, string> purchaseArguments,
			BuyItemInfo[] items,
			Callback<Dictionary<string, string>> successCallback
		) {
			GetBuyDirectInfo(provider, purchaseArguments, items, successCallback, null);
		}

		public void UseBuyInfo(
			string provider,
			Dictionary<string, string> providerArguments,
			Callback<Dictionary<string, string>> successCallback
		) {
			UseBuyInfo(provider, providerArguments, successCallback, null);
		}
	}

	/// <summary>
	/// Read-only view of one vault item. Id, ItemKey and PurchaseDate are fixed at construction,
	/// and every other property is read from Core.
	/// </summary>
	public abstract class VaultItem:
	IEnumerable<KeyValuePair<string, object>> {
		/// <summary>
		/// Items eternal id.
		/// </summary>
		public string Id { get; private set; }

		/// <summary>
		/// The key that represents a certain item in the ItemShop.
		/// </summary>
		public string ItemKey { get; private set; }

		/// <summary>
		/// The date when the itme was created.
		/// </summary>
		public DateTime PurchaseDate { get; private set; }

		/// <summary>
		/// Holds the item's properties. Count, Properties, both enumerators and every getter read
		/// through it.
		/// </summary>
		internal Internal.CoreObject<string> Core;

		/// <summary>
		/// Base Constructor for inheritance to 
		/// different environment's VaultItems.
		/// </summary>
		protected VaultItem(string id, string itemKey, DateTime purchaseDate, Internal.CoreObject<string> core) {
			// These are the only assignments of the three properties, since their setters are
			// private.
			Id = id;
			ItemKey = itemKey;
			PurchaseDate = purchaseDate;
			Core = core;
		}

		public override string ToString() {
			// Example: Id "a1" and key "sword" give "Id:a1, Key:sword " followed by Core's own
			// text.
			return "Id:" + Id + ", Key:" + ItemKey + " " + Core.ToString();
		}

		/// <summary>
		/// The number of properties this VaultItem has
		/// </summary>
		public int Count { get { return Core.Values.Count; } }

		/// <summary>
		/// Get the value using expression of the property
		/// </summary>
		public object this[string propertyExpression] { get { return GetValue(propertyExpression); } }

		/// <summary>
		/// Get a collection of all property names
		/// </summary>
		public ICollection<string> Properties {
			// This is the same collection Count measures, so Properties.Count equals Count.
			get { return Core.Values.Keys; }
		}

		/// <summary>
		/// This is a lazy iterator. Each value is converted with GetAsObject as it is reached, not
		/// up front.
		/// </summary>
		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() {
			foreach (var kv in Core.Values) {
				yield return new KeyValuePair<string, object>(
					kv.Key,
					kv.Value.GetAsObject()
				);
			}
		}

		/// <summary>
		/// The same converted pairs as the generic enumerator.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Returns true if a property with the given name exist in the object graph
		/// </summary>
		public bool Contains(string propertyExpression) {
			// A null result from the Get lookup counts as absent.
			return Core.PerformDeepAction(propertyExpression, Internal.PropertyAction.Get, null) != null;
		}

		/// <summary>
		/// Attempts to get the value with the given propertyExpression.
		/// If the property exist in the object, true is returned
		/// </summary>
		public bool TryGetValue(string propertyExpression, out object value) {
			// This is the same lookup as Contains. On a miss, value is set to null so the out
			// parameter is always assigned.
			var res = Core.PerformDeepAction(propertyExpression, Internal.PropertyAction.Get, null);
			if (res != null) {
				value = res.GetAsObject();
				return true;
			}
			value = null;
			return false;
		}

		/// <summary>
		/// Gets the value with the expression given in the property
		/// </summary>
		public object GetValue(string propertyExpression) {
			// Passes false to DeepGet and maps a null result to null, so a missing property
			// returns null instead of failing here.
			var res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetAsObject() : null;
		}

		/// <summary>
		/// The one-argument getters pass true to DeepGet and use the result with no null check of
		/// their own. Use the overload with a default when the property may be absent.
		/// </summary>
		public string GetString(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetString(); }
		public string GetString(string propertyExpression, string defaultValue) {
			var res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetString() : defaultValue;
		}

		public int GetInt(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetInt(); }
		public int GetInt(string propertyExpression, int defaultValue) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetInt() : defaultValue;
		}

		public uint GetUInt(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetUInt(); }
		public uint GetUInt(string propertyExpression, uint defaultValue) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetUInt() : defaultValue;
		}

		public long GetLong(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetLong(); }
		public long GetLong(string propertyExpression, long defaultValue) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetLong() : defaultValue;
		}

		public bool GetBool(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetBool(); }
		public bool GetBool(string propertyExpression, bool defaultValue) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetBool() : defaultValue;
		}

		public float GetFloat(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetFloat(); }
		public float GetFloat(string propertyExpression, float defaultValue) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetFloat() : defaultValue;
		}

		public double GetDouble(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetDouble(); }
		public double GetDouble(string propertyExpression, double defaultValue) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetDouble() : defaultValue;
		}

		/// <summary>
		/// Unlike the other one-argument getters, this one passes false and returns null when the
		/// property is missing.
		/// </summary>
		public byte[] GetBytes(string propertyExpression) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetBytes() : null;
		}
		public byte[] GetBytes(string propertyExpression, byte[] defaultValue) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetBytes() : defaultValue;
		}

		public DateTime GetDateTime(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetDateTime(); }
		public DateTime GetDateTime(string propertyExpression, DateTime defaultValue) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetDateTime() : defaultValue;
		}

		/// <summary>
		/// Returns null rather than failing when the property is missing. GetArray below behaves
		/// the same way.
		/// </summary>
		public DatabaseObject GetObject(string propertyExpression) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetObject() : null;
		}
		public DatabaseArray GetArray(string propertyExpression) {
			Internal.CoreValue res = Core.DeepGet(propertyExpression, false);
			return res != null ? res.GetArray() : null;
		}
	}
}
