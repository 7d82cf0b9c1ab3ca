/*
 * Lays an indexed list over the expression-based DatabaseBag. Each index-based getter and appender
 * turns its int into a decimal string and hands it to the matching string-path member of the base,
 * so one code path handles both reads and writes. Appending always writes at position Count.
 * Enumeration walks the core's values by position from 0 to Count-1 and returns each one as a
 * plain object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using PlayerIOClient.Internal;

namespace PlayerIOClient {

	/// <summary>
	/// A list of values with indexes 0..Count-1. Add appends; Remove("i") shifts the later items
	/// down. The getters and setters by expression ("0", "0.name") are in DatabaseBag.
	/// </summary>
	public class DatabaseArray : DatabaseBag<DatabaseArray, int>, IEnumerable<object> {
		public DatabaseArray() : base(new ArrayCore()) {
		}

		/// <summary>
		/// The indexer is read-only. It goes through GetValue, so an index with no value gives
		/// null.
		/// </summary>
		public object this[int index] { get { return GetValue(index); } }

		public IEnumerator<object> GetEnumerator() {
			for (int i = 0; i < Count; i++) {
				// Values are read by position, so enumeration relies on the keys being contiguous
				// from 0.
				yield return Core.Values[i].GetAsObject();
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		/// <summary>
		/// Invariant culture keeps the string the same under every culture setting; for example, 3
		/// always becomes "3" and -1 becomes "-1".
		/// </summary>
		static string At(int index) {
			return index.ToString(CultureInfo.InvariantCulture);
		}

		// getters by index, as the getters by expression
		public object GetValue(int index) { return GetValue(At(index)); }
		public string GetString(int index) { return GetString(At(index)); }
		public int GetInt(int index) { return GetInt(At(index)); }
		public uint GetUInt(int index) { return GetUInt(At(index)); }
		public long GetLong(int index) { return GetLong(At(index)); }
		public bool GetBool(int index) { return GetBool(At(index)); }
		public float GetFloat(int index) { return GetFloat(At(index)); }
		public double GetDouble(int index) { return GetDouble(At(index)); }
		public byte[] GetBytes(int index) { return GetBytes(At(index)); }
		public DateTime GetDateTime(int index) { return GetDateTime(At(index)); }
		public DatabaseObject GetObject(int index) { return GetObject(At(index)); }
		public DatabaseArray GetArray(int index) { return GetArray(At(index)); }

		// appenders
		public DatabaseArray Add(string value) { return Set(At(Count), value); }
		/// <summary>
		/// Each Add sets the key equal to the current Count. On an array of two items, Add writes
		/// index "2" and Count becomes 3. Returning the array lets calls chain, as in new
		/// DatabaseArray().Add("sword").
		/// </summary>
		public DatabaseArray Add(int value) { return Set(At(Count), value); }
		public DatabaseArray Add(uint value) { return Set(At(Count), value); }
		public DatabaseArray Add(long value) { return Set(At(Count), value); }
		public DatabaseArray Add(bool value) { return Set(At(Count), value); }
		public DatabaseArray Add(float value) { return Set(At(Count), value); }
		public DatabaseArray Add(double value) { return Set(At(Count), value); }
		public DatabaseArray Add(byte[] value) { return Set(At(Count), value); }
		public DatabaseArray Add(DateTime value) { return Set(At(Count), value); }
		public DatabaseArray Add(DatabaseObject value) { return Set(At(Count), value); }
		public DatabaseArray Add(DatabaseArray value) { return Set(At(Count), value); }
	}
}
