/*
 * Response message for saving object changes, holding a list of version strings as repeated field
 * 1. Deserialize appends each string in wire order, creating the list on the first one. Serialize
 * and CalculateSize both skip null strings and a null or empty list, so the size matches the
 * written bytes.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public class BigDBSaveObjectChangesSuccess : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			private List<string> versions;
			public List<string> Versions { get { return versions; } set { versions = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {
				if (Versions != null && Versions.Count > 0) foreach (string msg in Versions) {
					if (msg == null) continue;
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(msg);
				}
			}
			public void Deserialize(CodedInputStream reader) {
				int tag; WireFormat traits; int fieldNumber;
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							if (traits != (WireFormat.LengthDelimited))
								throw new ProtocolBufferException.InvalidArgument(1, "Versions");
							if (Versions == null)
								Versions = new List<string>();
							Versions.Add(reader.ReadString());
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Example: Versions ["ab"] gives 1 tag byte, 1 length byte and 2 data bytes, 4 in all;
			/// the result is cached per sizeCacheId reference.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (Versions != null && Versions.Count > 0) foreach (string msg in Versions) {
					if (msg == null) continue;
					__pb_size += CodedOutputStreamComputeSize.GetTagSize(1);
					__pb_size += CodedOutputStreamComputeSize.GetStringSize(msg);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
