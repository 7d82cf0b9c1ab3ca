using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	namespace Internal
	{
		public abstract partial class identifier76
		{
			public abstract partial class identifier307<T>
			{
				public T Call()
				{
					// Blocking call with method id 163; it sends LastVersion and hands the reply
					// to Convert, and errors surface from Channel.Call rather than through a
					// callback.
					return Convert(Channel.Call<identifier294, identifier296, PlayerIOError>(163, new identifier294(){identifier295 = LastVersion}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					// Each caller instance allows a single asynchronous call; inUse is never
					// cleared here, so a second CallAsync on the same instance always throws, even
					// after the first completes.
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						// Only onSuccess is stored; onError goes straight to the channel, so
						// errors bypass Convert.
						Channel.Call<identifier294, identifier296, PlayerIOError>(163, new identifier294(){identifier295 = LastVersion}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				/// <summary>
				/// Convert runs before the callback, so an exception in Convert means onSuccess is
				/// never invoked.
				/// </summary>
				void success(identifier296 output)
				{					
					T result = Convert(output);
					
					// A null onSuccess is allowed; the reply is still converted and then dropped.
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Request message for method 166: a repeated list of id strings as field 1.
			/// </summary>
			public class identifier308 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private List<string> ids;
				public List<string> identifier309
				{
					get { return ids; }
					set { ids = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					// Each id is written as its own field 1 entry; null ids are dropped, so the
					// receiver may get fewer entries than the list holds, and an empty or null
					// list writes nothing at all.
					if (identifier309 != null && identifier309.Count > 0)
						foreach(string id in identifier309)
							if(id != null)
							{
								writer.WriteTag(1, identifier958.LengthDelimited);
								writer.WriteString(id);
							}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:														
								if(fieldType == identifier958.LengthDelimited)
								{
									// A repeated field arrives as separate entries, so the list is
									// created lazily on the first one and appended to afterwards;
									// with no entries the property stays null rather than empty.
									if(identifier309 == null)
										identifier309 = new List<string>();
										
									identifier309.Add(reader.ReadString());
								}
								else
									throw new identifier973.identifier974(1, "Ids");
								break;
							default:
								// Unknown field numbers are skipped, not rejected, so messages
								// carrying newer fields still decode.
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					// The cache is keyed by object identity of sizeCacheId, so one Serialize pass
					// reuses sizes computed earlier in the same pass; a new pass must supply a new
					// key object or stale sizes are returned after fields change.
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					// Must skip exactly the entries Serialize skips (null or empty list, null
					// ids), or the length prefix written by the parent will disagree with the
					// bytes written.
					if (identifier309 != null && identifier309.Count > 0)
						foreach(string id in identifier309)
 							if(id != null)
								size += identifier979.GetTagSize(1) + identifier979.GetStringSize(id);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Reply message holding the vault contents as a nested message in field 1; a null
			/// value writes nothing and decodes back as null.
			/// </summary>
			public class identifier310 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private identifier298 vaultContents;
				public identifier298 identifier311
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if (identifier311 != null)
					{
						writer.WriteTag(1, identifier958.LengthDelimited);
						writer.WriteMessage(identifier311, sizeCacheId);
					}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == identifier958.LengthDelimited)
									identifier311 = reader.ReadMessage<identifier298>(new identifier298());
								else
									throw new identifier973.identifier974(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier311 != null)
						size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(identifier311, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for method 166; Ids is read when the request is built, so changes after
			/// CallAsync starts have no effect on that call.
			/// </summary>
			public abstract class identifier312<T>
			{
				public identifier76 Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				public  List<string> Ids;
				
				public abstract T Convert (identifier310 output);
				
				public T Call()
				{
					return Convert(Channel.Call<identifier308, identifier310, PlayerIOError>(166, new identifier308(){identifier309 = Ids}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<identifier308, identifier310, PlayerIOError>(166, new identifier308(){identifier309 = Ids}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				void success(identifier310 output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Request for method 169, carrying an amount and a reason string.
			/// </summary>
			public class identifier313 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private uint amount;
				public uint identifier314
				{
					get { return amount; }
					set { amount = value; }
				}
				
				private string reason;
				public string identifier315
				{
					get { return reason; }
					set { reason = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					// Zero is the default and is omitted from the wire, so an Amount of 0 sends no
					// field 1 and decodes as 0 on the other end.
					if(identifier314 != 0)
					{
						writer.WriteTag(1, identifier958.Varint);
						writer.WriteUInt32(identifier314);
					}
					
					if(identifier315 != null)
					{
						writer.WriteTag(2, identifier958.LengthDelimited);
						writer.WriteString(identifier315);
					}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:														
								if(fieldType == identifier958.Varint)
									identifier314 = reader.ReadUInt32();
								else
									throw new identifier973.identifier974(1, "Amount");
								break;
							case 2:														
								if(fieldType == identifier958.LengthDelimited)
									identifier315 = reader.ReadString();
								else
									throw new identifier973.identifier974(2, "Reason");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier314 != 0)
						size += 1 + identifier979.GetUInt32Size(identifier314);
					
					// A null reason is omitted, but an empty string is still written as tag plus a
					// zero length.
					if (identifier315 != null)
						size += 1 + identifier979.GetStringSize(identifier315);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Reply for method 169, with the updated vault contents in field 1.
			/// </summary>
			public class identifier316 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private identifier298 vaultContents;
				public identifier298 identifier317
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if (identifier317 != null)
					{
						writer.WriteTag(1, identifier958.LengthDelimited);
						writer.WriteMessage(identifier317, sizeCacheId);
					}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == identifier958.LengthDelimited)
									identifier317 = reader.ReadMessage<identifier298>(new identifier298());
								else
									throw new identifier973.identifier974(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier317 != null)
						size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(identifier317, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for method 169, sending Amount and Reason.
			/// </summary>
			public abstract class identifier318<T>
			{
				public identifier76 Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				public  uint Amount;
				public  string Reason;
				
				public abstract T Convert (identifier316 output);
				
				public T Call()
				{
					return Convert(Channel.Call<identifier313, identifier316, PlayerIOError>(169, new identifier313(){identifier314 = Amount, identifier315 = Reason}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<identifier313, identifier316, PlayerIOError>(169, new identifier313(){identifier314 = Amount, identifier315 = Reason}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				void success(identifier316 output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Request for method 172; same layout as the method 169 request: amount in field 1,
			/// reason in field 2.
			/// </summary>
			public class identifier319 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private uint amount;
				public uint identifier320
				{
					get { return amount; }
					set { amount = value; }
				}
				
				private string reason;
				public string identifier321
				{
					get { return reason; }
					set { reason = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if(identifier320 != 0)
					{
						writer.WriteTag(1, identifier958.Varint);
						writer.WriteUInt32(identifier320);
					}
					
					if(identifier321 != null)
					{
						writer.WriteTag(2, identifier958.LengthDelimited);
						writer.WriteString(identifier321);
					}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:														
								if(fieldType == identifier958.Varint)
									identifier320 = reader.ReadUInt32();
								else
									throw new identifier973.identifier974(1, "Amount");
								break;
							case 2:														
								if(fieldType == identifier958.LengthDelimited)
									identifier321 = reader.ReadString();
								else
									throw new identifier973.identifier974(2, "Reason");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier320 != 0)
						size += 1 + identifier979.GetUInt32Size(identifier320);
					
					if (identifier321 != null)
						size += 1 + identifier979.GetStringSize(identifier321);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Reply for method 172, with the updated vault contents in field 1.
			/// </summary>
			public class identifier322 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private identifier298 vaultContents;
				public identifier298 identifier323
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if (identifier323 != null)
					{
						writer.WriteTag(1, identifier958.LengthDelimited);
						writer.WriteMessage(identifier323, sizeCacheId);
					}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == identifier958.LengthDelimited)
									identifier323 = reader.ReadMessage<identifier298>(new identifier298());
								else
									throw new identifier973.identifier974(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier323 != null)
						size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(identifier323, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for method 172, sending Amount and Reason.
			/// </summary>
			public abstract class identifier324<T>
			{
				public identifier76 Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				public  uint Amount;
				public  string Reason;
				
				public abstract T Convert (identifier322 output);
				
				public T Call()
				{
					return Convert(Channel.Call<identifier319, identifier322, PlayerIOError>(172, new identifier319(){identifier320 = Amount, identifier321 = Reason}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<identifier319, identifier322, PlayerIOError>(172, new identifier319(){identifier320 = Amount, identifier321 = Reason}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				void success(identifier322 output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Request for method 175: repeated items in field 1 and a flag in field 2.
			/// </summary>
			public class identifier325 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private List<identifier328> items;
				public List<identifier328> identifier326
				{
					get { return items; }
					set { items = value; }
				}
				
				private bool storeItems;
				public bool identifier327
				{
					get { return storeItems; }
					set { storeItems = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if (identifier326 != null && identifier326.Count > 0)
						foreach(identifier328 item in identifier326)
							if(item != null)
							{
								writer.WriteTag(1, identifier958.LengthDelimited);
								writer.WriteMessage(item, sizeCacheId);
							}
					
					// False is the default and is not written, so only a true flag reaches the
					// wire.
					if(identifier327)
					{
						writer.WriteTag(2, identifier958.Varint);
						writer.WriteBool(identifier327);
					}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == identifier958.LengthDelimited)
								{
									if(identifier326 == null)
										identifier326 = new List<identifier328>();
										
									identifier326.Add(reader.ReadMessage<identifier328>(new identifier328()));
								}
								else
									throw new identifier973.identifier974(1, "Items");
								break;
							case 2:														
								if(fieldType == identifier958.Varint)
									identifier327 = reader.ReadBool();
								else
									throw new identifier973.identifier974(2, "StoreItems");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier326 != null && identifier326.Count > 0)
						foreach(identifier328 item in identifier326)
 							if(item != null)
								size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(item, sizeCacheId);
					
					// Must match Serialize: the flag adds tag plus one byte only when true.
					if (identifier327)
						size += identifier979.GetTagSize(2) + identifier979.GetBoolSize(identifier327);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Item entry: a key string in field 1 and repeated payload entries in field 2.
			/// </summary>
			public class identifier328 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private string itemKey;
				public string identifier329
				{
					get { return itemKey; }
					set { itemKey = value; }
				}
				
				private List<identifier198> payload;
				public List<identifier198> identifier330
				{
					get { return payload; }
					set { payload = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if(identifier329 != null)
					{
						writer.WriteTag(1, identifier958.LengthDelimited);
						writer.WriteString(identifier329);
					}
					
					if (identifier330 != null && identifier330.Count > 0)
						foreach(identifier198 entry in identifier330)
							if(entry != null)
							{
								writer.WriteTag(2, identifier958.LengthDelimited);
								writer.WriteMessage(entry, sizeCacheId);
							}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:														
								if(fieldType == identifier958.LengthDelimited)
									identifier329 = reader.ReadString();
								else
									throw new identifier973.identifier974(1, "ItemKey");
								break;
							case 2:							
								if(fieldType == identifier958.LengthDelimited)
								{
									if(identifier330 == null)
										identifier330 = new List<identifier198>();
										
									identifier330.Add(reader.ReadMessage<identifier198>(new identifier198()));
								}
								else
									throw new identifier973.identifier974(2, "Payload");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					// Uses a fixed one-byte tag, which matches GetTagSize for field numbers 1 and
					// 2.
					if (identifier329 != null)
						size += 1 + identifier979.GetStringSize(identifier329);
					
					if (identifier330 != null && identifier330.Count > 0)
						foreach(identifier198 entry in identifier330)
 							if(entry != null)
								size += 1 + identifier979.GetMessageSize(entry, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Reply for method 175, with the updated vault contents in field 1.
			/// </summary>
			public class identifier331 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private identifier298 vaultContents;
				public identifier298 identifier332
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if (identifier332 != null)
					{
						writer.WriteTag(1, identifier958.LengthDelimited);
						writer.WriteMessage(identifier332, sizeCacheId);
					}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == identifier958.LengthDelimited)
									identifier332 = reader.ReadMessage<identifier298>(new identifier298());
								else
									throw new identifier973.identifier974(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier332 != null)
						size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(identifier332, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for method 175, sending Items and StoreItems.
			/// </summary>
			public abstract class identifier333<T>
			{
				public identifier76 Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				public  List<identifier328> Items;
				public  bool StoreItems;
				
				public abstract T Convert (identifier331 output);
				
				public T Call()
				{
					return Convert(Channel.Call<identifier325, identifier331, PlayerIOError>(175, new identifier325(){identifier326 = Items, identifier327 = StoreItems}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<identifier325, identifier331, PlayerIOError>(175, new identifier325(){identifier326 = Items, identifier327 = StoreItems}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				void success(identifier331 output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Request for method 178, carrying only a repeated list of items in field 1.
			/// </summary>
			public class identifier334 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private List<identifier328> items;
				public List<identifier328> identifier335
				{
					get { return items; }
					set { items = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if (identifier335 != null && identifier335.Count > 0)
						foreach(identifier328 item in identifier335)
							if(item != null)
							{
								writer.WriteTag(1, identifier958.LengthDelimited);
								writer.WriteMessage(item, sizeCacheId);
							}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == identifier958.LengthDelimited)
								{
									if(identifier335 == null)
										identifier335 = new List<identifier328>();
										
									identifier335.Add(reader.ReadMessage<identifier328>(new identifier328()));
								}
								else
									throw new identifier973.identifier974(1, "Items");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier335 != null && identifier335.Count > 0)
						foreach(identifier328 item in identifier335)
 							if(item != null)
								size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(item, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Reply for method 178, with the updated vault contents in field 1.
			/// </summary>
			public class identifier336 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private identifier298 vaultContents;
				public identifier298 identifier337
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if (identifier337 != null)
					{
						writer.WriteTag(1, identifier958.LengthDelimited);
						writer.WriteMessage(identifier337, sizeCacheId);
					}
				}
				
				public void Deserialize(identifier978 reader)
				{					
					int fieldKey; identifier958 fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == identifier958.LengthDelimited)
									identifier337 = reader.ReadMessage<identifier298>(new identifier298());
								else
									throw new identifier973.identifier974(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (identifier337 != null)
						size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(identifier337, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for method 178, sending Items.
			/// </summary>
			public abstract class identifier338<T>
			{
				public identifier76 Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				public  List<identifier328> Items;
				
				public abstract T Convert (identifier336 output);
				
				public T Call()
				{
					return Convert(Channel.Call<identifier334, identifier336, PlayerIOError>(178, new identifier334(){identifier335 = Items}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<identifier334, identifier336, PlayerIOError>(178, new identifier334(){identifier335 = Items}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				void success(identifier336 output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			public partial class identifier339 : identifier954
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				/// <summary>
				/// Request with a key in field 1, repeated arguments in field 2 and repeated items
				/// in field 3; fields are written in ascending number order.
				/// </summary>
				private string key;
				public string identifier340
				{
					get { return key; }
					set { key = value; }
				}
				
				private List<identifier87> arguments;
				public List<identifier87> identifier341
				{
					get { return arguments; }
					set { arguments = value; }
				}
				
				private List<identifier328> items;
				public List<identifier328> identifier342
				{
					get { return items; }
					set { items = value; }
				}
				
				public void Serialize(identifier980 writer, object sizeCacheId)
				{
					if(identifier340 != null)
					{
						writer.WriteTag(1, identifier958.LengthDelimited);
						writer.WriteString(identifier340);
					}
					
					// Null arguments are skipped, so argument positions on the receiving side can
					// shift if the list contains nulls.
					if (identifier341 != null && identifier341.Count > 0)
						foreach(identifier87 argument in identifier341)
							if(argument != null)
							{
								writer.WriteTag(2, identifier958.LengthDelimited);
								writer.WriteMessage(argument, sizeCacheId);
							}
					
					if (identifier342 != null && identifier342.Count > 0)
						foreach(identifier328 item in identifier342)
							if(item != null)
							{
								writer.WriteTag(3, identifier958.LengthDelimited);
								writer.WriteMessage(item, sizeCacheId);
							}
				}
			}
		}
	}
}
