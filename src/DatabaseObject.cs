using System.Collections;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient {

	/// <summary>
	/// A set of named properties, each a string, number, bool, byte array, DateTime, nested
	/// DatabaseObject or DatabaseArray. The getters and setters are in DatabaseBag.
	/// </summary>
	public partial class DatabaseObject : DatabaseBag<DatabaseObject, string>, IEnumerable<KeyValuePair<string, object>> {
		public DatabaseObject() : base(new CoreObject<string>()) {
		}

		public object this[string propertyExpression] { get { return GetValue(propertyExpression); } }

		public ICollection<string> Properties { get { return Core.Values.Keys; } }

		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() {
			foreach (var kv in Core.Values) {
				yield return new KeyValuePair<string, object>(kv.Key, kv.Value.GetAsObject());
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
