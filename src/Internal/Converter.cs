using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Turns a string dictionary into the key/value list the messages carry, and back. Null stays
	/// null.
	/// </summary>
	internal static class Converter {
		public static List<Channel.KeyValuePair> Convert(IDictionary<string, string> values) {
			if (values == null) return null;
			var result = new List<Channel.KeyValuePair>();
			foreach (var kv in values) {
				result.Add(new Channel.KeyValuePair { Key = kv.Key, Value = kv.Value });
			}
			return result;
		}

		public static Dictionary<string, string> Convert(List<Channel.KeyValuePair> values) {
			if (values == null) return null;
			var result = new Dictionary<string, string>();
			foreach (var kv in values) {
				result[kv.Key] = kv.Value;
			}
			return result;
		}
	}
}
