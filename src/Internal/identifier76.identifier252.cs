using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// Lookup request with the fields Table, Index, IndexValue and Limit. Unset values are not
		/// written, so null and default read back the same.
		/// </summary>
		public class identifier252 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private string table;
			public string identifier253 { get { return table; } set { table = value; } }
			private string index;
			public string identifier254 { get { return index; } set { index = value; } }
			private List<PlayerIOClient.Internal.identifier76.identifier201> indexValue;
			public List<PlayerIOClient.Internal.identifier76.identifier201> identifier255 { get { return indexValue; } set { indexValue = value; } }
			private int limit;
			public int identifier256 { get { return limit; } set { limit = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (identifier253 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier253);
				}
				if (identifier254 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier254);
				}
				// Each non-null value part is a separate field 3 entry. The reader rebuilds the
				// list in wire order, so list order is part of the request.
				if (identifier255 != null && identifier255.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier201 msg in identifier255) {
					if (msg == null) continue;
					writer.WriteTag(3, identifier958.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				// A limit of 0 is not sent, so 0 and unset cannot be told apart. Limit 100 adds
				// two bytes, one tag byte and one varint byte. A negative limit takes ten varint
				// bytes.
				if (identifier256 != (0)) {
					writer.WriteTag(4, identifier958.Varint);
					writer.WriteInt32(identifier256);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag; identifier958 traits; int fieldNumber;
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							// A wrong wire type for a known field throws, with its number and
							// name. Unknown fields are skipped.
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(1, "Table");
							identifier253 = reader.ReadString();
							break;
						case 2:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(2, "Index");
							identifier254 = reader.ReadString();
							break;
						case 3:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(3, "IndexValue");
							// Entries are appended one per field 3 occurrence. With none present
							// the property stays null.
							if (identifier255 == null)
								identifier255 = new List<PlayerIOClient.Internal.identifier76.identifier201>();
							identifier255.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier201>(new PlayerIOClient.Internal.identifier76.identifier201()));
							break;
						case 4:
							if (traits != (identifier958.Varint))
								throw new identifier973.identifier974(4, "Limit");
							identifier256 = (reader.ReadInt32());
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Must apply the same null, empty and zero checks as Serialize, or the length prefix
			/// will not match the written bytes.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (identifier253 != null) {
					__pb_size += identifier979.GetTagSize(1);
					__pb_size += identifier979.GetStringSize(identifier253);
				}
				if (identifier254 != null) {
					__pb_size += identifier979.GetTagSize(2);
					__pb_size += identifier979.GetStringSize(identifier254);
				}
				if (identifier255 != null && identifier255.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier201 msg in identifier255) {
					if (msg == null) continue;
					__pb_size += identifier979.GetTagSize(3);
					__pb_size += identifier979.GetMessageSize(msg, sizeCacheId);
				}
				if (identifier256 != (0)) {
					__pb_size += identifier979.GetTagSize(4);
					__pb_size += identifier979.GetInt32Size(identifier256);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
