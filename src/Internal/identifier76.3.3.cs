using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		public partial class identifier269 : identifier954
		{
			/// <summary>
			/// Repeated fields 3 and 4 append to any existing lists, so deserializing into a used
			/// instance adds to the old values instead of replacing them.
			/// </summary>
			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							// A known field with the wrong wire type throws, naming the field
							// number and name, rather than being skipped.
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(1, "Table");
							}
							identifier270 = reader.ReadString();
							break;
						case 2:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(2, "Index");
							}
							identifier271 = reader.ReadString();
							break;
						case 3:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(3, "StartIndexValue");
							}
							if (identifier272 == null)
							{
								identifier272 = new List<identifier76.identifier201>();
							}
							identifier272.Add(reader.ReadMessage<identifier76.identifier201>(new identifier76.identifier201()));
							break;
						case 4:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(4, "StopIndexValue");
							}
							if (identifier273 == null)
							{
								identifier273 = new List<identifier76.identifier201>();
							}
							identifier273.Add(reader.ReadMessage<identifier76.identifier201>(new identifier76.identifier201()));
							break;
						// Unknown field numbers are skipped, so a message carrying extra fields
						// still parses.
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// The size is cached per sizeCacheId, compared by reference. If fields change and the
			/// message is sized again with the same id, the old total comes back, so each
			/// serialization pass needs a fresh id.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (identifier270 != null)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier270);
				}
				if (identifier271 != null)
				{
					size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier271);
				}
				if (identifier272 != null)
				{
					foreach (identifier76.identifier201 value in identifier272)
					{
						// Null list entries add nothing to the size. Writing must skip the same
						// entries, or the length prefix written for this message will not match
						// its bytes.
						if (value != null)
						{
							size += identifier979.GetTagSize(3) + identifier979.GetMessageSize(value, sizeCacheId);
						}
					}
				}
				if (identifier273 != null)
				{
					foreach (identifier76.identifier201 value in identifier273)
					{
						if (value != null)
						{
							size += identifier979.GetTagSize(4) + identifier979.GetMessageSize(value, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Empty reply to request 100. It writes nothing and skips every field it reads, so its
		/// size is always 0.
		/// </summary>
		public class identifier274 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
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
		/// Empty request for call 103, in the same empty form as the reply to request 100.
		/// </summary>
		public class identifier276 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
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
		/// Reply to request 103, holding one stored object in field 1.
		/// </summary>
		public class identifier277 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get PlayerObject
			/// </summary>
			public identifier76.identifier219 identifier278 { get; set; }

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier278 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteMessage(identifier278, sizeCacheId);
				}
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					if (fieldNumber != 1)
					{
						reader.Skip(fieldNumber, wireType);
						continue;
					}
					if (wireType != identifier958.LengthDelimited)
					{
						throw new identifier973.identifier974(1, "PlayerObject");
					}
					// If field 1 occurs again, it replaces the earlier object instead of merging
					// into it.
					identifier278 = reader.ReadMessage<identifier76.identifier219>(new identifier76.identifier219());
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (identifier278 != null)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(identifier278, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Request for the paged history. The page goes in field 1 and the page size in field 2,
		/// both as unsigned varints.
		/// </summary>
		public class identifier280 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get page
			/// </summary>
			public uint identifier281 { get; set; }
			/// <summary>
			/// Get pageSize
			/// </summary>
			public uint identifier282 { get; set; }

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				// Zero is skipped. A reader that finds no field 1 leaves the page at 0, so the
				// value round-trips.
				if (identifier281 != 0u)
				{
					writer.WriteTag(1, identifier958.Varint);
					writer.WriteUInt32(identifier281);
				}
				if (identifier282 != 0u)
				{
					writer.WriteTag(2, identifier958.Varint);
					writer.WriteUInt32(identifier282);
				}
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							if (wireType != identifier958.Varint)
							{
								throw new identifier973.identifier974(1, "Page");
							}
							identifier281 = reader.ReadUInt32();
							break;
						case 2:
							if (wireType != identifier958.Varint)
							{
								throw new identifier973.identifier974(2, "PageSize");
							}
							identifier282 = reader.ReadUInt32();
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
				// Example: page 2 and page size 20 each take a one-byte tag and a one-byte varint,
				// 4 bytes in all. A page size of 200 needs a two-byte varint, which gives 5.
				int size = 0;
				if (identifier281 != 0u)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetUInt32Size(identifier281);
				}
				if (identifier282 != 0u)
				{
					size += identifier979.GetTagSize(2) + identifier979.GetUInt32Size(identifier282);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Reply for the paged history: zero or more entries, all in field 1.
		/// </summary>
		public class identifier283 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get entries
			/// </summary>
			public List<identifier76.identifier285> identifier284 { get; set; }

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier284 != null)
				{
					foreach (identifier76.identifier285 entry in identifier284)
					{
						// Null entries are skipped here and in CalculateSize, and both must keep
						// the same rule.
						if (entry != null)
						{
							writer.WriteTag(1, identifier958.LengthDelimited);
							writer.WriteMessage(entry, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					if (fieldNumber != 1)
					{
						reader.Skip(fieldNumber, wireType);
						continue;
					}
					if (wireType != identifier958.LengthDelimited)
					{
						throw new identifier973.identifier974(1, "Entries");
					}
					// The list is created on the first entry, so a reply with no entries leaves it
					// null rather than empty.
					if (identifier284 == null)
					{
						identifier284 = new List<identifier76.identifier285>();
					}
					identifier284.Add(reader.ReadMessage<identifier76.identifier285>(new identifier76.identifier285()));
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (identifier284 != null)
				{
					foreach (identifier76.identifier285 entry in identifier284)
					{
						if (entry != null)
						{
							size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(entry, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One history entry: amount, type, timestamp, item keys, reason, and the provider's
		/// transaction id and price.
		/// </summary>
		public class identifier285 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get amount
			/// </summary>
			public int identifier286 { get; set; }
			/// <summary>
			/// Get type
			/// </summary>
			public string identifier287 { get; set; }
			/// <summary>
			/// Get timestamp
			/// </summary>
			public long identifier288 { get; set; }
			/// <summary>
			/// Get itemKeys
			/// </summary>
			public List<string> identifier289 { get; set; }
			/// <summary>
			/// Get reason
			/// </summary>
			public string identifier290 { get; set; }
			/// <summary>
			/// Get providerTransactionId
			/// </summary>
			public string identifier291 { get; set; }
			/// <summary>
			/// Get providerPrice
			/// </summary>
			public string identifier292 { get; set; }

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				// Scalars are written only when non-zero and strings only when non-null. A zero
				// amount or timestamp therefore reads back as the same default.
				if (identifier286 != 0)
				{
					writer.WriteTag(1, identifier958.Varint);
					writer.WriteInt32(identifier286);
				}
				if (identifier287 != null)
				{
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier287);
				}
				if (identifier288 != 0L)
				{
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteInt64(identifier288);
				}
				// Item keys are the repeated field 4, with one tag per key in list order. Null
				// keys are dropped on write.
				if (identifier289 != null)
				{
					foreach (string itemKey in identifier289)
					{
						if (itemKey != null)
						{
							writer.WriteTag(4, identifier958.LengthDelimited);
							writer.WriteString(itemKey);
						}
					}
				}
				if (identifier290 != null)
				{
					writer.WriteTag(5, identifier958.LengthDelimited);
					writer.WriteString(identifier290);
				}
				if (identifier291 != null)
				{
					writer.WriteTag(6, identifier958.LengthDelimited);
					writer.WriteString(identifier291);
				}
				if (identifier292 != null)
				{
					writer.WriteTag(7, identifier958.LengthDelimited);
					writer.WriteString(identifier292);
				}
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				// Fields may arrive in any order. For single fields the last value wins, while
				// item keys accumulate.
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							if (wireType != identifier958.Varint)
							{
								throw new identifier973.identifier974(1, "Amount");
							}
							identifier286 = reader.ReadInt32();
							break;
						case 2:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(2, "Type");
							}
							identifier287 = reader.ReadString();
							break;
						case 3:
							if (wireType != identifier958.Varint)
							{
								throw new identifier973.identifier974(3, "Timestamp");
							}
							identifier288 = reader.ReadInt64();
							break;
						case 4:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(4, "ItemKeys");
							}
							if (identifier289 == null)
							{
								identifier289 = new List<string>();
							}
							identifier289.Add(reader.ReadString());
							break;
						case 5:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(5, "Reason");
							}
							identifier290 = reader.ReadString();
							break;
						case 6:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(6, "ProviderTransactionId");
							}
							identifier291 = reader.ReadString();
							break;
						case 7:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(7, "ProviderPrice");
							}
							identifier292 = reader.ReadString();
							break;
						default:
							reader.Skip(fieldNumber, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Example: amount 150 costs a one-byte tag plus a two-byte varint, 3 bytes. Type "buy"
			/// costs tag, length and 3 characters, 5 bytes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				// Each check here mirrors one in Serialize. If a field's skip rule changes in one
				// place, it must change in the other, or an enclosing message's length prefix will
				// be wrong.
				if (identifier286 != 0)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetInt32Size(identifier286);
				}
				if (identifier287 != null)
				{
					size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier287);
				}
				if (identifier288 != 0L)
				{
					size += identifier979.GetTagSize(3) + identifier979.GetInt64Size(identifier288);
				}
				if (identifier289 != null)
				{
					foreach (string itemKey in identifier289)
					{
						if (itemKey != null)
						{
							size += identifier979.GetTagSize(4) + identifier979.GetStringSize(itemKey);
						}
					}
				}
				if (identifier290 != null)
				{
					size += identifier979.GetTagSize(5) + identifier979.GetStringSize(identifier290);
				}
				if (identifier291 != null)
				{
					size += identifier979.GetTagSize(6) + identifier979.GetStringSize(identifier291);
				}
				if (identifier292 != null)
				{
					size += identifier979.GetTagSize(7) + identifier979.GetStringSize(identifier292);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Request carrying the last vault version seen, as a string in field 1. Null leaves it
		/// off.
		/// </summary>
		public class identifier294 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get lastVersion
			/// </summary>
			public string identifier295 { get; set; }

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier295 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier295);
				}
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					if (fieldNumber != 1)
					{
						reader.Skip(fieldNumber, wireType);
						continue;
					}
					if (wireType != identifier958.LengthDelimited)
					{
						throw new identifier973.identifier974(1, "LastVersion");
					}
					identifier295 = reader.ReadString();
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (identifier295 != null)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier295);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Vault reply holding the contents in field 1. The contents stay null when the reply omits
		/// the field.
		/// </summary>
		public class identifier296 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get vaultContents
			/// </summary>
			public identifier76.identifier298 identifier297 { get; set; }

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier297 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteMessage(identifier297, sizeCacheId);
				}
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					if (fieldNumber != 1)
					{
						reader.Skip(fieldNumber, wireType);
						continue;
					}
					if (wireType != identifier958.LengthDelimited)
					{
						throw new identifier973.identifier974(1, "VaultContents");
					}
					// If field 1 occurs again, it replaces the earlier contents rather than
					// merging with them.
					identifier297 = reader.ReadMessage<identifier76.identifier298>(new identifier76.identifier298());
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}
				int size = 0;
				if (identifier297 != null)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(identifier297, sizeCacheId);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// Vault contents: a version string, the coin count and the items.
		/// </summary>
		public class identifier298 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get version
			/// </summary>
			public string identifier299 { get; set; }
			/// <summary>
			/// Get coins
			/// </summary>
			public int identifier300 { get; set; }
			/// <summary>
			/// Get items
			/// </summary>
			public List<identifier76.identifier302> identifier301 { get; set; }

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier299 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier299);
				}
				// A coin count of zero is not written, and it reads back as 0 either way.
				if (identifier300 != 0)
				{
					writer.WriteTag(2, identifier958.Varint);
					writer.WriteInt32(identifier300);
				}
				if (identifier301 != null)
				{
					foreach (identifier76.identifier302 item in identifier301)
					{
						if (item != null)
						{
							writer.WriteTag(3, identifier958.LengthDelimited);
							writer.WriteMessage(item, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(1, "Version");
							}
							identifier299 = reader.ReadString();
							break;
						case 2:
							if (wireType != identifier958.Varint)
							{
								throw new identifier973.identifier974(2, "Coins");
							}
							// Coins are read as a signed 32-bit varint.
							identifier300 = reader.ReadInt32();
							break;
						case 3:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(3, "Items");
							}
							// With no items on the wire, the list stays null, not empty.
							if (identifier301 == null)
							{
								identifier301 = new List<identifier76.identifier302>();
							}
							identifier301.Add(reader.ReadMessage<identifier76.identifier302>(new identifier76.identifier302()));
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
				if (identifier299 != null)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier299);
				}
				if (identifier300 != 0)
				{
					size += identifier979.GetTagSize(2) + identifier979.GetInt32Size(identifier300);
				}
				if (identifier301 != null)
				{
					foreach (identifier76.identifier302 item in identifier301)
					{
						if (item != null)
						{
							size += identifier979.GetTagSize(3) + identifier979.GetMessageSize(item, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
		/// <summary>
		/// One vault item: its id, item key, purchase date and a list of properties.
		/// </summary>
		public class identifier302 : identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// Get id
			/// </summary>
			public string identifier303 { get; set; }
			/// <summary>
			/// Get itemKey
			/// </summary>
			public string identifier304 { get; set; }
			/// <summary>
			/// Get purchaseDate
			/// </summary>
			public long identifier305 { get; set; }
			/// <summary>
			/// Get properties
			/// </summary>
			public List<identifier76.identifier198> identifier306 { get; set; }

			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier303 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier303);
				}
				if (identifier304 != null)
				{
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier304);
				}
				// A purchase date of 0 is not written and reads back as 0.
				if (identifier305 != 0L)
				{
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteInt64(identifier305);
				}
				if (identifier306 != null)
				{
					foreach (identifier76.identifier198 property in identifier306)
					{
						if (property != null)
						{
							writer.WriteTag(4, identifier958.LengthDelimited);
							writer.WriteMessage(property, sizeCacheId);
						}
					}
				}
			}

			public void Deserialize(identifier978 reader)
			{
				int fieldNumber;
				identifier958 wireType;
				while (reader.ReadHeader(out fieldNumber, out wireType))
				{
					switch (fieldNumber)
					{
						case 1:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(1, "Id");
							}
							identifier303 = reader.ReadString();
							break;
						case 2:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(2, "ItemKey");
							}
							identifier304 = reader.ReadString();
							break;
						case 3:
							if (wireType != identifier958.Varint)
							{
								throw new identifier973.identifier974(3, "PurchaseDate");
							}
							identifier305 = reader.ReadInt64();
							break;
						case 4:
							if (wireType != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(4, "Properties");
							}
							// Properties accumulate across repeated occurrences of field 4. With
							// none, the list stays null.
							if (identifier306 == null)
							{
								identifier306 = new List<identifier76.identifier198>();
							}
							identifier306.Add(reader.ReadMessage<identifier76.identifier198>(new identifier76.identifier198()));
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
				if (identifier303 != null)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier303);
				}
				if (identifier304 != null)
				{
					size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier304);
				}
				if (identifier305 != 0L)
				{
					size += identifier979.GetTagSize(3) + identifier979.GetInt64Size(identifier305);
				}
				if (identifier306 != null)
				{
					foreach (identifier76.identifier198 property in identifier306)
					{
						// Null properties add nothing here, matching Serialize, which skips them
						// too.
						if (property != null)
						{
							size += identifier979.GetTagSize(4) + identifier979.GetMessageSize(property, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}
}
