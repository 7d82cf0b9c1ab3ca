using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient {

	/// <summary>
	/// Where a DatabaseObject is stored. An object made with new, or read as a nested value,
	/// has no table or key and cannot be saved; BigDB hands out objects that can.
	/// </summary>
	public partial class DatabaseObject {
		/// <summary>
		/// The table the object was loaded from or created in; null when it is not stored.
		/// </summary>
		public string Table { get; internal set; }

		/// <summary>
		/// The object's key in its table; null when it is not stored.
		/// </summary>
		public string Key { get; internal set; }

		/// <summary>
		/// The version last loaded or saved, checked by saves with optimistic locks.
		/// </summary>
		internal string Version;

		/// <summary>
		/// False for a player object the server has not stored yet: its first save creates it.
		/// </summary>
		internal bool ExistsInDatabase;

		internal BigDB Owner;

		/// <summary>
		/// The wire form of each top-level property as last loaded or saved, so that a save
		/// without full overwrite sends only the properties changed or removed since then.
		/// </summary>
		internal Dictionary<string, byte[]> SavedProperties = new Dictionary<string, byte[]>();

		/// <summary>
		/// Saves the changes without an optimistic lock and without full overwrite.
		/// </summary>
		public void Save() {
			Save(false, false, null, null);
		}

		public void Save(Callback successCallback) {
			Save(false, false, successCallback, null);
		}

		public void Save(Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Save(false, false, successCallback, errorCallback);
		}

		public void Save(bool useOptimisticLock, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			Save(useOptimisticLock, false, successCallback, errorCallback);
		}

		/// <summary>
		/// With useOptimisticLock the save fails if the stored object changed since this one was
		/// loaded or saved; with fullOverwrite the stored properties are replaced by this
		/// object's. An object not yet in the database is created.
		/// </summary>
		public void Save(bool useOptimisticLock, bool fullOverwrite, Callback successCallback, Callback<PlayerIOError> errorCallback) {
			if (Owner == null) {
				throw new PlayerIOError(ErrorCode.GeneralError, "This object is not stored in BigDB; create it with BigDB.CreateObject");
			}
			Owner.InternalDoSaveChanges(useOptimisticLock, fullOverwrite, !ExistsInDatabase, new[] { this }, successCallback, errorCallback);
		}
	}
}
