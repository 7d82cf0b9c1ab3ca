using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		/// <summary>
		/// Range request with the fields Table, Index, StartIndexValue, StopIndexValue and Limit.
		/// Limit is field 5 here, while in the single-value request it is field 4.
		/// </summary>
		public class identifier260 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private string table;
			public string identifier261 { get { return table; } set { table = value; } }
			private string index;
			public string identifier262 { get { return index; } set { index = value; } }
			private List<PlayerIOClient.Internal.identifier76.identifier201> startIndexValue;
			public List<PlayerIOClient.Internal.identifier76.identifier201> identifier263 { get { return startIndexValue; } set { startIndexValue = value; } }
			private List<PlayerIOClient.Internal.identifier76.identifier201> stopIndexValue;
			public List<PlayerIOClient.Internal.identifier76.identifier201> identifier264 { get { return stopIndexValue; } set { stopIndexValue = value; } }
			private int limit;
			public int identifier265 { get { return limit; } set { limit = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (identifier261 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier261);
				}
				if (identifier262 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier262);
				}
				// Start and stop share one element type and differ only by field 3 versus field 4.
				// Swapping those numbers swaps the bounds without any error.
				if (identifier263 != null && identifier263.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier201 msg in identifier263) {
					if (msg == null) continue;
					writer.WriteTag(3, identifier958.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				// A null or empty stop list sends nothing. The reader then gets null for that
				// bound.
				if (identifier264 != null && identifier264.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier201 msg in identifier264) {
					if (msg == null) continue;
					writer.WriteTag(4, identifier958.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				// A zero limit is omitted, so 0 and unset read back the same. Limit 50 adds two
				// bytes, one tag byte and one varint byte.
				if (identifier265 != (0)) {
					writer.WriteTag(5, identifier958.Varint);
					writer.WriteInt32(identifier265);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag; identifier958 traits; int fieldNumber;
				// Fields may come in any order. A known field with the wrong wire type throws, and
				// unknown fields are skipped.
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(1, "Table");
							identifier261 = reader.ReadString();
							break;
						case 2:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(2, "Index");
							identifier262 = reader.ReadString();
							break;
						case 3:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(3, "StartIndexValue");
							// Start parts are appended in wire order. The list is created only
							// when field 3 is present.
							if (identifier263 == null)
								identifier263 = new List<PlayerIOClient.Internal.identifier76.identifier201>();
							identifier263.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier201>(new PlayerIOClient.Internal.identifier76.identifier201()));
							break;
						case 4:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(4, "StopIndexValue");
							// Stop parts go to a separate list. An entry with field 4 never lands
							// in the start list.
							if (identifier264 == null)
								identifier264 = new List<PlayerIOClient.Internal.identifier76.identifier201>();
							identifier264.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier201>(new PlayerIOClient.Internal.identifier76.identifier201()));
							break;
						case 5:
							if (traits != (identifier958.Varint))
								throw new identifier973.identifier974(5, "Limit");
							identifier265 = (reader.ReadInt32());
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Must mirror Serialize field for field, including the skipped null entries. A null
			/// sizeCacheId matches the initial null and returns 0.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (identifier261 != null) {
					__pb_size += identifier979.GetTagSize(1);
					__pb_size += identifier979.GetStringSize(identifier261);
				}
				if (identifier262 != null) {
					__pb_size += identifier979.GetTagSize(2);
					__pb_size += identifier979.GetStringSize(identifier262);
				}
				if (identifier263 != null && identifier263.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier201 msg in identifier263) {
					if (msg == null) continue;
					__pb_size += identifier979.GetTagSize(3);
					__pb_size += identifier979.GetMessageSize(msg, sizeCacheId);
				}
				if (identifier264 != null && identifier264.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier201 msg in identifier264) {
					if (msg == null) continue;
					__pb_size += identifier979.GetTagSize(4);
					__pb_size += identifier979.GetMessageSize(msg, sizeCacheId);
				}
				if (identifier265 != (0)) {
					__pb_size += identifier979.GetTagSize(5);
					__pb_size += identifier979.GetInt32Size(identifier265);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
