using PlayerIOClient.Internal;

namespace PlayerIOClient {
	/// <summary>
	/// BigDb is the database in Player.io's backend to store data for your game.
	/// 
	/// Objects are stored in tables under an object key ( can be any string ) and
	/// can be loaded by key or queried through the indexes of a table.
	/// </summary>
	public abstract class BigDB {
		/// <summary>
		/// Create a new object.
		/// </summary>
		/// <param name="table">Table name.</param>
		/// <param name="key">Objects unique key.</param>
		/// <param name="obj">Properties in an object that should be saved in bigdb.</param>
		/// <returns>A DatabaseObject isntance of your newly created object.</returns>
		public abstract void CreateObject(
			string table,
			string key,
			DatabaseObject obj,
			Callback<DatabaseObject> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Load the logged in users playerObject.
		/// </summary>
		/// <returns>An object instance of the player's playerObject.</returns>
		public abstract void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Load a single object
		/// </summary>
		/// <param name="table">Name of the table in bigdb</param>
		/// <param name="key">The objects ID in bigdb.</param>
		/// <returns>An object based on key or null.</returns>
		public abstract void Load(
			string table,
			string key,
			Callback<DatabaseObject> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Load an object from bigdb or creates the object and returns it.
		/// </summary>
		/// <param name="table">Name of the table in bigdb</param>
		/// <param name="key">The key for the object in the table.</param>
		/// <returns>The loaded object</returns>
		public abstract void LoadOrCreate(
			string table,
			string key,
			Callback<DatabaseObject> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Load a set of objects.
		/// </summary>
		/// <param name="table">Name of the table in bigdb</param>
		/// <param name="keys">A list of keys for objects in bigdb. If the key is not found in bigdb, null is returned.</param>
		/// <returns>A list of object in the same order as the given keys.</returns>
		public abstract void LoadKeys(
			string table,
			string[] keys,
			Callback<DatabaseObject[]> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Loads a set of objects from ids or creates them if they doesn't exist.
		/// </summary>
		/// <param name="table">Name of the table in bigdb</param>
		/// <param name="keys">A list of unique strings to use as each objects id. If an id does not exist in bigdb, a new object will be created with the provided key.</param>
		/// <returns>A list of objects in the same order as the given keys.</returns>
		public abstract void LoadKeysOrCreate(
			string table,
			string[] keys,
			Callback<DatabaseObject[]> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Load a single object by a value in a index.
		/// </summary>
		/// <param name="table">Name of the table in bigdb</param>
		/// <param name="index">The indexed property to check</param>
		/// <param name="indexValue">The values from the index to find a value from.</param>
		/// <returns>A object found in the db or null.</returns>
		public abstract void LoadSingle(
			string table,
			string index,
			object[] indexValue,
			Callback<DatabaseObject> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Load a range of object from a bigdb table.
		/// </summary>
		/// <param name="table">Name of the table in bigdb</param>
		/// <param name="index">The indexed property to check</param>
		/// <param name="indexPath">A linear path in the index that leads to a "parent" node containing a set of values in that index.</param>
		/// <param name="start">The first value to return from the set of values for the index.</param>
		/// <param name="stop">The last value to return from the inde value set (inclusive).</param>
		/// <param name="limit">The maximum number of objects to return even if the given range is larger.</param>
		/// <returns>A list of objects found in bidg that matches the index.</returns>
		public abstract void LoadRange(
			string table,
			string index,
			object[] indexPath,
			object start,
			object stop,
			int limit,
			Callback<DatabaseObject[]> successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// This is the single save path. Both public SaveChanges overloads pass createIfMissing as
		/// false, so only InternalDoSaveChanges can request true.
		/// </summary>
		protected abstract void DoSaveChanges(
			bool useOptimisticLocks,
			bool fullOverwrite,
			bool createIfMissing,
			DatabaseObject[] objects,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// Deletes objects from the database.
		/// </summary>
		/// <param name="table">Name of the table in bigdb.</param>
		/// <param name="keys">The keys of the objects to delete.</param>
		/// <returns>async arg-less callback method.</returns>
		public abstract void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Deletes a range of objects from a bigdb table.
		/// </summary>
		/// <param name="table">Name of the table in bigdb.</param>
		/// <param name="index">The indexed property to check.</param>
		/// <param name="indexPath">A linear path in the index that leads to a "parent" node containing a set of values in that index.</param>
		/// <param name="start">The first value to delete from the set of values for the index.</param>
		/// <param name="stop">The last value to delete from the inde value set (inclusive).</param>
		/// <returns>async arg-less callback method.</returns>
		public abstract void DeleteRange(
			string table,
			string index,
			object[] indexPath,
			object start,
			object stop,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		);

		/// <summary>
		/// This and the other short overloads below pass null as the error callback.
		/// </summary>
		public void CreateObject(
			string table,
			string key,
			DatabaseObject obj,
			Callback<DatabaseObject> successCallback
		) {
			CreateObject(table, key, obj, successCallback, null);
		}

		public void LoadMyPlayerObject(
			Callback<DatabaseObject> successCallback
		) {
			LoadMyPlayerObject(successCallback, null);
		}

		public void Load(string table, string key, Callback<DatabaseObject> successCallback) {
			Load(table, key, successCallback, null);
		}

		public void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback) {
			LoadOrCreate(table, key, successCallback, null);
		}

		public void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback) {
			LoadKeys(table, keys, successCallback, null);
		}

		public void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback) {
			LoadKeysOrCreate(table, keys, successCallback, null);
		}

		public void LoadSingle(
			string table,
			string index,
			object[] indexValue,
			Callback<DatabaseObject> successCallback
		) {
			LoadSingle(table, index, indexValue, successCallback, null);
		}

		public void LoadRange(
			string table,
			string index,
			object[] indexPath,
			object start,
			object stop,
			int limit,
			Callback<DatabaseObject[]> successCallback
		) {
			LoadRange(table, index, indexPath, start, stop, limit, successCallback, null);
		}

		/// <summary>
		/// createIfMissing is always false from here. The objects and both flags are passed
		/// straight through.
		/// </summary>
		public void SaveChanges(
			bool useOptimisticLocks,
			bool fullOverwrite,
			DatabaseObject[] objects,
			Callback successCallback
		) {
			DoSaveChanges(useOptimisticLocks, fullOverwrite, false, objects, successCallback, null);
		}
		public void SaveChanges(
			bool useOptimisticLocks,
			bool fullOverwrite,
			DatabaseObject[] objects,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		) {
			DoSaveChanges(useOptimisticLocks, fullOverwrite, false, objects, successCallback, errorCallback);
		}
		/// <summary>
		/// Internal counterpart of SaveChanges that also exposes createIfMissing. Code outside this
		/// assembly cannot reach it.
		/// </summary>
		internal void InternalDoSaveChanges(
			bool useOptimisticLocks,
			bool fullOverwrite,
			bool createIfMissing,
			DatabaseObject[] objects,
			Callback successCallback,
			Callback<PlayerIOError> errorCallback
		) {
			DoSaveChanges(useOptimisticLocks, fullOverwrite, createIfMissing, objects, successCallback, errorCallback);
		}

		/// <summary>
		/// Passes null for both callbacks, so the caller gets no notice of success or failure.
		/// Because of params, DeleteKeys("t", "a", "b") deletes two keys, and DeleteKeys("t") sends
		/// an empty key array.
		/// </summary>
		public void DeleteKeys(string table, params string[] keys) {
			DeleteKeys(table, keys, null, null);
		}

		/// <summary>
		/// With a string[] and a callback, this overload is chosen over the params one, since a
		/// callback cannot stand in for a string.
		/// </summary>
		public void DeleteKeys(string table, string[] keys, Callback successCallback) {
			DeleteKeys(table, keys, successCallback, null);
		}

		/// <summary>
		/// No callbacks at all, as with the params DeleteKeys. The range bounds are passed as
		/// given.
		/// </summary>
		public void DeleteRange(
			string table,
			string index,
			object[] indexPath,
			object start,
			object stop
		) {
			DeleteRange(table, index, indexPath, start, stop, null, null);
		}

		public void DeleteRange(
			string table,
			string index,
			object[] indexPath,
			object start,
			object stop,
			Callback successCallback
		) {
			DeleteRange(table, index, indexPath, start, stop, successCallback, null);
		}
	}
}
