using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// Response carrying objects as repeated field 1. The order on the wire is the order of the
		/// list.
		/// </summary>
		public class identifier257 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private List<PlayerIOClient.Internal.identifier76.identifier219> objects;
			public List<PlayerIOClient.Internal.identifier76.identifier219> identifier258 { get { return objects; } set { objects = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (identifier258 != null && identifier258.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier219 msg in identifier258) {
					if (msg == null) continue;
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag; identifier958 traits; int fieldNumber;
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(1, "Objects");
							// The list is created lazily. A response with no objects leaves the
							// property null, so readers must handle null as well as empty.
							if (identifier258 == null)
								identifier258 = new List<PlayerIOClient.Internal.identifier76.identifier219>();
							identifier258.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier219>(new PlayerIOClient.Internal.identifier76.identifier219()));
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// The size is cached per sizeCacheId reference. A null id matches the initial null and
			/// returns 0 without counting.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (identifier258 != null && identifier258.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier219 msg in identifier258) {
					if (msg == null) continue;
					__pb_size += identifier979.GetTagSize(1);
					__pb_size += identifier979.GetMessageSize(msg, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
