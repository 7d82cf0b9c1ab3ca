using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// Turns a string dictionary into the key/value list the messages carry, and back. Null stays
	/// null.
	/// </summary>
	internal static class identifier0 {
		public static List<identifier76.identifier87> Convert(IDictionary<string, string> values) {
			if (values == null) return null;
			var result = new List<identifier76.identifier87>();
			foreach (var kv in values) {
				result.Add(new identifier76.identifier87 { identifier88 = kv.Key, identifier89 = kv.Value });
			}
			return result;
		}

		public static Dictionary<string, string> Convert(List<identifier76.identifier87> values) {
			if (values == null) return null;
			var result = new Dictionary<string, string>();
			foreach (var kv in values) {
				result[kv.identifier88] = kv.identifier89;
			}
			return result;
		}
	}
}
