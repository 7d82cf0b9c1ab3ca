/*
 * Empty response message for a delete: it writes nothing, its size is always 0, and Deserialize
 * skips every field it reads, so any fields a server adds are consumed and dropped.
 */
namespace PlayerIOClient.Internal {
	partial class Channel {
		public class BigDBDeleteObjectsSuccess : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {
			}
			public void Deserialize(CodedInputStream reader) {
				int tag; WireFormat traits; int fieldNumber;
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
