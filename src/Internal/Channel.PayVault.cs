/*
 * Defines the protobuf-style request and reply messages for the pay-vault operations (consume,
 * credit, debit, buy, give, and the payment-info request), plus generic caller classes that send
 * them. Every message implements IMessageLite in three coordinated ways. Serialize writes only
 * fields that are non-null, non-zero, true or non-empty. CalculateSize adds up exactly those bytes
 * and memoizes the result per sizeCacheId token. Deserialize reads tagged fields in any order,
 * appends repeated ones and skips unknown numbers. Each caller copies its public fields into a
 * fresh arguments message and sends it through Channel.Call under a fixed number. It then hands
 * the decoded reply to the subclass's Convert, either returned directly by Call or delivered
 * through CallAsync's callback.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	namespace Internal
	{
		public abstract partial class Channel
		{
			public abstract partial class PayVaultRefreshCaller<T>
			{
				/// <summary>
				/// Sends the refresh request synchronously with the current LastVersion and returns
				/// the converted reply. Unlike CallAsync, it neither reads nor sets inUse, so it
				/// can be called any number of times.
				/// </summary>
				public T Call()
				{
					return Convert(Channel.Call<PayVaultRefreshArguments, PayVaultRefreshSuccess, PlayerIOError>(163, new PayVaultRefreshArguments(){LastVersion = LastVersion}));
				}
				
				/// <summary>
				/// Starts the request without blocking. The reply is routed to the private success
				/// method. Any error goes straight to onError, which means Convert and onSuccess
				/// are not involved on failure.
				/// </summary>
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					// Nothing in this method clears inUse once it is set. A second CallAsync on
					// the same instance therefore throws even after the first has completed, so
					// use one caller object per asynchronous request.
					if (!inUse) {
						inUse = true;
						
						// Kept in a field because Channel.Call receives success rather than the
						// user's callback, and success reads this field when the reply arrives.
						this.onSuccess = onSuccess;
						
						Channel.Call<PayVaultRefreshArguments, PayVaultRefreshSuccess, PlayerIOError>(163, new PayVaultRefreshArguments(){LastVersion = LastVersion}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				/// <summary>
				/// Completion handler for CallAsync: converts the raw reply to T, then forwards it.
				/// </summary>
				void success(PayVaultRefreshSuccess output)
				{					
					// Convert runs before the null check, so it executes even when no success
					// callback was supplied.
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Consume request: the ids travel as a repeated string field 1.
			/// </summary>
			public class PayVaultConsumeArguments : IMessageLite
			{
				
				/// <summary>
				/// Memo for CalculateSize: the last token seen (compared by reference) and the size
				/// computed under it.
				/// </summary>
				private object cachedSizeId;
				private int cachedSize;
				
				private List<string> ids;
				public List<string> Ids
				{
					get { return ids; }
					set { ids = value; }
				}
				
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					// A null or empty list writes nothing. Null elements are skipped here and in
					// CalculateSize alike, and both loops must stay in step so the computed size
					// matches the bytes written.
					if (Ids != null && Ids.Count > 0)
						foreach(string id in Ids)
							if(id != null)
							{
								// Each id gets its own tag (repeated, not packed), so three ids
								// produce three field-1 entries.
								writer.WriteTag(1, WireFormat.LengthDelimited);
								writer.WriteString(id);
							}
				}
				
				public void Deserialize(CodedInputStream reader)
				{					
					int fieldKey; WireFormat fieldType;
					
					// ReadHeader returning false ends the loop at the end of input; fields may
					// arrive in any order.
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:														
								// A field-1 entry with any wire type other than length-delimited
								// throws InvalidArgument instead of being skipped.
								if(fieldType == WireFormat.LengthDelimited)
								{
									// The list is created only when the first id arrives, so input
									// without field 1 leaves Ids null. Existing entries are kept,
									// so deserializing into a used instance appends to them.
									if(Ids == null)
										Ids = new List<string>();
										
									Ids.Add(reader.ReadString());
								}
								else
									throw new ProtocolBufferException.InvalidArgument(1, "Ids");
								break;
							// Field numbers this message does not know are skipped, not rejected.
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					// A repeat call with the same token returns the stored value without
					// recomputing. Changing Ids after a size pass and then serializing under that
					// same token would therefore use a stale size.
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					// On the wire each id costs one tag byte, a length varint and its UTF-8 bytes.
					// For example, ["a", "bc"] takes (1+1+1) + (1+1+2) = 7 bytes.
					if (Ids != null && Ids.Count > 0)
						foreach(string id in Ids)
 							if(id != null)
								size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(id);
					
					// The token is recorded only after the sum is complete, so later calls with it
					// hit the early return.
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Consume reply: the resulting vault contents as embedded message field 1.
			/// </summary>
			public class PayVaultConsumeSuccess : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private VaultContents vaultContents;
				public VaultContents VaultContents
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					// Null contents are omitted; a reader of such output leaves VaultContents
					// null.
					if (VaultContents != null)
					{
						writer.WriteTag(1, WireFormat.LengthDelimited);
						// The token is passed down so the nested message is sized under the same
						// token used by CalculateSize here.
						writer.WriteMessage(VaultContents, sizeCacheId);
					}
				}
				
				public void Deserialize(CodedInputStream reader)
				{					
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								// A fresh VaultContents is read for every field-1 entry, so if the
								// field repeats, the last one replaces earlier ones rather than
								// merging with them.
								if(fieldType == WireFormat.LengthDelimited)
									VaultContents = reader.ReadMessage<VaultContents>(new VaultContents());
								else
									throw new ProtocolBufferException.InvalidArgument(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					// Same per-token memo as the other messages here.
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (VaultContents != null)
						size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(VaultContents, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for consume; subclasses define Convert to turn the reply into T.
			/// </summary>
			public abstract class PayVaultConsumeCaller<T>
			{
				/// <summary>
				/// Must be assigned before Call or CallAsync, both of which dereference it.
				/// </summary>
				public Channel Channel;
				
				/// <summary>
				/// Set by the first CallAsync; see the check there.
				/// </summary>
				bool inUse;
				
				Callback<T> onSuccess;

				/// <summary>
				/// Assigned by reference into the request at call time, so the request holds this
				/// same list object rather than a copy.
				/// </summary>
				public  List<string> Ids;
				
				public abstract T Convert (PayVaultConsumeSuccess output);
				
				public T Call()
				{
					// 166 is this caller's fixed request number for Channel.Call; each caller in
					// this class uses its own.
					return Convert(Channel.Call<PayVaultConsumeArguments, PayVaultConsumeSuccess, PlayerIOError>(166, new PayVaultConsumeArguments(){Ids = Ids}));
				}
				
				/// <summary>
				/// Same flow as the other callers: a one-time guard, then an asynchronous send
				/// whose reply reaches success.
				/// </summary>
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					// A reused instance throws here before anything is sent.
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<PayVaultConsumeArguments, PayVaultConsumeSuccess, PlayerIOError>(166, new PayVaultConsumeArguments(){Ids = Ids}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				/// <summary>
				/// Converts the consume reply and passes it to the stored callback, if any.
				/// </summary>
				void success(PayVaultConsumeSuccess output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Credit request: Amount as varint field 1, Reason as string field 2.
			/// </summary>
			public class PayVaultCreditArguments : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private uint amount;
				public uint Amount
				{
					get { return amount; }
					set { amount = value; }
				}
				
				private string reason;
				public string Reason
				{
					get { return reason; }
					set { reason = value; }
				}
				
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					// Zero is the default and is not written. A reader that sees no field 1 keeps
					// Amount at 0, so zero still round-trips.
					if(Amount != 0)
					{
						writer.WriteTag(1, WireFormat.Varint);
						writer.WriteUInt32(Amount);
					}
					
					// A null Reason is left out; any non-null string is written.
					if(Reason != null)
					{
						writer.WriteTag(2, WireFormat.LengthDelimited);
						writer.WriteString(Reason);
					}
				}
				
				public void Deserialize(CodedInputStream reader)
				{					
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:														
								// Amount must arrive as a varint; any other wire type throws.
								if(fieldType == WireFormat.Varint)
									Amount = reader.ReadUInt32();
								else
									throw new ProtocolBufferException.InvalidArgument(1, "Amount");
								break;
							case 2:														
								// Reason must be length-delimited; any other wire type throws.
								if(fieldType == WireFormat.LengthDelimited)
									Reason = reader.ReadString();
								else
									throw new ProtocolBufferException.InvalidArgument(2, "Reason");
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
					
					// The literal 1 is the tag size, which equals GetTagSize for field numbers 1
					// to 15. For example, Amount 300 needs 9 bits, so it takes a two-byte varint:
					// 1 + 2 = 3 bytes.
					if (Amount != 0)
						size += 1 + CodedOutputStreamComputeSize.GetUInt32Size(Amount);
					
					// Tag byte plus length varint and string bytes; skipped for null, matching
					// Serialize.
					if (Reason != null)
						size += 1 + CodedOutputStreamComputeSize.GetStringSize(Reason);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Credit reply, laid out like the consume reply: vault contents in field 1.
			/// </summary>
			public class PayVaultCreditSuccess : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private VaultContents vaultContents;
				public VaultContents VaultContents
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					// Omitted when null, like the other replies.
					if (VaultContents != null)
					{
						writer.WriteTag(1, WireFormat.LengthDelimited);
						writer.WriteMessage(VaultContents, sizeCacheId);
					}
				}
				
				public void Deserialize(CodedInputStream reader)
				{					
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == WireFormat.LengthDelimited)
									VaultContents = reader.ReadMessage<VaultContents>(new VaultContents());
								else
									throw new ProtocolBufferException.InvalidArgument(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					// Per-token memo, as above.
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (VaultContents != null)
						size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(VaultContents, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for credit; Convert shapes the reply into T.
			/// </summary>
			public abstract class PayVaultCreditCaller<T>
			{
				public Channel Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				/// <summary>
				/// Amount and Reason are read when the call starts, so later changes to them do not
				/// affect a request already begun.
				/// </summary>
				public  uint Amount;
				public  string Reason;
				
				public abstract T Convert (PayVaultCreditSuccess output);
				
				public T Call()
				{
					// Sent under request number 169.
					return Convert(Channel.Call<PayVaultCreditArguments, PayVaultCreditSuccess, PlayerIOError>(169, new PayVaultCreditArguments(){Amount = Amount, Reason = Reason}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					// A second CallAsync on this instance throws.
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<PayVaultCreditArguments, PayVaultCreditSuccess, PlayerIOError>(169, new PayVaultCreditArguments(){Amount = Amount, Reason = Reason}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				/// <summary>
				/// Converts the credit reply and passes it on if a callback was given.
				/// </summary>
				void success(PayVaultCreditSuccess output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Debit request, with the same field numbers and wire types as the credit request.
			/// </summary>
			public class PayVaultDebitArguments : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private uint amount;
				public uint Amount
				{
					get { return amount; }
					set { amount = value; }
				}
				
				private string reason;
				public string Reason
				{
					get { return reason; }
					set { reason = value; }
				}
				
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					// Amount 0 is omitted, as in credit.
					if(Amount != 0)
					{
						writer.WriteTag(1, WireFormat.Varint);
						writer.WriteUInt32(Amount);
					}
					
					// A null Reason is omitted.
					if(Reason != null)
					{
						writer.WriteTag(2, WireFormat.LengthDelimited);
						writer.WriteString(Reason);
					}
				}
				
				public void Deserialize(CodedInputStream reader)
				{					
					int fieldKey; WireFormat fieldType;
					
					// Reads fields 1 and 2 with the same type checks as credit; other numbers are
					// skipped.
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:														
								if(fieldType == WireFormat.Varint)
									Amount = reader.ReadUInt32();
								else
									throw new ProtocolBufferException.InvalidArgument(1, "Amount");
								break;
							case 2:														
								if(fieldType == WireFormat.LengthDelimited)
									Reason = reader.ReadString();
								else
									throw new ProtocolBufferException.InvalidArgument(2, "Reason");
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
					
					// For example, Amount 100 fits in 7 bits, so it takes a one-byte varint: 1 + 1
					// = 2 bytes.
					if (Amount != 0)
						size += 1 + CodedOutputStreamComputeSize.GetUInt32Size(Amount);
					
					if (Reason != null)
						size += 1 + CodedOutputStreamComputeSize.GetStringSize(Reason);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Debit reply: vault contents in field 1.
			/// </summary>
			public class PayVaultDebitSuccess : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private VaultContents vaultContents;
				public VaultContents VaultContents
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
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
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == WireFormat.LengthDelimited)
									VaultContents = reader.ReadMessage<VaultContents>(new VaultContents());
								else
									throw new ProtocolBufferException.InvalidArgument(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					// Per-token memo, as above.
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (VaultContents != null)
						size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(VaultContents, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for debit.
			/// </summary>
			public abstract class PayVaultDebitCaller<T>
			{
				public Channel Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				public  uint Amount;
				public  string Reason;
				
				public abstract T Convert (PayVaultDebitSuccess output);
				
				public T Call()
				{
					// Sent under request number 172.
					return Convert(Channel.Call<PayVaultDebitArguments, PayVaultDebitSuccess, PlayerIOError>(172, new PayVaultDebitArguments(){Amount = Amount, Reason = Reason}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					// One asynchronous call per instance, as with the other callers.
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<PayVaultDebitArguments, PayVaultDebitSuccess, PlayerIOError>(172, new PayVaultDebitArguments(){Amount = Amount, Reason = Reason}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				/// <summary>
				/// Converts the debit reply and passes it on.
				/// </summary>
				void success(PayVaultDebitSuccess output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Buy request: repeated BuyItem in field 1 and a bool StoreItems in field 2.
			/// </summary>
			public class PayVaultBuyArguments : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private List<BuyItem> items;
				public List<BuyItem> Items
				{
					get { return items; }
					set { items = value; }
				}
				
				private bool storeItems;
				public bool StoreItems
				{
					get { return storeItems; }
					set { storeItems = value; }
				}
				
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					// Null or empty lists write nothing, and null items are skipped, mirrored in
					// CalculateSize.
					if (Items != null && Items.Count > 0)
						foreach(BuyItem item in Items)
							if(item != null)
							{
								writer.WriteTag(1, WireFormat.LengthDelimited);
								writer.WriteMessage(item, sizeCacheId);
							}
					
					// false is the default and is omitted; true writes tag 2 and a one-byte
					// varint.
					if(StoreItems)
					{
						writer.WriteTag(2, WireFormat.Varint);
						writer.WriteBool(StoreItems);
					}
				}
				
				public void Deserialize(CodedInputStream reader)
				{					
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == WireFormat.LengthDelimited)
								{
									// Created on the first item, so input without field 1 leaves
									// Items null.
									if(Items == null)
										Items = new List<BuyItem>();
										
									// Each field-1 entry appends a freshly read BuyItem, so list
									// order follows wire order.
									Items.Add(reader.ReadMessage<BuyItem>(new BuyItem()));
								}
								else
									throw new ProtocolBufferException.InvalidArgument(1, "Items");
								break;
							case 2:														
								// StoreItems must arrive as a varint; any other wire type throws.
								if(fieldType == WireFormat.Varint)
									StoreItems = reader.ReadBool();
								else
									throw new ProtocolBufferException.InvalidArgument(2, "StoreItems");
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
					
					// On the wire each item costs a tag byte, a length varint and its body. For
					// example, one item with a 10-byte body plus StoreItems true gives (1+1+10) +
					// (1+1) = 14 bytes.
					if (Items != null && Items.Count > 0)
						foreach(BuyItem item in Items)
 							if(item != null)
								size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(item, sizeCacheId);
					
					if (StoreItems)
						size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetBoolSize(StoreItems);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// One item entry: key string in field 1 and repeated ObjectProperty payload in field
			/// 2. It is nested inside the buy, give and payment-info requests.
			/// </summary>
			public class BuyItem : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private string itemKey;
				public string ItemKey
				{
					get { return itemKey; }
					set { itemKey = value; }
				}
				
				private List<ObjectProperty> payload;
				public List<ObjectProperty> Payload
				{
					get { return payload; }
					set { payload = value; }
				}
				
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					// A null key is omitted.
					if(ItemKey != null)
					{
						writer.WriteTag(1, WireFormat.LengthDelimited);
						writer.WriteString(ItemKey);
					}
					
					// Null payload entries are skipped, matching CalculateSize.
					if (Payload != null && Payload.Count > 0)
						foreach(ObjectProperty entry in Payload)
							if(entry != null)
							{
								writer.WriteTag(2, WireFormat.LengthDelimited);
								writer.WriteMessage(entry, sizeCacheId);
							}
				}
				
				public void Deserialize(CodedInputStream reader)
				{					
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:														
								if(fieldType == WireFormat.LengthDelimited)
									ItemKey = reader.ReadString();
								else
									throw new ProtocolBufferException.InvalidArgument(1, "ItemKey");
								break;
							case 2:							
								if(fieldType == WireFormat.LengthDelimited)
								{
									// The payload list is created on the first entry and appended
									// to afterwards.
									if(Payload == null)
										Payload = new List<ObjectProperty>();
										
									Payload.Add(reader.ReadMessage<ObjectProperty>(new ObjectProperty()));
								}
								else
									throw new ProtocolBufferException.InvalidArgument(2, "Payload");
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
					
					// The literal 1 is the tag size for field 1.
					if (ItemKey != null)
						size += 1 + CodedOutputStreamComputeSize.GetStringSize(ItemKey);
					
					// Each non-null entry adds a tag byte plus its embedded-message size.
					if (Payload != null && Payload.Count > 0)
						foreach(ObjectProperty entry in Payload)
 							if(entry != null)
								size += 1 + CodedOutputStreamComputeSize.GetMessageSize(entry, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Buy reply: vault contents in field 1.
			/// </summary>
			public class PayVaultBuySuccess : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private VaultContents vaultContents;
				public VaultContents VaultContents
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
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
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == WireFormat.LengthDelimited)
									VaultContents = reader.ReadMessage<VaultContents>(new VaultContents());
								else
									throw new ProtocolBufferException.InvalidArgument(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					// Per-token memo, as above.
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (VaultContents != null)
						size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(VaultContents, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for buy.
			/// </summary>
			public abstract class PayVaultBuyCaller<T>
			{
				public Channel Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				/// <summary>
				/// Items is handed to the request by reference; StoreItems is copied as a value.
				/// </summary>
				public  List<BuyItem> Items;
				public  bool StoreItems;
				
				public abstract T Convert (PayVaultBuySuccess output);
				
				public T Call()
				{
					// Sent under request number 175.
					return Convert(Channel.Call<PayVaultBuyArguments, PayVaultBuySuccess, PlayerIOError>(175, new PayVaultBuyArguments(){Items = Items, StoreItems = StoreItems}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					// One asynchronous call per instance.
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<PayVaultBuyArguments, PayVaultBuySuccess, PlayerIOError>(175, new PayVaultBuyArguments(){Items = Items, StoreItems = StoreItems}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				/// <summary>
				/// Converts the buy reply and passes it on.
				/// </summary>
				void success(PayVaultBuySuccess output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			/// <summary>
			/// Give request: the same repeated BuyItem field 1 as buy, but with no StoreItems
			/// field.
			/// </summary>
			public class PayVaultGiveArguments : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private List<BuyItem> items;
				public List<BuyItem> Items
				{
					get { return items; }
					set { items = value; }
				}
				
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					// Null or empty lists write nothing; null items are skipped.
					if (Items != null && Items.Count > 0)
						foreach(BuyItem item in Items)
							if(item != null)
							{
								writer.WriteTag(1, WireFormat.LengthDelimited);
								writer.WriteMessage(item, sizeCacheId);
							}
				}
				
				public void Deserialize(CodedInputStream reader)
				{					
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == WireFormat.LengthDelimited)
								{
									if(Items == null)
										Items = new List<BuyItem>();
										
									// Appends each field-1 entry as a new BuyItem.
									Items.Add(reader.ReadMessage<BuyItem>(new BuyItem()));
								}
								else
									throw new ProtocolBufferException.InvalidArgument(1, "Items");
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
					
					// Same per-item sizing as the buy request.
					if (Items != null && Items.Count > 0)
						foreach(BuyItem item in Items)
 							if(item != null)
								size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(item, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Give reply: vault contents in field 1.
			/// </summary>
			public class PayVaultGiveSuccess : IMessageLite
			{
				
				private object cachedSizeId;
				private int cachedSize;
				
				private VaultContents vaultContents;
				public VaultContents VaultContents
				{
					get { return vaultContents; }
					set { vaultContents = value; }
				}
				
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
					int fieldKey; WireFormat fieldType;
					
					while (reader.ReadHeader(out fieldKey, out fieldType))
						switch(fieldKey)
						{
							case 1:							
								if(fieldType == WireFormat.LengthDelimited)
									VaultContents = reader.ReadMessage<VaultContents>(new VaultContents());
								else
									throw new ProtocolBufferException.InvalidArgument(1, "VaultContents");
								break;
							default:
								reader.Skip(fieldKey, fieldType);
								break;
						}
				}
				
				public int CalculateSize(object sizeCacheId)
				{
					// Per-token memo, as above.
					if (cachedSizeId == sizeCacheId) return cachedSize;
					int size = 0;
					
					if (VaultContents != null)
						size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(VaultContents, sizeCacheId);
					
					cachedSizeId = sizeCacheId;
					cachedSize = size;
					return size;
				}
			}
			/// <summary>
			/// Caller for give.
			/// </summary>
			public abstract class PayVaultGiveCaller<T>
			{
				public Channel Channel;
				
				bool inUse;
				
				Callback<T> onSuccess;

				public  List<BuyItem> Items;
				
				public abstract T Convert (PayVaultGiveSuccess output);
				
				public T Call()
				{
					// Sent under request number 178.
					return Convert(Channel.Call<PayVaultGiveArguments, PayVaultGiveSuccess, PlayerIOError>(178, new PayVaultGiveArguments(){Items = Items}));
				}
				
				public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
				{
					// One asynchronous call per instance.
					if (!inUse) {
						inUse = true;
						
						this.onSuccess = onSuccess;
						
						Channel.Call<PayVaultGiveArguments, PayVaultGiveSuccess, PlayerIOError>(178, new PayVaultGiveArguments(){Items = Items}, success, onError);
					}
					else
						throw new Exception("Caller already in use");
				}
				
				/// <summary>
				/// Converts the give reply and passes it on.
				/// </summary>
				void success(PayVaultGiveSuccess output)
				{					
					T result = Convert(output);
					
					if (onSuccess != null)
						onSuccess(result);
				}
			}
			public partial class PayVaultPaymentInfoArguments : IMessageLite
			{
				
				/// <summary>
				/// Per-token size memo, declared like the other messages here.
				/// </summary>
				private object cachedSizeId;
				private int cachedSize;
				
				/// <summary>
				/// Backing field for the Provider property, written as field 1.
				/// </summary>
				private string key;
				public string Provider
				{
					get { return key; }
					set { key = value; }
				}
				
				/// <summary>
				/// Backing list for PurchaseArguments, written as repeated field 2.
				/// </summary>
				private List<KeyValuePair> arguments;
				public List<KeyValuePair> PurchaseArguments
				{
					get { return arguments; }
					set { arguments = value; }
				}
				
				/// <summary>
				/// Backing list for Items, written as repeated field 3.
				/// </summary>
				private List<BuyItem> items;
				public List<BuyItem> Items
				{
					get { return items; }
					set { items = value; }
				}
				
				/// <summary>
				/// Writes the provider, then each argument, then each item, in that order. Null
				/// values, empty lists and null elements add nothing.
				/// </summary>
				public void Serialize(CodedOutputStream writer, object sizeCacheId)
				{
					if(Provider != null)
					{
						writer.WriteTag(1, WireFormat.LengthDelimited);
						writer.WriteString(Provider);
					}
					
					if (PurchaseArguments != null && PurchaseArguments.Count > 0)
						foreach(KeyValuePair argument in PurchaseArguments)
							if(argument != null)
							{
								writer.WriteTag(2, WireFormat.LengthDelimited);
								writer.WriteMessage(argument, sizeCacheId);
							}
					
					if (Items != null && Items.Count > 0)
						foreach(BuyItem item in Items)
							if(item != null)
							{
								writer.WriteTag(3, WireFormat.LengthDelimited);
								writer.WriteMessage(item, sizeCacheId);
							}
				}
			}
		}
	}
}
