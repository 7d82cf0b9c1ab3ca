using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// Request holding a list of ids as repeated field 1. Each non-null id is written in list
		/// order, and a null entry is dropped without error.
		/// </summary>
		public class identifier248 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private List<PlayerIOClient.Internal.identifier76.identifier228> objectIds;
			public List<PlayerIOClient.Internal.identifier76.identifier228> identifier249 { get { return objectIds; } set { objectIds = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (identifier249 != null && identifier249.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier228 msg in identifier249) {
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
								throw new identifier973.identifier974(1, "ObjectIds");
							// The list is created only when field 1 appears. A request read with
							// no ids leaves the property null rather than empty.
							if (identifier249 == null)
								identifier249 = new List<PlayerIOClient.Internal.identifier76.identifier228>();
							identifier249.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier228>(new PlayerIOClient.Internal.identifier76.identifier228()));
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Mirrors the null checks in Serialize. A null sizeCacheId matches the initial null
			/// and returns 0. A list changed under the same id gives a stale size.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (identifier249 != null && identifier249.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier228 msg in identifier249) {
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
