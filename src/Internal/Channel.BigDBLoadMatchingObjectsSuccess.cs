/*
 * Response message for a matching-objects load: the found objects as repeated nested messages
 * under field 1. Deserialize adds them in wire order, creating the list on the first object, so a
 * response with no matches leaves Objects null. Serialize writes one tag-1 entry per non-null
 * object, and unknown fields are skipped on read.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public class BigDBLoadMatchingObjectsSuccess : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			private List<PlayerIOClient.Internal.Channel.BigDBObject> objects;
			public List<PlayerIOClient.Internal.Channel.BigDBObject> Objects { get { return objects; } set { objects = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {
				if (Objects != null && Objects.Count > 0) foreach (PlayerIOClient.Internal.Channel.BigDBObject msg in Objects) {
					if (msg == null) continue;
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
			}
			public void Deserialize(CodedInputStream reader) {
				int tag; WireFormat traits; int fieldNumber;
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							// A field 1 with a wire type other than length-delimited throws
							// InvalidArgument instead of being skipped.
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(1, "Objects");
							if (Objects == null)
								Objects = new List<PlayerIOClient.Internal.Channel.BigDBObject>();
							Objects.Add(reader.ReadMessage<PlayerIOClient.Internal.Channel.BigDBObject>(new PlayerIOClient.Internal.Channel.BigDBObject()));
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Cached per sizeCacheId reference; nested objects are measured with the same id.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (Objects != null && Objects.Count > 0) foreach (PlayerIOClient.Internal.Channel.BigDBObject msg in Objects) {
					if (msg == null) continue;
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(1);
					__pb_size += CodedOutputStreamComputeSize.GetMessageSize(msg, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
