// Stand-in for the game backend: BigDB (create 82, load 85, save 88, delete 91, load by index 94,
// load range 97, delete range 100, player object 103) over in-memory tables.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Stored = PlayerIOClient.Internal.identifier76.identifier219;
using Value = PlayerIOClient.Internal.identifier76.identifier201;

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
			On<identifier76.identifier191, identifier76.identifier217>(82, (session, args) => {
				Require(session);
				var result = new List<Stored>();
				lock (this) foreach (var o in args.Objects ?? new List<identifier76.identifier194>()) {
					var table = Table(o.Table);
					Stored found;
					if (o.Key != null && table.TryGetValue(o.Key, out found)) {
						if (!args.LoadExisting) throw new BackendError(ErrorCode.GeneralError, "Object already exists: " + o.Table + "/" + o.Key);
						result.Add(found);
					} else {
						var key = o.Key ?? Guid.NewGuid().ToString("N");
						result.Add(table[key] = new Stored { identifier220 = key, identifier221 = NewVersion(), identifier222 = o.Properties ?? new List<identifier76.identifier198>() });
					}
				}
				return new identifier76.identifier217 { identifier218 = result };
			});
			On<identifier76.identifier226, identifier76.identifier231>(85, (session, args) => {
				Require(session);
				lock (this) return new identifier76.identifier231 { identifier232 = Find(args.identifier227).ToList() };
			});
			On<identifier76.identifier234, identifier76.identifier244>(88, (session, args) => {
				Require(session);
				var versions = new List<string>();
				lock (this) {
					var changesets = args.identifier236 ?? new List<identifier76.identifier238>();
					foreach (var c in changesets) {
						Stored found;
						if (!Table(c.identifier239).TryGetValue(c.identifier240 ?? "", out found) && !args.identifier237)
							throw new BackendError(ErrorCode.GeneralError, "Object does not exist: " + c.identifier239 + "/" + c.identifier240);
						if (args.identifier235 != identifier76.identifier246.NoLock && c.identifier241 != null && (found == null || found.identifier221 != c.identifier241))
							throw new BackendError(ErrorCode.GeneralError, "Stale version of " + c.identifier239 + "/" + c.identifier240 + ": the object changed since it was loaded");
					}
					foreach (var c in changesets) {
						Stored found;
						Table(c.identifier239).TryGetValue(c.identifier240, out found);
						var properties = c.identifier243 || found == null ? new List<identifier76.identifier198>() : new List<identifier76.identifier198>(found.identifier222);
						foreach (var change in c.identifier242 ?? new List<identifier76.identifier198>()) {
							int at = properties.FindIndex(p => p.Name == change.Name);
							if (at >= 0) properties.RemoveAt(at);
							if (change.Value != null) properties.Insert(at >= 0 ? at : properties.Count, change);
						}
						var saved = new Stored { identifier220 = c.identifier240, identifier221 = NewVersion(), identifier222 = properties };
						Table(c.identifier239)[c.identifier240] = saved;
						versions.Add(saved.identifier221);
					}
				}
				return new identifier76.identifier244 { identifier245 = versions };
			});
			On<identifier76.identifier248, identifier76.identifier250>(91, (session, args) => {
				Require(session);
				lock (this) foreach (var ids in args.identifier249 ?? new List<identifier76.identifier228>())
					foreach (var key in ids.identifier230 ?? new List<string>()) Table(ids.identifier229).Remove(key);
				return new identifier76.identifier250();
			});
			On<identifier76.identifier252, identifier76.identifier257>(94, (session, args) => {
				Require(session);
				lock (this) return new identifier76.identifier257 { identifier258 = InRange(args.identifier253, args.identifier254, args.identifier255, args.identifier255, args.identifier256).ToList() };
			});
			On<identifier76.identifier260, identifier76.identifier266>(97, (session, args) => {
				Require(session);
				lock (this) return new identifier76.identifier266 { identifier267 = InRange(args.identifier261, args.identifier262, args.identifier263, args.identifier264, args.identifier265).ToList() };
			});
			On<identifier76.identifier269, identifier76.identifier274>(100, (session, args) => {
				Require(session);
				lock (this) foreach (var o in InRange(args.identifier270, args.identifier271, args.identifier272, args.identifier273, 0).ToList()) Table(args.identifier270).Remove(o.identifier220);
				return new identifier76.identifier274();
			});
			On<identifier76.identifier276, identifier76.identifier277>(103, (session, args) => {
				var userId = Require(session).UserId;
				Stored found;
				lock (this) Table("PlayerObjects").TryGetValue(userId, out found);
				return new identifier76.identifier277 { identifier278 = found ?? new Stored { identifier220 = userId } };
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

		private IEnumerable<Stored> Find(List<identifier76.identifier228> ids) {
			foreach (var id in ids ?? new List<identifier76.identifier228>()) {
				var table = Table(id.identifier229);
				foreach (var key in id.identifier230 ?? new List<string>()) {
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
				var values = names.Select(n => (o.identifier222.LastOrDefault(p => p.Name == n) ?? new identifier76.identifier198()).Value).ToList();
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
			switch (v.identifier202) {
				case DataType.Int: return (double)v.identifier204;
				case DataType.UInt: return (double)v.identifier205;
				case DataType.Long: return (double)v.identifier206;
				case DataType.Float: return (double)v.identifier208;
				case DataType.Double: return v.identifier209;
				case DataType.Bool: return v.identifier207;
				case DataType.DateTime: return v.identifier211;
				default: return v.identifier203 ?? "";
			}
		}
	}
}
