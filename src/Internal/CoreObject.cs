using System.Collections.Generic;
using System.Globalization;
using System.Text;
using PlayerIOClient;

namespace PlayerIOClient.Internal {

	/// <summary>
	/// The core property bag behind DatabaseObject, BuyItemInfo and VaultItem (T is string),
	/// and behind DatabaseArray (ArrayCore, T is int).
	/// A property expression is a dot-separated path, one name per level; inside an array a
	/// segment is the decimal index, e.g. "a.b.0.c". This class is the only place that parses it.
	/// The class is public only because VaultItem's protected constructor takes one; its members
	/// are internal.
	/// </summary>
	public class CoreObject<T> {
		internal Dictionary<T, CoreValue> Values = new Dictionary<T, CoreValue>();

		/// <summary>
		/// Returns the value found at the expression before the action (null when missing).
		/// Set needs every intermediate object or array to exist: nothing is created on the way,
		/// and a missing one throws. Setting a value that holds null removes the property.
		/// </summary>
		internal CoreValue PerformDeepAction(string expression, PropertyAction action, CoreValue value) {
			return Act(expression, 0, action, value);
		}

		/// <summary>
		/// With throwIfMissing a missing property throws a PlayerIOError; otherwise it gives null.
		/// </summary>
		internal CoreValue DeepGet(string expression, bool throwIfMissing) {
			var val = PerformDeepAction(expression, PropertyAction.Get, null);
			if (ReferenceEquals(val, null) && throwIfMissing) {
				throw new PlayerIOError(ErrorCode.GeneralError, "Property does not exist: " + expression);
			}
			return val;
		}

		internal void DeepSet(string expression, CoreValue value) {
			PerformDeepAction(expression, PropertyAction.Set, value);
		}

		// Handles the path segment that starts at start, then hands the rest to the nested core.
		internal CoreValue Act(string expression, int start, PropertyAction action, CoreValue value) {
			int dot = expression.IndexOf('.', start);
			string name = dot < 0 ? expression.Substring(start) : expression.Substring(start, dot - start);
			T key;
			CoreValue current = null;
			if (TryKey(name, out key)) {
				Values.TryGetValue(key, out current);
			}
			else if (action == PropertyAction.Set) {
				throw new PlayerIOError(ErrorCode.GeneralError, "'" + name + "' is not an array index in: " + expression);
			}
			else {
				return null;
			}

			if (dot >= 0) {
				var inner = ReferenceEquals(current, null) ? null : current.GetAsObject();
				if (inner is DatabaseObject) {
					return ((DatabaseObject)inner).Core.Act(expression, dot + 1, action, value);
				}
				if (inner is DatabaseArray) {
					return ((DatabaseArray)inner).Core.Act(expression, dot + 1, action, value);
				}
				if (action == PropertyAction.Set) {
					throw new PlayerIOError(ErrorCode.GeneralError, "Cannot set " + expression + ": " + expression.Substring(0, dot) + " is missing or not an object or array");
				}
				return null;
			}

			if (action == PropertyAction.Set && !ReferenceEquals(value, null) && value.GetAsObject() != null) {
				Store(key, value);
			}
			else if (action != PropertyAction.Get && !ReferenceEquals(current, null)) {
				Drop(key);
			}
			return current;
		}

		internal virtual bool TryKey(string name, out T key) {
			key = (T)(object)name;
			return true;
		}

		internal virtual void Store(T key, CoreValue value) {
			Values[key] = value;
		}

		internal virtual void Drop(T key) {
			Values.Remove(key);
		}

		public override string ToString() {
			var sb = new StringBuilder("{");
			foreach (var kv in Values) {
				sb.Append(sb.Length > 1 ? ", " : "").Append(kv.Key).Append(": ").Append(kv.Value);
			}
			return sb.Append("}").ToString();
		}
	}

	/// <summary>
	/// Array core: keys are the indexes 0..Count-1 with no gaps. Set takes an existing index or
	/// Count (which appends); Remove shifts the later items down.
	/// </summary>
	internal sealed class ArrayCore : CoreObject<int> {
		internal override bool TryKey(string name, out int key) {
			return int.TryParse(name, NumberStyles.None, CultureInfo.InvariantCulture, out key);
		}

		internal override void Store(int key, CoreValue value) {
			if (key > Values.Count) {
				throw new PlayerIOError(ErrorCode.GeneralError, "Index " + key + " is past the end of an array of " + Values.Count);
			}
			Values[key] = value;
		}

		internal override void Drop(int key) {
			for (int i = key; i < Values.Count - 1; i++) {
				Values[i] = Values[i + 1];
			}
			Values.Remove(Values.Count - 1);
		}

		public override string ToString() {
			var sb = new StringBuilder("[");
			for (int i = 0; i < Values.Count; i++) {
				sb.Append(i > 0 ? ", " : "").Append(Values[i]);
			}
			return sb.Append("]").ToString();
		}
	}

	internal class BuyItemInfoCore : CoreObject<string> {
	}
}
