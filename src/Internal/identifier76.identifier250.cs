namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// Has no fields. Serialize writes nothing, the size is always 0, and Deserialize skips
		/// whatever arrives.
		/// </summary>
		public class identifier250 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			public void Serialize(identifier980 writer, object sizeCacheId) {
			}
			public void Deserialize(identifier978 reader) {
				int tag; identifier958 traits; int fieldNumber;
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
