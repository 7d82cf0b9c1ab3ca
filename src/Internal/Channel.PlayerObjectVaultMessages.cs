/*
 * Defines the protocol-buffer messages for deleting a BigDB index range, loading the player's
 * object, reading vault history and refreshing the vault. Writes and sizes count a field only when
 * it is non-null or non-zero, so default values never reach the wire. Deserialize walks tag
 * headers, checks each known field's wire type, throws InvalidArgument on a mismatch and skips
 * unknown fields. Repeated fields get their list on first sight and grow by one element per tag.
 * CalculateSize caches its result against the sizeCacheId object and computes nested message sizes
 * under that same id.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class BigDBDeleteIndexRangeArguments : IMessageLite
		{
			/// <summary>
			/// Fields may arrive in any order and may repeat: a repeated Table or Index keeps the
			/// last value, while start and stop values are appended in arrival order.
			/// </summary>
			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							// Strings and nested messages are length-delimited, so any other wire
							// type for field 1 is rejected instead of skipped.
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Table");
							}
							Table = reader.ReadString();
							break;
						case 2:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(2, "Index");
							}
							Index = reader.ReadString();
							break;
						case 3:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(3, "StartIndexValue");
							}
							// The list is created on the first element, so on a fresh object an
							// absent field 3 leaves StartIndexValue null rather than empty.
							if (StartIndexValue == null)
							{
								StartIndexValue = new List<Channel.ValueObject>();
							}
							// Each field 3 occurrence carries one ValueObject, read into a new
							// instance and appended.
							StartIndexValue.Add(reader.ReadMessage<Channel.ValueObject>(new Channel.ValueObject()));
							break;
						case 4:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(4, "StopIndexValue");
							}
							if (StopIndexValue == null)
							{
								StopIndexValue = new List<Channel.ValueObject>();
							}
							StopIndexValue.Add(reader.ReadMessage<Channel.ValueObject>(new Channel.ValueObject()));
							break;
						default:
							// Field numbers not listed above are skipped by their wire type, so
							// extra fields do not stop the read.
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Returns the stored size when called again with the same id object, without
			/// re-checking fields, so a change made since is only counted under a new id.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (Table != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Table);
				}
				if (Index != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(Index);
				}
				if (StartIndexValue != null)
				{
					foreach (Channel.ValueObject value in StartIndexValue)
					{
						// Null entries are skipped, so the list may hold nulls without adding to
						// the size.
						if (value != null)
						{
							size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetMessageSize(value, sizeCacheId);
						}
					}
				}
				if (StopIndexValue != null)
				{
					foreach (Channel.ValueObject value in StopIndexValue)
					{
						if (value != null)
						{
							size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetMessageSize(value, sizeCacheId);
						}
					}
				}
				// The size is stored with its id only after the full sum, so an exception from a
				// nested size leaves the earlier cache in place.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Has no fields: serializes to nothing, reads by skipping every field, and always reports
		/// size 0.
		/// </summary>
		public class BigDBDeleteIndexRangeSuccess : IMessageLite
		{
			/// <summary>
			/// cachedSizeId starts null, so a first CalculateSize call with a null id returns the
			/// initial cachedSize of 0 without computing; for this empty message that is also the
			/// true size.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					reader.Skip(fieldNumber, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				cachedSizeId = sizeCacheId;
				cachedSize = 0;
				return 0;
			}
		}
		/// <summary>
		/// The load request needs no input, so like the delete reply it has no fields and always
		/// sizes to 0.
		/// </summary>
		public class BigDBLoadMyPlayerObjectArguments : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					reader.Skip(fieldNumber, wireType);
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				cachedSizeId = sizeCacheId;
				cachedSize = 0;
				return 0;
			}
		}
		/// <summary>
		/// Reply holding at most one BigDBObject under field 1; PlayerObject stays null when that
		/// field is absent.
		/// </summary>
		public class BigDBLoadMyPlayerObjectSuccess : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get PlayerObject
			/// </summary>
			public Channel.BigDBObject PlayerObject { get; set; }

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// Writes tag 1 as length-delimited and lets WriteMessage emit the nested object,
				// passing sizeCacheId so the nested size is looked up under the same id.
				if (PlayerObject != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteMessage(PlayerObject, sizeCacheId);
				}
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					// Other field numbers are skipped before the wire-type check, so only field 1
					// can raise InvalidArgument.
					if (fieldNumber != 1)
					{
						reader.Skip(fieldNumber, wireType);
						continue;
					}
					if (wireType != WireFormat.LengthDelimited)
					{
						throw new ProtocolBufferException.InvalidArgument(1, "PlayerObject");
					}
					// A second field 1 replaces the first object rather than merging into it.
					PlayerObject = reader.ReadMessage<Channel.BigDBObject>(new Channel.BigDBObject());
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (PlayerObject != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(PlayerObject, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Page and PageSize are unsigned varints; 0 counts as unset and is omitted.
		/// </summary>
		public class PayVaultReadHistoryArguments : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get page
			/// </summary>
			public uint Page { get; set; }
			/// <summary>
			/// Get pageSize
			/// </summary>
			public uint PageSize { get; set; }

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// Example: Page = 0 and PageSize = 20 writes only tag 2 and the value 20; a reader
				// then leaves Page at its default 0, so the round trip still matches.
				if (Page != 0u)
				{
					writer.WriteTag(1, WireFormat.Varint);
					writer.WriteUInt32(Page);
				}
				if (PageSize != 0u)
				{
					writer.WriteTag(2, WireFormat.Varint);
					writer.WriteUInt32(PageSize);
				}
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							if (wireType != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Page");
							}
							// ReadUInt32 is used for both fields, matching WriteUInt32 in
							// Serialize.
							Page = reader.ReadUInt32();
							break;
						case 2:
							if (wireType != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(2, "PageSize");
							}
							PageSize = reader.ReadUInt32();
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				// Example: Page = 3 and PageSize = 0 sums only GetTagSize(1) + GetUInt32Size(3),
				// which under protobuf varint rules is 1 + 1 = 2 bytes.
				if (Page != 0u)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetUInt32Size(Page);
				}
				if (PageSize != 0u)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetUInt32Size(PageSize);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Reply carrying the page of history as repeated field 1, one VaultHistoryEntry per tag.
		/// </summary>
		public class PayVaultReadHistorySuccess : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get entries
			/// </summary>
			public List<Channel.VaultHistoryEntry> Entries { get; set; }

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// A null Entries list and a list holding only nulls both serialize to nothing, and
				// both read back as a null Entries list.
				if (Entries != null)
				{
					foreach (Channel.VaultHistoryEntry entry in Entries)
					{
						if (entry != null)
						{
							writer.WriteTag(1, WireFormat.LengthDelimited);
							writer.WriteMessage(entry, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					if (fieldNumber != 1)
					{
						reader.Skip(fieldNumber, wireType);
						continue;
					}
					if (wireType != WireFormat.LengthDelimited)
					{
						throw new ProtocolBufferException.InvalidArgument(1, "Entries");
					}
					// The list is created only when the first entry arrives, so an empty page
					// reads back with Entries null, not empty.
					if (Entries == null)
					{
						Entries = new List<Channel.VaultHistoryEntry>();
					}
					Entries.Add(reader.ReadMessage<Channel.VaultHistoryEntry>(new Channel.VaultHistoryEntry()));
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (Entries != null)
				{
					foreach (Channel.VaultHistoryEntry entry in Entries)
					{
						if (entry != null)
						{
							size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(entry, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One history record: Amount is an int32 varint and Timestamp an int64 varint, both
		/// omitted at zero, and ItemKeys is a repeated string kept in arrival order, duplicates
		/// included.
		/// </summary>
		public class VaultHistoryEntry : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get amount
			/// </summary>
			public int Amount { get; set; }
			/// <summary>
			/// Get type
			/// </summary>
			public string Type { get; set; }
			/// <summary>
			/// Get timestamp
			/// </summary>
			public long Timestamp { get; set; }
			/// <summary>
			/// Get itemKeys
			/// </summary>
			public List<string> ItemKeys { get; set; }
			/// <summary>
			/// Get reason
			/// </summary>
			public string Reason { get; set; }
			/// <summary>
			/// Get providerTransactionId
			/// </summary>
			public string ProviderTransactionId { get; set; }
			/// <summary>
			/// Get providerPrice
			/// </summary>
			public string ProviderPrice { get; set; }

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// An Amount of 0 is not written, so a zero-amount entry reads back the same as one
				// whose amount was never set.
				if (Amount != 0)
				{
					writer.WriteTag(1, WireFormat.Varint);
					writer.WriteInt32(Amount);
				}
				if (Type != null)
				{
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(Type);
				}
				// Timestamp treats 0L as unset in the same way.
				if (Timestamp != 0L)
				{
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteInt64(Timestamp);
				}
				if (ItemKeys != null)
				{
					// Each non-null key gets its own tag 4; keys are neither packed nor
					// deduplicated.
					foreach (string itemKey in ItemKeys)
					{
						if (itemKey != null)
						{
							writer.WriteTag(4, WireFormat.LengthDelimited);
							writer.WriteString(itemKey);
						}
					}
				}
				if (Reason != null)
				{
					writer.WriteTag(5, WireFormat.LengthDelimited);
					writer.WriteString(Reason);
				}
				if (ProviderTransactionId != null)
				{
					writer.WriteTag(6, WireFormat.LengthDelimited);
					writer.WriteString(ProviderTransactionId);
				}
				if (ProviderPrice != null)
				{
					writer.WriteTag(7, WireFormat.LengthDelimited);
					writer.WriteString(ProviderPrice);
				}
			}

			/// <summary>
			/// Fields 1 and 3 must be varints and all others length-delimited; a single mismatched
			/// header aborts the whole read with InvalidArgument.
			/// </summary>
			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							if (wireType != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Amount");
							}
							Amount = reader.ReadInt32();
							break;
						case 2:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(2, "Type");
							}
							Type = reader.ReadString();
							break;
						case 3:
							if (wireType != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(3, "Timestamp");
							}
							Timestamp = reader.ReadInt64();
							break;
						case 4:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(4, "ItemKeys");
							}
							if (ItemKeys == null)
							{
								ItemKeys = new List<string>();
							}
							// Each tag 4 appends one key, so the list order matches the order on
							// the wire.
							ItemKeys.Add(reader.ReadString());
							break;
						case 5:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(5, "Reason");
							}
							Reason = reader.ReadString();
							break;
						case 6:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(6, "ProviderTransactionId");
							}
							ProviderTransactionId = reader.ReadString();
							break;
						case 7:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(7, "ProviderPrice");
							}
							ProviderPrice = reader.ReadString();
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Mirrors Serialize field by field; if the two fall out of step, the size computed
			/// here disagrees with the bytes written.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (Amount != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetInt32Size(Amount);
				}
				if (Type != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(Type);
				}
				if (Timestamp != 0L)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetInt64Size(Timestamp);
				}
				if (ItemKeys != null)
				{
					foreach (string itemKey in ItemKeys)
					{
						if (itemKey != null)
						{
							size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetStringSize(itemKey);
						}
					}
				}
				if (Reason != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetStringSize(Reason);
				}
				if (ProviderTransactionId != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetStringSize(ProviderTransactionId);
				}
				if (ProviderPrice != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(7) + CodedOutputStreamComputeSize.GetStringSize(ProviderPrice);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Request carrying only a last known version string; a null LastVersion leaves field 1 out
		/// entirely.
		/// </summary>
		public class PayVaultRefreshArguments : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get lastVersion
			/// </summary>
			public string LastVersion { get; set; }

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (LastVersion != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(LastVersion);
				}
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					if (fieldNumber != 1)
					{
						reader.Skip(fieldNumber, wireType);
						continue;
					}
					if (wireType != WireFormat.LengthDelimited)
					{
						throw new ProtocolBufferException.InvalidArgument(1, "LastVersion");
					}
					// A repeated field 1 keeps the last string read.
					LastVersion = reader.ReadString();
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (LastVersion != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(LastVersion);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Reply wrapping one VaultContents under field 1; VaultContents stays null when that field
		/// is absent.
		/// </summary>
		public class PayVaultRefreshSuccess : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get vaultContents
			/// </summary>
			public Channel.VaultContents VaultContents { get; set; }

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (VaultContents != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteMessage(VaultContents, sizeCacheId);
				}
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					if (fieldNumber != 1)
					{
						reader.Skip(fieldNumber, wireType);
						continue;
					}
					if (wireType != WireFormat.LengthDelimited)
					{
						throw new ProtocolBufferException.InvalidArgument(1, "VaultContents");
					}
					// As with PlayerObject, a later field 1 replaces the earlier contents instead
					// of merging.
					VaultContents = reader.ReadMessage<Channel.VaultContents>(new Channel.VaultContents());
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (VaultContents != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(VaultContents, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Vault snapshot with a Version string, a Coins integer and repeated PayVaultItem entries
		/// under fields 1 to 3.
		/// </summary>
		public class VaultContents : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get version
			/// </summary>
			public string Version { get; set; }
			/// <summary>
			/// Get coins
			/// </summary>
			public int Coins { get; set; }
			/// <summary>
			/// Get items
			/// </summary>
			public List<Channel.PayVaultItem> Items { get; set; }

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (Version != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Version);
				}
				// Coins of 0 is omitted, so a reader sees 0 whether it was sent or not.
				if (Coins != 0)
				{
					writer.WriteTag(2, WireFormat.Varint);
					writer.WriteInt32(Coins);
				}
				if (Items != null)
				{
					foreach (Channel.PayVaultItem item in Items)
					{
						if (item != null)
						{
							writer.WriteTag(3, WireFormat.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Version");
							}
							Version = reader.ReadString();
							break;
						case 2:
							if (wireType != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(2, "Coins");
							}
							Coins = reader.ReadInt32();
							break;
						case 3:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(3, "Items");
							}
							if (Items == null)
							{
								Items = new List<Channel.PayVaultItem>();
							}
							// Each field 3 adds one item, read into a new PayVaultItem.
							Items.Add(reader.ReadMessage<Channel.PayVaultItem>(new Channel.PayVaultItem()));
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				// Example: Version set, Coins 0 and two non-null items sums tag 1 plus the string,
				// then tag 3 plus each item's message size; Coins adds nothing.
				if (Version != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Version);
				}
				if (Coins != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetInt32Size(Coins);
				}
				if (Items != null)
				{
					foreach (Channel.PayVaultItem item in Items)
					{
						if (item != null)
						{
							size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Single vault item: PurchaseDate is an int64 varint omitted at 0, and Properties is a
		/// repeated ObjectProperty under field 4.
		/// </summary>
		public class PayVaultItem : IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get id
			/// </summary>
			public string Id { get; set; }
			/// <summary>
			/// Get itemKey
			/// </summary>
			public string ItemKey { get; set; }
			/// <summary>
			/// Get purchaseDate
			/// </summary>
			public long PurchaseDate { get; set; }
			/// <summary>
			/// Get properties
			/// </summary>
			public List<Channel.ObjectProperty> Properties { get; set; }

			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (Id != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Id);
				}
				if (ItemKey != null)
				{
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(ItemKey);
				}
				if (PurchaseDate != 0L)
				{
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteInt64(PurchaseDate);
				}
				// Null properties are skipped here and in CalculateSize alike, so the written
				// bytes and the computed size agree.
				if (Properties != null)
				{
					foreach (Channel.ObjectProperty property in Properties)
					{
						if (property != null)
						{
							writer.WriteTag(4, WireFormat.LengthDelimited);
							writer.WriteMessage(property, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(CodedInputStream reader)
			{
				int fieldNumber;
				WireFormat wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Id");
							}
							Id = reader.ReadString();
							break;
						case 2:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(2, "ItemKey");
							}
							ItemKey = reader.ReadString();
							break;
						case 3:
							if (wireType != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(3, "PurchaseDate");
							}
							PurchaseDate = reader.ReadInt64();
							break;
						case 4:
							if (wireType != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(4, "Properties");
							}
							// Created on the first property, so an item read without properties
							// keeps Properties null.
							if (Properties == null)
							{
								Properties = new List<Channel.ObjectProperty>();
							}
							Properties.Add(reader.ReadMessage<Channel.ObjectProperty>(new Channel.ObjectProperty()));
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (Id != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Id);
				}
				if (ItemKey != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(ItemKey);
				}
				if (PurchaseDate != 0L)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetInt64Size(PurchaseDate);
				}
				if (Properties != null)
				{
					foreach (Channel.ObjectProperty property in Properties)
					{
						if (property != null)
						{
							size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetMessageSize(property, sizeCacheId);
						}
					}
				}
				// Stored after the full sum under this id, so a later call with the same id
				// returns it even if Properties has changed since.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}
}
