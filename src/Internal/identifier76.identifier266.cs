using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// Response carrying objects as repeated field 1, written in list order with null entries
		/// dropped.
		/// </summary>
		public class identifier266 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private List<PlayerIOClient.Internal.identifier76.identifier219> objects;
			public List<PlayerIOClient.Internal.identifier76.identifier219> identifier267 { get { return objects; } set { objects = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (identifier267 != null && identifier267.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier219 msg in identifier267) {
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
							// The list is created only when field 1 appears. With no objects the
							// property stays null, not empty.
							if (identifier267 == null)
								identifier267 = new List<PlayerIOClient.Internal.identifier76.identifier219>();
							identifier267.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier219>(new PlayerIOClient.Internal.identifier76.identifier219()));
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// The size is cached per sizeCacheId reference. Reusing an id after changing the list
			/// returns the old size, and a null id returns 0 on first use.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (identifier267 != null && identifier267.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier219 msg in identifier267) {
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
