/*
 * Builds the arguments for saving object changes. The message carries a lock type, a repeated list
 * of BigDBChangeset entries and a CreateIfMissing flag, and uses the same tag and wire-type
 * encoding and per-id size cache as the other messages. Serialize and CalculateSize skip the same
 * default values so the declared size matches the output. BigDBChangeset exposes Table, Key and
 * OnlyIfVersion over its private fields.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class BigDBSaveObjectChangesArguments : IMessageLite
		{
			object cachedSizeId;
			int cachedSize;
			/* Name 235 : LockType */
			Channel.LockType lockType;
			/* Name 236 : Changesets */
			System.Collections.Generic.List<Channel.BigDBChangeset> changesets;
			/* Name 237 : CreateIfMissing */
			bool createIfMissing;
			
			/* Tag 1: optional lockType */
			public Channel.LockType LockType
			{
				get { return lockType; }
				set { lockType = value; }
			}
			
			/* Tag 2: repeated changesets */
			public System.Collections.Generic.List<Channel.BigDBChangeset> Changesets
			{
				get { return changesets; }
				set { changesets = value; }
			}
			
			/* Tag 3: optional bool createIfMissing */
			public bool CreateIfMissing
			{
				get { return createIfMissing; }
				set { createIfMissing = value; }
			}
			
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// A LockType of NoLock is not sent. When tag 1 is absent on decoding, the field
				// keeps the enum's default value.
				if (LockType != Channel.LockType.NoLock) {
					writer.WriteTag(1, WireFormat.Varint);
					writer.WriteInt32((int)this.LockType);
				}
				if (Changesets != null && Changesets.Count > 0) {
					foreach(var element in Changesets) {
						if (element != null)	{
							writer.WriteTag(2, WireFormat.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				// A false flag writes nothing, so false and absent look the same on the wire.
				if (CreateIfMissing != false) {
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteBool(CreateIfMissing);
				}
			}
			
			public void Deserialize(CodedInputStream reader)
			{
				int field;
				WireFormat type;
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(1, "LockType");
					}
					// The int is cast to LockType without a range check, so numbers outside the
					// declared members are kept as they are.
					LockType = (Channel.LockType)reader.ReadInt32();
					break;
				case 2:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(2, "Changesets");
					}
					// Changesets are appended in arrival order, and the list is created on the
					// first one.
					if (Changesets == null) {
						Changesets = new global::System.Collections.Generic.List<Channel.BigDBChangeset>();
					}
					Changesets.Add(reader.ReadMessage<Channel.BigDBChangeset>(new Channel.BigDBChangeset()));
					break;
				case 3:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(3, "CreateIfMissing");
					}
					CreateIfMissing = reader.ReadBool();
					break;
				}
			}
			
			/// <summary>
			/// Mirrors Serialize's conditions, so any new field must be added to both with the same
			/// test.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (LockType != Channel.LockType.NoLock) {
					result += CodedOutputStreamComputeSize.GetTagSize(1) + 
					CodedOutputStreamComputeSize.GetInt32Size((int)this.LockType);
				}
				if (Changesets != null && Changesets.Count > 0) {
					foreach (var element in Changesets) {
						if (element == null)	{
							continue;
						}
						result += CodedOutputStreamComputeSize.GetTagSize(2) +
						CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
					}
				}

				if (CreateIfMissing != false) {
					result += CodedOutputStreamComputeSize.GetTagSize(3) + 
					CodedOutputStreamComputeSize.GetBoolSize(CreateIfMissing);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		/* Type 238 : Changeset */
		public partial class BigDBChangeset : IMessageLite
		{
			/// <summary>
			/// Reused when CalculateSize is called again with the same sizeCacheId reference.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			string hk;
			string hl;
			string hm;
			System.Collections.Generic.List<Channel.ObjectProperty> hn;
			bool ho;
			
			/// <summary>
			/// Table, Key and OnlyIfVersion read and write hk, hl and hm directly, with no
			/// validation.
			/// </summary>
			public string Table
			{
				get { return hk; }
				set { hk = value; }
			}
			
			public string Key
			{
				get { return hl; }
				set { hl = value; }
			}
			
			public string OnlyIfVersion
			{
				get { return hm; }
				set { hm = value; }
			}
		}
	}
}
