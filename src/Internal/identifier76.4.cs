using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		public partial class identifier234 : identifier954
		{
			/// <summary>
			/// A request with a lock type, a list of changesets and a create-if-missing flag.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 235 : LockType */
			identifier76.identifier246 lockType;
			/* Name 236 : Changesets */
			System.Collections.Generic.List<identifier76.identifier238> changesets;
			/* Name 237 : CreateIfMissing */
			bool createIfMissing;
			
			/* Tag 1: optional lockType */
			public identifier76.identifier246 identifier235
			{
				get { return lockType; }
				set { lockType = value; }
			}
			
			/* Tag 2: repeated changesets */
			public System.Collections.Generic.List<identifier76.identifier238> identifier236
			{
				get { return changesets; }
				set { changesets = value; }
			}
			
			/* Tag 3: optional bool createIfMissing */
			public bool identifier237
			{
				get { return createIfMissing; }
				set { createIfMissing = value; }
			}
			
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				// NoLock is not sent. A reader that sees no tag 1 gets the enum's zero value, so
				// this round-trips only while NoLock is that zero value.
				if (identifier235 != identifier76.identifier246.NoLock) {
					writer.WriteTag(1, identifier958.Varint);
					writer.WriteInt32((int)this.identifier235);
				}
				// Each non-null changeset becomes its own tag 2 record, in list order. Null
				// entries are skipped here and in CalculateSize alike.
				if (identifier236 != null && identifier236.Count > 0) {
					foreach(var element in identifier236) {
						if (element != null)	{
							writer.WriteTag(2, identifier958.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				// False is not sent and reads back as false.
				if (identifier237 != false) {
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteBool(identifier237);
				}
			}
			
			public void Deserialize(identifier978 reader)
			{
				int field;
				identifier958 type;
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(1, "LockType");
					}
					// The cast is unchecked, so any int read becomes an enum value, including
					// numbers with no named member.
					identifier235 = (identifier76.identifier246)reader.ReadInt32();
					break;
				case 2:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(2, "Changesets");
					}
					// The list is created on the first changeset. Later tag 2 records append, and
					// an absent tag leaves the list null.
					if (identifier236 == null) {
						identifier236 = new global::System.Collections.Generic.List<identifier76.identifier238>();
					}
					identifier236.Add(reader.ReadMessage<identifier76.identifier238>(new identifier76.identifier238()));
					break;
				case 3:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(3, "CreateIfMissing");
					}
					identifier237 = reader.ReadBool();
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				// This reuses the cached size for a repeated token, so fields changed since then
				// are not reflected.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (identifier235 != identifier76.identifier246.NoLock) {
					result += identifier979.GetTagSize(1) + 
					identifier979.GetInt32Size((int)this.identifier235);
				}
				if (identifier236 != null && identifier236.Count > 0) {
					foreach (var element in identifier236) {
						if (element == null)	{
							continue;
						}
						result += identifier979.GetTagSize(2) +
						identifier979.GetMessageSize(element, sizeCacheId);
					}
				}

				if (identifier237 != false) {
					result += identifier979.GetTagSize(3) + 
					identifier979.GetBoolSize(identifier237);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		/* Type 238 : Changeset */
		public partial class identifier238 : identifier954
		{
			object cachedSizeId;
			int cachedSize;
			string hk;
			string hl;
			string hm;
			System.Collections.Generic.List<identifier76.identifier198> hn;
			bool ho;
			
			public string identifier239
			{
				get { return hk; }
				set { hk = value; }
			}
			
			public string identifier240
			{
				get { return hl; }
				set { hl = value; }
			}
			
			public string identifier241
			{
				get { return hm; }
				set { hm = value; }
			}
		}
	}
}
