/*
 * Encodes and decodes one changeset message in protocol buffer wire format: a table, a key, an
 * optional version condition, a repeated list of property changes and a full-overwrite flag.
 * Serialize writes each field under its field number, CalculateSize computes the byte count of
 * that same output, and Deserialize reads it back, so all three must agree on which values are
 * omitted. A null string, a null or empty list, a null list entry and a false flag are left out of
 * the output entirely.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public partial class BigDBChangeset : IMessageLite {
			/// <summary>
			/// Backs field 4; Deserialize appends into this list if one is already set rather than
			/// replacing it.
			/// </summary>
			public List<PlayerIOClient.Internal.Channel.ObjectProperty> Changes { get { return hn; } set { hn = value; } }
			public bool FullOverwrite { get { return ho; } set { ho = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {
				if (Table != null) {
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Key != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(Key);
				}
				if (OnlyIfVersion != null) {
					writer.WriteTag(3, WireFormat.LengthDelimited);
					writer.WriteString(OnlyIfVersion);
				}
				// Each ObjectProperty is written as its own length-delimited nested message, one
				// tag 4 per entry, in list order.
				if (Changes != null && Changes.Count > 0) foreach (PlayerIOClient.Internal.Channel.ObjectProperty msg in Changes) {
					if (msg == null) continue;
					writer.WriteTag(4, WireFormat.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				// False is the protobuf default for a bool, so it is never written; a reader that
				// sees no field 5 leaves FullOverwrite false.
				if (FullOverwrite != false) {
					writer.WriteTag(5, WireFormat.Varint);
					writer.WriteBool(FullOverwrite);
				}
			}
			public void Deserialize(CodedInputStream reader) {
				int tag; WireFormat traits; int fieldNumber;
				// Reads headers until the stream reports none left; the tag value is used directly
				// as the field number, and a wire type that does not match the field throws
				// InvalidArgument.
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(1, "Table");
							Table = reader.ReadString();
							break;
						case 2:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(2, "Key");
							Key = reader.ReadString();
							break;
						case 3:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(3, "OnlyIfVersion");
							OnlyIfVersion = reader.ReadString();
							break;
						case 4:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(4, "Changes");
							// Repeated field: each occurrence of tag 4 appends one entry, so a
							// list set before Deserialize keeps its earlier items.
							if (Changes == null)
								Changes = new List<PlayerIOClient.Internal.Channel.ObjectProperty>();
							Changes.Add(reader.ReadMessage<PlayerIOClient.Internal.Channel.ObjectProperty>(new PlayerIOClient.Internal.Channel.ObjectProperty()));
							break;
						case 5:
							if (traits != (WireFormat.Varint))
								throw new ProtocolBufferException.InvalidArgument(5, "FullOverwrite");
							FullOverwrite = (reader.ReadBool());
							break;
						// Unknown fields are skipped, so messages carrying extra fields still
						// parse.
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// The result is cached against the reference identity of sizeCacheId; calling again
			/// with the same id returns the stored size even if fields changed in between.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (Table != null) {
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(1);
					__pb_size += CodedOutputStreamComputeSize.GetStringSize(Table);
				}
				if (Key != null) {
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(2);
					__pb_size += CodedOutputStreamComputeSize.GetStringSize(Key);
				}
				if (OnlyIfVersion != null) {
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(3);
					__pb_size += CodedOutputStreamComputeSize.GetStringSize(OnlyIfVersion);
				}
				if (Changes != null && Changes.Count > 0) foreach (PlayerIOClient.Internal.Channel.ObjectProperty msg in Changes) {
					if (msg == null) continue;
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(4);
					__pb_size += CodedOutputStreamComputeSize.GetMessageSize(msg, sizeCacheId);
				}
				if (FullOverwrite != false) {
					// Field 5 needs a one-byte tag and a bool takes one byte, so a true flag adds
					// 2.
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(5);
					__pb_size += CodedOutputStreamComputeSize.GetBoolSize(FullOverwrite);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
