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

		private readonly Channel channel;

		public BigDBImpl(Channel channel)
		{
			this.channel = channel;
		}

		public override void CreateObject(string table, string key, DatabaseObject obj, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new CreateCaller<DatabaseObject>
			{
				Channel = channel,
				Objects = new List<Channel.NewBigDBObject> { new Channel.NewBigDBObject { Table = table, Key = key, Properties = CorePropertyConverter.GetProperties(obj) } },
				LoadExisting = false,
				convert = output => ToObjects(table, output.Objects).FirstOrDefault()
			}.CallAsync(successCallback, errorCallback);
		}

		public override void LoadMyPlayerObject(Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new PlayerObjectCaller { Channel = channel, convert = output => ToObject(PlayerObjectsTable, output.PlayerObject) }.CallAsync(successCallback, errorCallback);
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
				ObjectIds = new List<Channel.BigDBObjectId> { new Channel.BigDBObjectId { Table = table, Keys = keys.ToList() } },
				convert = output => InOrder(table, keys, output.Objects)
			}.CallAsync(successCallback, errorCallback);
		}

		public override void LoadKeysOrCreate(string table, string[] keys, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new CreateCaller<DatabaseObject[]>
			{
				Channel = channel,
				Objects = keys.Select(key => new Channel.NewBigDBObject { Table = table, Key = key }).ToList(),
				LoadExisting = true,
				convert = output => InOrder(table, keys, output.Objects)
			}.CallAsync(successCallback, errorCallback);
		}

		public override void LoadSingle(string table, string index, object[] indexValue, Callback<DatabaseObject> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new MatchCaller<DatabaseObject>
			{
				Channel = channel,
				Table = table,
				Index = index,
				IndexValue = CorePropertyConverter.GetValues(indexValue, null),
				Limit = 1,
				convert = output => ToObjects(table, output.Objects).FirstOrDefault()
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
				StartIndexValue = CorePropertyConverter.GetValues(indexPath, start),
				StopIndexValue = CorePropertyConverter.GetValues(indexPath, stop),
				Limit = limit,
				convert = output => ToObjects(table, output.Objects).ToArray()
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
			var changesets = new List<Channel.BigDBChangeset>();
			var saved = new List<Dictionary<string, byte[]>>();
			foreach (var obj in objects)
			{
				if (obj == null || obj.Table == null || obj.Key == null)
				{
					throw new PlayerIOError(ErrorCode.GeneralError, "Only objects from BigDB can be saved; create new ones with CreateObject");
				}
				var properties = CorePropertyConverter.GetProperties(obj);
				var now = Snapshot(properties);
				byte[] before;
				var changes = fullOverwrite ? properties : properties
					.Where(p => !obj.SavedProperties.TryGetValue(p.Name, out before) || !before.SequenceEqual(now[p.Name]))
					.Concat(obj.SavedProperties.Keys.Where(name => !now.ContainsKey(name)).Select(name => new Channel.ObjectProperty { Name = name }))
					.ToList();
				changesets.Add(new Channel.BigDBChangeset
				{
					Table = obj.Table,
					Key = obj.Key,
					OnlyIfVersion = useOptimisticLocks && !string.IsNullOrEmpty(obj.Version) ? obj.Version : null,
					Changes = changes,
					FullOverwrite = fullOverwrite
				});
				saved.Add(now);
			}
			new SaveCaller
			{
				Channel = channel,
				LockType = !useOptimisticLocks ? Channel.LockType.NoLock : objects.Length > 1 ? Channel.LockType.LockAll : Channel.LockType.LockIndividual,
				Changesets = changesets,
				CreateIfMissing = createIfMissing,
			}.CallAsync(output => {
				for (int i = 0; i < objects.Length; i++)
				{
					if (output.Versions != null && i < output.Versions.Count)
					{
						objects[i].Version = output.Versions[i];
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
			new Channel.BigDBDeleteObjectsCaller
			{
				Channel = channel,
				ObjectIds = new List<Channel.BigDBObjectId> { new Channel.BigDBObjectId { Table = table, Keys = keys.ToList() } }
			}.CallAsync(successCallback, errorCallback);
		}

		public override void DeleteRange(string table, string index, object[] indexPath, object start, object stop, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new Channel.BigDBDeleteIndexRangeCaller
			{
				Channel = channel,
				Table = table,
				Index = index,
				StartIndexValue = CorePropertyConverter.GetValues(indexPath, start),
				StopIndexValue = CorePropertyConverter.GetValues(indexPath, stop)
			}.CallAsync(successCallback, errorCallback);
		}

		static Callback<DatabaseObject[]> First(Callback<DatabaseObject> callback)
		{
			return callback == null ? null : objects => callback(objects[0]);
		}

		static Dictionary<string, byte[]> Snapshot(List<Channel.ObjectProperty> properties)
		{
			return properties.ToDictionary(p => p.Name, p => Serializer.Serialize(p.Value));
		}

		DatabaseObject[] InOrder(string table, string[] keys, List<Channel.BigDBObject> stored)
		{
			var byKey = new Dictionary<string, Channel.BigDBObject>();
			foreach (var s in stored ?? new List<Channel.BigDBObject>())
			{
				if (s != null && s.Key != null && !byKey.ContainsKey(s.Key))
				{
					byKey.Add(s.Key, s);
				}
			}
			Channel.BigDBObject found;
			return keys.Select(key => key != null && byKey.TryGetValue(key, out found) ? ToObject(table, found) : null).ToArray();
		}

		IEnumerable<DatabaseObject> ToObjects(string table, List<Channel.BigDBObject> stored)
		{
			return (stored ?? new List<Channel.BigDBObject>()).Where(s => s != null).Select(s => ToObject(table, s)).ToList();
		}

		DatabaseObject ToObject(string table, Channel.BigDBObject stored)
		{
			if (stored == null)
			{
				return null;
			}
			var obj = new DatabaseObject();
			CorePropertyConverter.SetProperties(obj.Core, stored.Properties);
			obj.Owner = this;
			obj.Table = table;
			obj.Key = stored.Key;
			obj.Version = stored.Version;
			obj.ExistsInDatabase = !string.IsNullOrEmpty(stored.Version);
			obj.SavedProperties = Snapshot(CorePropertyConverter.GetProperties(obj));
			return obj;
		}

		// The generated callers leave Convert to a subclass; these hand it to a function.
		class CreateCaller<T> : Channel.BigDBCreateObjectsCaller<T>
		{
			public Func<Channel.BigDBCreateObjectsSuccess, T> convert;
			public override T Convert(Channel.BigDBCreateObjectsSuccess output) { return convert(output); }
		}

		class LoadCaller<T> : Channel.BigDBLoadObjectsCaller<T>
		{
			public Func<Channel.BigDBLoadObjectsSuccess, T> convert;
			public override T Convert(Channel.BigDBLoadObjectsSuccess output) { return convert(output); }
		}

		class SaveCaller : Channel.BigDBSaveObjectChangesCaller<Channel.BigDBSaveObjectChangesSuccess>
		{
			public override Channel.BigDBSaveObjectChangesSuccess Convert(Channel.BigDBSaveObjectChangesSuccess output) { return output; }
		}

		class MatchCaller<T> : Channel.BigDBLoadMatchingObjectsCaller<T>
		{
			public Func<Channel.BigDBLoadMatchingObjectsSuccess, T> convert;
			public override T Convert(Channel.BigDBLoadMatchingObjectsSuccess output) { return convert(output); }
		}

		class RangeCaller<T> : Channel.BigDBLoadIndexRangeCaller<T>
		{
			public Func<Channel.BigDBLoadIndexRangeSuccess, T> convert;
			public override T Convert(Channel.BigDBLoadIndexRangeSuccess output) { return convert(output); }
		}

		class PlayerObjectCaller : Channel.BigDBLoadMyPlayerObjectCaller<DatabaseObject>
		{
			public Func<Channel.BigDBLoadMyPlayerObjectSuccess, DatabaseObject> convert;
			public override DatabaseObject Convert(Channel.BigDBLoadMyPlayerObjectSuccess output) { return convert(output); }
		}
	}
}
