using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// BigDB over the channel: methods 82 (create or load-or-create), 85 (load by key), 88 (save),
	/// 91 (delete by key), 94 (load by index value), 97 (load an index range), 100 (delete an
	/// index range) and 103 (the player object). Every call uses a fresh caller, since a caller
	/// allows only one asynchronous call.
	/// </summary>
	internal class BigDBImpl : BigDB
	{
		/// <summary>
		/// The player object's reply names no table; this is the table its saves go to.
		/// </summary>
		internal const string PlayerObjectsTable = "PlayerObjects";

		private readonly identifier76 channel;

		public BigDBImpl(identifier76 channel)
		{
			this.channel = channel;
		}

		public override void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new CreateCaller<DatabaseObject>
			{
				Channel = channel,
				Objects = new List<identifier76.identifier194> { new identifier76.identifier194 { Table = table, Key = key, Properties = identifier814.GetProperties(obj) } },
				LoadExisting = false,
				convert = output => ToObjects(table, output.identifier218).FirstOrDefault()
			}.CallAsync(successCallback, errorCallback);
		}

		public override void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new PlayerObjectCaller { Channel = channel, convert = output => ToObject(PlayerObjectsTable, output.identifier278) }.CallAsync(successCallback, errorCallback);
		}

		public override void Load(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			LoadKeys(table, new[] { key }, First(successCallback), errorCallback);
		}

		public override void LoadOrCreate(string table, string key, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			LoadKeysOrCreate(table, new[] { key }, First(successCallback), errorCallback);
		}

		/// <summary>
		/// The answer has one entry per key asked, in that order, with null where the key is
		/// missing.
		/// </summary>
		public override void LoadKeys(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new LoadCaller<DatabaseObject[]>
			{
				Channel = channel,
				ObjectIds = new List<identifier76.identifier228> { new identifier76.identifier228 { identifier229 = table, identifier230 = keys.ToList() } },
				convert = output => InOrder(table, keys, output.identifier232)
			}.CallAsync(successCallback, errorCallback);
		}

		public override void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new CreateCaller<DatabaseObject[]>
			{
				Channel = channel,
				Objects = keys.Select(key => new identifier76.identifier194 { Table = table, Key = key }).ToList(),
				LoadExisting = true,
				convert = output => InOrder(table, keys, output.identifier218)
			}.CallAsync(successCallback, errorCallback);
		}

		public override void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new MatchCaller<DatabaseObject>
			{
				Channel = channel,
				Table = table,
				Index = index,
				IndexValue = identifier814.GetValues(indexValue, null),
				Limit = 1,
				convert = output => ToObjects(table, output.identifier258).FirstOrDefault()
			}.CallAsync(successCallback, errorCallback);
		}

		/// <summary>
		/// Each bound is the index path followed by start or stop; a null bound leaves only the
		/// path, so the range is open at that end.
		/// </summary>
		public override void LoadRange(string table, string index, object[] indexPath, object start, object stop, int limit, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new RangeCaller<DatabaseObject[]>
			{
				Channel = channel,
				Table = table,
				Index = index,
				StartIndexValue = identifier814.GetValues(indexPath, start),
				StopIndexValue = identifier814.GetValues(indexPath, stop),
				Limit = limit,
				convert = output => ToObjects(table, output.identifier267).ToArray()
			}.CallAsync(successCallback, errorCallback);
		}

		/// <summary>
		/// Each object is sent as a changeset of its table and key. With optimistic locks it
		/// carries the object's version, and the lock covers each object alone, or the whole
		/// batch when there are several. Without full overwrite only the properties changed since
		/// the last load or save go out, and a removed property goes out as a name without a
		/// value. On success each object takes its new version.
		/// </summary>
		protected override void DoSaveChanges(bool useOptimisticLocks, bool fullOverwrite, bool createIfMissing, DatabaseObject[] objects, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			var changesets = new List<identifier76.identifier238>();
			var saved = new List<Dictionary<string, byte[]>>();
			foreach (var obj in objects)
			{
				if (obj == null || obj.Table == null || obj.Key == null)
				{
					throw new PlayerIOError(ErrorCode.GeneralError, "Only objects from BigDB can be saved; create new ones with CreateObject");
				}
				var properties = identifier814.GetProperties(obj);
				var now = Snapshot(properties);
				byte[] before;
				var changes = fullOverwrite ? properties : properties
					.Where(p => !obj.SavedProperties.TryGetValue(p.Name, out before) || !before.SequenceEqual(now[p.Name]))
					.Concat(obj.SavedProperties.Keys.Where(name => !now.ContainsKey(name)).Select(name => new identifier76.identifier198 { Name = name }))
					.ToList();
				changesets.Add(new identifier76.identifier238
				{
					identifier239 = obj.Table,
					identifier240 = obj.Key,
					identifier241 = useOptimisticLocks && !string.IsNullOrEmpty(obj.Version) ? obj.Version : null,
					identifier242 = changes,
					identifier243 = fullOverwrite
				});
				saved.Add(now);
			}
			new SaveCaller
			{
				Channel = channel,
				LockType = !useOptimisticLocks ? identifier76.identifier246.NoLock : objects.Length > 1 ? identifier76.identifier246.LockAll : identifier76.identifier246.LockIndividual,
				Changesets = changesets,
				CreateIfMissing = createIfMissing,
			}.CallAsync(output => {
				for (int i = 0; i < objects.Length; i++)
				{
					if (output.identifier245 != null && i < output.identifier245.Count)
					{
						objects[i].Version = output.identifier245[i];
					}
					objects[i].ExistsInDatabase = true;
					objects[i].SavedProperties = saved[i];
				}
				if (successCallback != null)
				{
					successCallback();
				}
			}, errorCallback);
		}

		public override void DeleteKeys(string table, string[] keys, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new identifier76.identifier251
			{
				Channel = channel,
				ObjectIds = new List<identifier76.identifier228> { new identifier76.identifier228 { identifier229 = table, identifier230 = keys.ToList() } }
			}.CallAsync(successCallback, errorCallback);
		}

		public override void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new identifier76.identifier275
			{
				Channel = channel,
				Table = table,
				Index = index,
				StartIndexValue = identifier814.GetValues(indexPath, start),
				StopIndexValue = identifier814.GetValues(indexPath, stop)
			}.CallAsync(successCallback, errorCallback);
		}

		static Callback<DatabaseObject[]> First(Callback<DatabaseObject> callback)
		{
			return callback == null ? (Callback<DatabaseObject[]>)null : objects => callback(objects[0]);
		}

		static Dictionary<string, byte[]> Snapshot(List<identifier76.identifier198> properties)
		{
			return properties.ToDictionary(p => p.Name, p => Serializer.Serialize(p.Value));
		}

		DatabaseObject[] InOrder(string table, string[] keys, List<identifier76.identifier219> stored)
		{
			var byKey = new Dictionary<string, identifier76.identifier219>();
			foreach (var s in stored ?? new List<identifier76.identifier219>())
			{
				if (s != null && s.identifier220 != null && !byKey.ContainsKey(s.identifier220))
				{
					byKey.Add(s.identifier220, s);
				}
			}
			identifier76.identifier219 found;
			return keys.Select(key => key != null && byKey.TryGetValue(key, out found) ? ToObject(table, found) : null).ToArray();
		}

		IEnumerable<DatabaseObject> ToObjects(string table, List<identifier76.identifier219> stored)
		{
			return (stored ?? new List<identifier76.identifier219>()).Where(s => s != null).Select(s => ToObject(table, s)).ToList();
		}

		DatabaseObject ToObject(string table, identifier76.identifier219 stored)
		{
			if (stored == null)
			{
				return null;
			}
			var obj = new DatabaseObject();
			identifier814.SetProperties(obj.Core, stored.identifier222);
			obj.Owner = this;
			obj.Table = table;
			obj.Key = stored.identifier220;
			obj.Version = stored.identifier221;
			obj.ExistsInDatabase = !string.IsNullOrEmpty(stored.identifier221);
			obj.SavedProperties = Snapshot(identifier814.GetProperties(obj));
			return obj;
		}

		// The generated callers leave Convert to a subclass; these hand it to a function.
		class CreateCaller<T> : identifier76.identifier225<T>
		{
			public Func<identifier76.identifier217, T> convert;
			public override T Convert(identifier76.identifier217 output) { return convert(output); }
		}

		class LoadCaller<T> : identifier76.identifier233<T>
		{
			public Func<identifier76.identifier231, T> convert;
			public override T Convert(identifier76.identifier231 output) { return convert(output); }
		}

		class SaveCaller : identifier76.identifier247<identifier76.identifier244>
		{
			public override identifier76.identifier244 Convert(identifier76.identifier244 output) { return output; }
		}

		class MatchCaller<T> : identifier76.identifier259<T>
		{
			public Func<identifier76.identifier257, T> convert;
			public override T Convert(identifier76.identifier257 output) { return convert(output); }
		}

		class RangeCaller<T> : identifier76.identifier268<T>
		{
			public Func<identifier76.identifier266, T> convert;
			public override T Convert(identifier76.identifier266 output) { return convert(output); }
		}

		class PlayerObjectCaller : identifier76.identifier279<DatabaseObject>
		{
			public Func<identifier76.identifier277, DatabaseObject> convert;
			public override DatabaseObject Convert(identifier76.identifier277 output) { return convert(output); }
		}
	}
}
