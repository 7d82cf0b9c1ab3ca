using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		public partial class identifier238 : identifier954 {
			public List<PlayerIOClient.Internal.identifier76.identifier198> identifier242 { get { return hn; } set { hn = value; } }
			public bool identifier243 { get { return ho; } set { ho = value; } }
			/// <summary>
			/// Fields go out in ascending number order. Null strings, null change entries and a
			/// false flag are left out, so a reader sees each of them as unset.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (identifier239 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier239);
				}
				if (identifier240 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier240);
				}
				if (identifier241 != null) {
					writer.WriteTag(3, identifier958.LengthDelimited);
					writer.WriteString(identifier241);
				}
				// Each non-null change becomes its own field 4 entry, in list order. A null list
				// and an empty list both send nothing.
				if (identifier242 != null && identifier242.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier198 msg in identifier242) {
					if (msg == null) continue;
					writer.WriteTag(4, identifier958.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				// False is the default, so only true reaches the wire.
				if (identifier243 != false) {
					writer.WriteTag(5, identifier958.Varint);
					writer.WriteBool(identifier243);
				}
			}
			public void Deserialize(identifier978 reader) {
				int tag; identifier958 traits; int fieldNumber;
				// Fields may arrive in any order. A known field with the wrong wire type throws,
				// and unknown fields are skipped.
				while ((reader.ReadHeader(out tag, out traits))) {
					fieldNumber = (tag);
					switch (fieldNumber) {
						case 1:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(1, "Table");
							identifier239 = reader.ReadString();
							break;
						case 2:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(2, "Key");
							identifier240 = reader.ReadString();
							break;
						case 3:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(3, "OnlyIfVersion");
							identifier241 = reader.ReadString();
							break;
						case 4:
							if (traits != (identifier958.LengthDelimited))
								throw new identifier973.identifier974(4, "Changes");
							// This appends, so reading into an instance that already holds changes
							// adds to them.
							if (identifier242 == null)
								identifier242 = new List<PlayerIOClient.Internal.identifier76.identifier198>();
							identifier242.Add(reader.ReadMessage<PlayerIOClient.Internal.identifier76.identifier198>(new PlayerIOClient.Internal.identifier76.identifier198()));
							break;
						case 5:
							if (traits != (identifier958.Varint))
								throw new identifier973.identifier974(5, "FullOverwrite");
							identifier243 = (reader.ReadBool());
							break;
						default: // unknown
							reader.Skip(tag, traits);
							break;
					}
				}
			}
			/// <summary>
			/// Every condition here must match Serialize. Otherwise the length written ahead of
			/// this message will not match the bytes that follow. The cache is keyed by the
			/// reference of sizeCacheId, so a new id forces a recount.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId)
					return cachedSize;

				int __pb_size = 0;
				if (identifier239 != null) {
					__pb_size += identifier979.GetTagSize(1);
					__pb_size += identifier979.GetStringSize(identifier239);
				}
				if (identifier240 != null) {
					__pb_size += identifier979.GetTagSize(2);
					__pb_size += identifier979.GetStringSize(identifier240);
				}
				if (identifier241 != null) {
					__pb_size += identifier979.GetTagSize(3);
					__pb_size += identifier979.GetStringSize(identifier241);
				}
				if (identifier242 != null && identifier242.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier198 msg in identifier242) {
					if (msg == null) continue;
					__pb_size += identifier979.GetTagSize(4);
					__pb_size += identifier979.GetMessageSize(msg, sizeCacheId);
				}
				if (identifier243 != false) {
					__pb_size += identifier979.GetTagSize(5);
					__pb_size += identifier979.GetBoolSize(identifier243);
				}
				cachedSizeId = sizeCacheId;
				return cachedSize = __pb_size;
			}
		}
	}
}
