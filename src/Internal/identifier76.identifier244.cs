using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// Carries a list of strings as repeated field 1. Null entries are skipped on write, so the
		/// count read back can be smaller than the count sent.
		/// </summary>
		public class identifier244 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private List<string> versions;
			public List<string> identifier245 { get { return versions; } set { versions = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (identifier245 != null && identifier245.Count > 0) foreach (string msg in identifier245) {
					if (msg == null) continue;
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(msg);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag; identifier958 traits; int fieldNumber;
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(1, "Versions");
							// The list is created only when field 1 appears. A message with no
							// entries leaves the property null, not empty.
							if (identifier245 == null)
								identifier245 = new List<string>();
							identifier245.Add(reader.ReadString());
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// The cached size is returned while sizeCacheId is the same object. A null id matches
			/// the initial null and returns 0 without counting.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (identifier245 != null && identifier245.Count > 0) foreach (string msg in identifier245) {
					if (msg == null) continue;
					__pb_size += identifier979.GetTagSize(1);
					__pb_size += identifier979.GetStringSize(msg);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
