/*
 * Writes the arguments for deleting an index range in protocol buffer wire format: table and index
 * names as strings, then the start and stop index values as repeated nested ValueObject messages.
 * Null strings and null or empty lists are omitted, and null list entries are skipped, so only
 * present values reach the output.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	partial class Channel {
		public partial class BigDBDeleteIndexRangeArguments : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			private string ic;
			public string Table { get { return ic; } set { ic = value; } }
			private string ie;
			public string Index { get { return ie; } set { ie = value; } }
			private List<PlayerIOClient.Internal.Channel.ValueObject> ig;
			public List<PlayerIOClient.Internal.Channel.ValueObject> StartIndexValue { get { return ig; } set { ig = value; } }
			private List<PlayerIOClient.Internal.Channel.ValueObject> ih;
			public List<PlayerIOClient.Internal.Channel.ValueObject> StopIndexValue { get { return ih; } set { ih = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {
				if (Table != null) {
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Table);
				}
				if (Index != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(Index);
				}
				// Each start value becomes its own tag-3 entry, and the order in the list is the
				// order on the wire; stop values follow under tag 4.
				if (StartIndexValue != null && StartIndexValue.Count > 0) foreach (PlayerIOClient.Internal.Channel.ValueObject msg in StartIndexValue) {
					if (msg == null) continue;
					writer.WriteTag(3, WireFormat.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
				if (StopIndexValue != null && StopIndexValue.Count > 0) foreach (PlayerIOClient.Internal.Channel.ValueObject msg in StopIndexValue) {
					if (msg == null) continue;
					writer.WriteTag(4, WireFormat.LengthDelimited);
					writer.WriteMessage(msg, sizeCacheId);
				}
			}
		}
	}
}
