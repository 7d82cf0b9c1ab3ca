/*
 * Holds the object ids for a delete request and converts them to and from protocol buffer wire
 * format as repeated nested messages under field 1. Serialize and CalculateSize skip the same
 * entries (a null list, an empty list, null items), so the computed size matches what is written.
 * Deserialize appends each incoming id to the list, creating it on first use.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public class BigDBDeleteObjectsArguments : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			private List<PlayerIOClient.Internal.Channel.BigDBObjectId> objectIds;
			public List<PlayerIOClient.Internal.Channel.BigDBObjectId> ObjectIds { get { return objectIds; } set { objectIds = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {
				if (ObjectIds != null && ObjectIds.Count > 0) foreach (PlayerIOClient.Internal.Channel.BigDBObjectId msg in ObjectIds) {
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
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(1, "ObjectIds");
							// A list already present is extended, not replaced, so ids set before
							// reading stay at the front.
							if (ObjectIds == null)
								ObjectIds = new List<PlayerIOClient.Internal.Channel.BigDBObjectId>();
							ObjectIds.Add(reader.ReadMessage<PlayerIOClient.Internal.Channel.BigDBObjectId>(new PlayerIOClient.Internal.Channel.BigDBObjectId()));
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Cached per sizeCacheId reference; with no ids the size is 0, and each id adds its
			/// one-byte tag plus its nested message size.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (ObjectIds != null && ObjectIds.Count > 0) foreach (PlayerIOClient.Internal.Channel.BigDBObjectId msg in ObjectIds) {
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
