/*
 * Sends every read and write of DatabaseObject and DatabaseArray through one shared core store.
 * Getters call the core's deep lookup with a flag: true makes a missing path throw, and false
 * returns null, which the code turns into a default, a null result or false. Setters wrap each
 * value in the matching typed core value and hand it to the core's deep set. They return the
 * object itself, typed as the subclass, so calls chain.
 */
using System;
using PlayerIOClient.Internal;

namespace PlayerIOClient {

	/// <summary>
	/// The property surface DatabaseObject and DatabaseArray share. A property expression is a
	/// dot-separated path into nested objects and arrays, with array indexes as numbers, e.g.
	/// "items.0.name". Setting a path needs its parent objects to exist already; setting null
	/// removes the property.
	/// The getters without a default throw a PlayerIOError for a missing property, except
	/// GetBytes, GetObject and GetArray, which return null. A getter of the wrong type throws.
	/// </summary>
	public abstract class DatabaseBag<TSelf, TKey> where TSelf : DatabaseBag<TSelf, TKey> {
		/// <summary>
		/// All state lives in this core. The bag keeps no values of its own.
		/// </summary>
		internal readonly CoreObject<TKey> Core;

		internal DatabaseBag(CoreObject<TKey> core) {
			Core = core;
		}

		public override string ToString() {
			return Core.ToString();
		}

		/// <summary>
		/// Count counts only top-level values, not the values inside nested objects or arrays.
		/// </summary>
		public int Count { get { return Core.Values.Count; } }

		// collection
		public void Clear() {
			Core.Values.Clear();
		}

		public TSelf Remove(string propertyExpression) {
			// The removal goes to the core as a deep action, so a nested path such as "items.0"
			// works too. Returning the bag lets calls chain.
			Core.PerformDeepAction(propertyExpression, PropertyAction.Remove, null);
			return (TSelf)this;
		}

		public bool Contains(string propertyExpression) {
			// A missing path comes back from the non-throwing lookup as null, which makes Contains
			// false. The check compares by reference.
			return !ReferenceEquals(Core.DeepGet(propertyExpression, false), null);
		}

		public bool TryGetValue(string propertyExpression, out object value) {
			var val = Core.DeepGet(propertyExpression, false);
			// For a missing path, value is null and the method returns false. Otherwise value
			// holds the stored value as a plain object.
			value = ReferenceEquals(val, null) ? null : val.GetAsObject();
			return !ReferenceEquals(val, null);
		}

		// value getters
		public object GetValue(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? null : val.GetAsObject();
		}

		public string GetString(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetString(); }
		/// <summary>
		/// The default is used only when the path is missing. A value of another type still reaches
		/// GetString, which throws.
		/// </summary>
		public string GetString(string propertyExpression, string defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetString();
		}

		public int GetInt(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetInt(); }
		public int GetInt(string propertyExpression, int defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetInt();
		}

		public uint GetUInt(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetUInt(); }
		public uint GetUInt(string propertyExpression, uint defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetUInt();
		}

		public long GetLong(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetLong(); }
		public long GetLong(string propertyExpression, long defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetLong();
		}

		public bool GetBool(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetBool(); }
		public bool GetBool(string propertyExpression, bool defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetBool();
		}

		public float GetFloat(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetFloat(); }
		public float GetFloat(string propertyExpression, float defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetFloat();
		}

		public double GetDouble(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetDouble(); }
		public double GetDouble(string propertyExpression, double defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetDouble();
		}

		/// <summary>
		/// GetBytes uses a null default, so unlike GetString it returns null instead of throwing
		/// for a missing path.
		/// </summary>
		public byte[] GetBytes(string propertyExpression) { return GetBytes(propertyExpression, null); }
		public byte[] GetBytes(string propertyExpression, byte[] defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetBytes();
		}

		public DateTime GetDateTime(string propertyExpression) { return Core.DeepGet(propertyExpression, true).GetDateTime(); }
		public DateTime GetDateTime(string propertyExpression, DateTime defaultValue) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? defaultValue : val.GetDateTime();
		}

		/// <summary>
		/// GetObject and GetArray have no throwing form; a missing path gives null.
		/// </summary>
		public DatabaseObject GetObject(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? null : val.GetObject();
		}

		public DatabaseArray GetArray(string propertyExpression) {
			var val = Core.DeepGet(propertyExpression, false);
			return ReferenceEquals(val, null) ? null : val.GetArray();
		}

		// value setters
		public TSelf Set(string propertyExpression, string value) { return Put(propertyExpression, new CoreValue.StringValue(value)); }
		/// <summary>
		/// Each overload wraps the value in its typed core value; for example, Set("score", 2)
		/// stores an IntValue under "score".
		/// </summary>
		public TSelf Set(string propertyExpression, int value) { return Put(propertyExpression, new CoreValue.IntValue(value)); }
		public TSelf Set(string propertyExpression, uint value) { return Put(propertyExpression, new CoreValue.UIntValue(value)); }
		public TSelf Set(string propertyExpression, long value) { return Put(propertyExpression, new CoreValue.LongValue(value)); }
		public TSelf Set(string propertyExpression, bool value) { return Put(propertyExpression, new CoreValue.BoolValue(value)); }
		public TSelf Set(string propertyExpression, float value) { return Put(propertyExpression, new CoreValue.FloatValue(value)); }
		public TSelf Set(string propertyExpression, double value) { return Put(propertyExpression, new CoreValue.DoubleValue(value)); }
		public TSelf Set(string propertyExpression, byte[] value) { return Put(propertyExpression, new CoreValue.ByteArrayValue(value)); }
		public TSelf Set(string propertyExpression, DateTime value) { return Put(propertyExpression, new CoreValue.DateTimeValue(value)); }
		public TSelf Set(string propertyExpression, DatabaseObject value) { return Put(propertyExpression, new CoreValue.DatabaseObjectValue(value)); }
		public TSelf Set(string propertyExpression, DatabaseArray value) { return Put(propertyExpression, new CoreValue.DatabaseArrayValue(value)); }

		/// <summary>
		/// After the deep set, the cast returns the bag as the subclass type. This holds because
		/// each subclass passes itself as TSelf, which lets chains such as new
		/// DatabaseObject().Set("name", "example").Set("score", 1) work.
		/// </summary>
		TSelf Put(string propertyExpression, CoreValue value) {
			Core.DeepSet(propertyExpression, value);
			return (TSelf)this;
		}
	}
}
