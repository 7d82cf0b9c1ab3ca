using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class identifier76 {
		public partial class identifier269 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			private string ic;
			public string identifier270 { get { return ic; } set { ic = value; } }
			private string ie;
			public string identifier271 { get { return ie; } set { ie = value; } }
			private List<PlayerIOClient.Internal.identifier76.identifier201> ig;
			public List<PlayerIOClient.Internal.identifier76.identifier201> identifier272 { get { return ig; } set { ig = value; } }
			private List<PlayerIOClient.Internal.identifier76.identifier201> ih;
			public List<PlayerIOClient.Internal.identifier76.identifier201> identifier273 { get { return ih; } set { ih = value; } }
			/// <summary>
			/// Writes fields 1 to 4 in ascending order. Null strings are omitted, and null or empty
			/// lists send nothing.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {
				if (identifier270 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier270);
				}
				if (identifier271 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier271);
				}
				// Each non-null entry is its own field 3 or 4 record in list order. Fields 3 and 4
				// share a type, so only the number tells them apart.
				if (identifier272 != null && identifier272.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier201 msg in identifier272) {
					if (msg == null) continue;
					writer.WriteTag(3, identifier958.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				if (identifier273 != null && identifier273.Count > 0) foreach (PlayerIOClient.Internal.identifier76.identifier201 msg in identifier273) {
					if (msg == null) continue;
					writer.WriteTag(4, identifier958.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
			}
		}
	}
}
