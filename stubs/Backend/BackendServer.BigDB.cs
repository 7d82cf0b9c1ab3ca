// Stand-in for the game backend: BigDB (create 82, load 85, save 88, delete 91, load by index 94,
// load range 97, delete range 100, player object 103) over in-memory tables.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Stored = PlayerIOClient.Internal.Channel.BigDBObject;
using Value = PlayerIOClient.Internal.Channel.ValueObject;

namespace Backend {
	public partial class BackendServer {
		/// <summary>Tables: name -> key -> stored object. A stored object is replaced, never changed, by a save.</summary>
		public readonly Dictionary<string, Dictionary<string, Stored>> BigDBTables = new Dictionary<string, Dictionary<string, Stored>>();
		private int bigDBVersion;

		/// <summary>
		/// Tables are made on first use. Each write gives the object a new version; a save whose
		/// changeset names a version (optimistic lock) is refused, with nothing saved, when any
		/// stored version differs. An index (Settings.BigDBIndexes) orders the objects that hold
		/// all its properties by those values in turn; a bound of fewer values compares with the
		/// same number of leading values. The player object is PlayerObjects/{user id}.
		/// </summary>
		private void RegisterBigDB() {
			On<Channel.BigDBCreateObjectsArguments, Channel.BigDBCreateObjectsSuccess>(82, (session, args) => {
				Require(session);
				var result = new List<Stored>();
				lock (this) foreach (var o in args.Objects ?? new List<Channel.NewBigDBObject>()) {
					var table = Table(o.Table);
					Stored found;
					if (o.Key != null && table.TryGetValue(o.Key, out found)) {
						if (!args.LoadExisting) throw new BackendError(ErrorCode.GeneralError, "Object already exists: " + o.Table + "/" + o.Key);
						result.Add(found);
					} else {
						var key = o.Key ?? Guid.NewGuid().ToString("N");
						result.Add(table[key] = new Stored { Key = key, Version = NewVersion(), Properties = o.Properties ?? new List<Channel.ObjectProperty>() });
					}
				}
				return new Channel.BigDBCreateObjectsSuccess { Objects = result };
			});
			On<Channel.BigDBLoadObjectsArguments, Channel.BigDBLoadObjectsSuccess>(85, (session, args) => {
				Require(session);
				lock (this) return new Channel.BigDBLoadObjectsSuccess { Objects = Find(args.ObjectIds).ToList() };
			});
			On<Channel.BigDBSaveObjectChangesArguments, Channel.BigDBSaveObjectChangesSuccess>(88, (session, args) => {
				Require(session);
				var versions = new List<string>();
				lock (this) {
					var changesets = args.Changesets ?? new List<Channel.BigDBChangeset>();
					foreach (var c in changesets) {
						Stored found;
						if (!Table(c.Table).TryGetValue(c.Key ?? "", out found) && !args.CreateIfMissing)
							throw new BackendError(ErrorCode.GeneralError, "Object does not exist: " + c.Table + "/" + c.Key);
						if (args.LockType != Channel.LockType.NoLock && c.OnlyIfVersion != null && (found == null || found.Version != c.OnlyIfVersion))
							throw new BackendError(ErrorCode.GeneralError, "Stale version of " + c.Table + "/" + c.Key + ": the object changed since it was loaded");
					}
					foreach (var c in changesets) {
						Stored found;
						Table(c.Table).TryGetValue(c.Key, out found);
						var properties = c.FullOverwrite || found == null ? new List<Channel.ObjectProperty>() : new List<Channel.ObjectProperty>(found.Properties);
						foreach (var change in c.Changes ?? new List<Channel.ObjectProperty>()) {
							int at = properties.FindIndex(p => p.Name == change.Name);
							if (at >= 0) properties.RemoveAt(at);
							if (change.Value != null) properties.Insert(at >= 0 ? at : properties.Count, change);
						}
						var saved = new Stored { Key = c.Key, Version = NewVersion(), Properties = properties };
						Table(c.Table)[c.Key] = saved;
						versions.Add(saved.Version);
					}
				}
				return new Channel.BigDBSaveObjectChangesSuccess { Versions = versions };
			});
			On<Channel.BigDBDeleteObjectsArguments, Channel.BigDBDeleteObjectsSuccess>(91, (session, args) => {
				Require(session);
				lock (this) foreach (var ids in args.ObjectIds ?? new List<Channel.BigDBObjectId>())
					foreach (var key in ids.Keys ?? new List<string>()) Table(ids.Table).Remove(key);
				return new Channel.BigDBDeleteObjectsSuccess();
			});
			On<Channel.BigDBLoadMatchingObjectsArguments, Channel.BigDBLoadMatchingObjectsSuccess>(94, (session, args) => {
				Require(session);
				lock (this) return new Channel.BigDBLoadMatchingObjectsSuccess { Objects = InRange(args.Table, args.Index, args.IndexValue, args.IndexValue, args.Limit).ToList() };
			});
			On<Channel.BigDBLoadIndexRangeArguments, Channel.BigDBLoadIndexRangeSuccess>(97, (session, args) => {
				Require(session);
				lock (this) return new Channel.BigDBLoadIndexRangeSuccess { Objects = InRange(args.Table, args.Index, args.StartIndexValue, args.StopIndexValue, args.Limit).ToList() };
			});
			On<Channel.BigDBDeleteIndexRangeArguments, Channel.BigDBDeleteIndexRangeSuccess>(100, (session, args) => {
				Require(session);
				lock (this) foreach (var o in InRange(args.Table, args.Index, args.StartIndexValue, args.StopIndexValue, 0).ToList()) Table(args.Table).Remove(o.Key);
				return new Channel.BigDBDeleteIndexRangeSuccess();
			});
			On<Channel.BigDBLoadMyPlayerObjectArguments, Channel.BigDBLoadMyPlayerObjectSuccess>(103, (session, args) => {
				var userId = Require(session).UserId;
				Stored found;
				lock (this) Table("PlayerObjects").TryGetValue(userId, out found);
				return new Channel.BigDBLoadMyPlayerObjectSuccess { PlayerObject = found ?? new Stored { Key = userId } };
			});
		}

		private Dictionary<string, Stored> Table(string name) {
			Dictionary<string, Stored> table;
			if (!BigDBTables.TryGetValue(name ?? "", out table)) BigDBTables[name ?? ""] = table = new Dictionary<string, Stored>();
			return table;
		}

		private string NewVersion() {
			return (++bigDBVersion).ToString();
		}

		private IEnumerable<Stored> Find(List<Channel.BigDBObjectId> ids) {
			foreach (var id in ids ?? new List<Channel.BigDBObjectId>()) {
				var table = Table(id.Table);
				foreach (var key in id.Keys ?? new List<string>()) {
					Stored found;
					if (table.TryGetValue(key, out found)) yield return found;
				}
			}
		}

		/// <summary>The objects of the index between the bounds (inclusive), in index order; limit 0 means all.</summary>
		private IEnumerable<Stored> InRange(string tableName, string index, List<Value> start, List<Value> stop, int limit) {
			Dictionary<string, string[]> indexes;
			string[] names;
			if (!Settings.BigDBIndexes.TryGetValue(tableName ?? "", out indexes) || !indexes.TryGetValue(index ?? "", out names))
				throw new BackendError(ErrorCode.GeneralError, "No index " + index + " on table " + tableName);
			var entries = new List<KeyValuePair<List<Value>, Stored>>();
			foreach (var o in Table(tableName).Values) {
				var values = names.Select(n => (o.Properties.LastOrDefault(p => p.Name == n) ?? new Channel.ObjectProperty()).Value).ToList();
				if (values.Contains(null)) continue;
				if (CompareValues(values, start ?? new List<Value>()) >= 0 && CompareValues(values, stop ?? new List<Value>()) <= 0)
					entries.Add(new KeyValuePair<List<Value>, Stored>(values, o));
			}
			entries.Sort((a, b) => CompareValues(a.Key, b.Key));
			var result = entries.Select(e => e.Value);
			return limit > 0 ? result.Take(limit) : result;
		}

		/// <summary>Compares the leading values in turn, as many as the shorter list holds.</summary>
		private static int CompareValues(List<Value> values, List<Value> bound) {
			for (int i = 0; i < Math.Min(values.Count, bound.Count); i++) {
				object a = Comparable(values[i]), b = Comparable(bound[i]);
				int c = a.GetType() != b.GetType() ? string.CompareOrdinal(a.GetType().Name, b.GetType().Name)
					: a is string ? string.CompareOrdinal((string)a, (string)b) : ((IComparable)a).CompareTo(b);
				if (c != 0) return c;
			}
			return 0;
		}

		/// <summary>Numbers compare as numbers whatever their type; dates as their milliseconds.</summary>
		private static object Comparable(Value v) {
			switch (v.ValueType) {
				case DataType.Int: return (double)v.IntValue;
				case DataType.UInt: return (double)v.UIntValue;
				case DataType.Long: return (double)v.LongValue;
				case DataType.Float: return (double)v.FloatValue;
				case DataType.Double: return v.DoubleValue;
				case DataType.Bool: return v.BoolValue;
				case DataType.DateTime: return v.DateTimeValue;
				default: return v.StringValue ?? "";
			}
		}
	}
}
