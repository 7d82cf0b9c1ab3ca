/*
 * Defines the request and response messages and caller helpers for several remote operations on a
 * Channel: two payment-info requests, two partner-pay requests and a notifications refresh. It
 * also defines the Reachable endpoint message and part of an endpoint-registration message. Each
 * message implements IMessageLite, writing fields as numbered protobuf-style tags, rejecting a
 * known field sent with the wrong wire type, and skipping tags it does not know. Each caller
 * copies its public fields into a fresh arguments message and passes it to Channel.Call with a
 * fixed number. The generic callers then turn the success message into T through the abstract
 * Convert. CalculateSize caches its total per sizeCacheId object, and Serialize passes the same id
 * on to WriteMessage for nested messages.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class Channel
    {
        public partial class PayVaultPaymentInfoArguments : IMessageLite
        {
            /// <summary>
            /// Reads header after header until ReadHeader returns false. Field 1 sets Provider, and
            /// fields 2 and 3 each append one nested message to their list. A known field with the
            /// wrong wire type throws InvalidArgument, and any other field number is skipped, so
            /// extra fields in the input do not stop the parse.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                // The first value ReadHeader yields is used as the field number for the switch and
                // is also handed back to Skip for unrecognised fields.
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        // Provider is a single string, so if field 1 appears more than once the
                        // last value read wins.
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                                Provider = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Provider");
                            break;
                        case 2:
                            if (type == WireFormat.LengthDelimited)
                            {
                                // The list is created on first use and only ever appended to.
                                // Deserializing into an instance that already holds entries keeps
                                // them and adds the new ones after them.
                                if (PurchaseArguments == null)
                                    PurchaseArguments = new List<Channel.KeyValuePair>();
                                // Each entry is parsed into a newly constructed KeyValuePair, so
                                // list elements never share an instance.
                                PurchaseArguments.Add(reader.ReadMessage<Channel.KeyValuePair>(new Channel.KeyValuePair()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "PurchaseArguments");
                            break;
                        case 3:
                            if (type == WireFormat.LengthDelimited)
                            {
                                if (Items == null)
                                    Items = new List<Channel.BuyItem>();
                                Items.Add(reader.ReadMessage<Channel.BuyItem>(new Channel.BuyItem()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Items");
                            break;
                        // An unknown field number, for example field 7, is skipped using its wire
                        // type, and the loop continues with the next header.
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            /// <summary>
            /// Returns the cached total when called again with the same sizeCacheId object.
            /// Otherwise it adds tag size plus payload size for each present field and stores the
            /// result. A null Provider and null list entries add nothing, which matches a writer
            /// that omits them.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                // This is a reference comparison on object. If a field is edited after sizing, a
                // call with the same id still returns the earlier total, so a new id object is
                // needed to see the edit.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (Provider != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Provider);
                // Each non-null entry costs one tag-2 header plus its nested size. That nested
                // size is computed with the same id, so each nested message fills its own cache in
                // the same pass.
                if (PurchaseArguments != null && PurchaseArguments.Count > 0) foreach (Channel.KeyValuePair item in PurchaseArguments) if (item != null)
                        {
                            num += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(item, sizeCacheId);
                        }
                if (Items != null && Items.Count > 0) foreach (Channel.BuyItem item in Items) if (item != null)
                        {
                            num += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetMessageSize(item, sizeCacheId);
                        }
                // The id and total are stored only after the full sum, so a call that throws
                // midway leaves the previous cache in place.
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Response message for the payment-info request, carrying one repeated field of provider
        /// key/value pairs under field 1.
        /// </summary>
        public class PayVaultPaymentInfoSuccess : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private List<Channel.KeyValuePair> providerArguments;
            #endregion

            #region Public properties
            public List<Channel.KeyValuePair> ProviderArguments { get { return providerArguments; } set { providerArguments = value; } }
            #endregion

            /// <summary>
            /// Writes one tag-1 header followed by the nested message for each non-null entry, in
            /// list order. A null or empty list writes nothing, and a reader of that output leaves
            /// ProviderArguments null rather than empty.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (ProviderArguments != null && ProviderArguments.Count > 0) foreach (Channel.KeyValuePair member in ProviderArguments) if (member != null)
                        {
                            writer.WriteTag(1, WireFormat.LengthDelimited);
                            writer.WriteMessage(member, sizeCacheId);
                        }
            }

            /// <summary>
            /// Single-field version of the switch-based readers: field 1 must be length-delimited
            /// and is appended, and every other field is skipped.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    if ((field_id = tag_size) == 1)
                    {
                        if (type == WireFormat.LengthDelimited)
                        {
                            // Created lazily on the first field-1 entry, so a message with no
                            // entries deserializes with a null list.
                            if (ProviderArguments == null)
                                ProviderArguments = new List<Channel.KeyValuePair>();
                            ProviderArguments.Add(reader.ReadMessage<Channel.KeyValuePair>(new Channel.KeyValuePair()));
                        }
                        else
                            throw new ProtocolBufferException.InvalidArgument(field_id, "ProviderArguments");
                    }
                    else
                        reader.Skip(tag_size, type);
            }

            /// <summary>
            /// Uses the same per-id cache as the other messages. Null entries are skipped, so the
            /// total matches what Serialize writes for the same list.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (ProviderArguments != null && ProviderArguments.Count > 0) foreach (Channel.KeyValuePair member in ProviderArguments) if (member != null)
                        {
                            num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(member, sizeCacheId);
                        }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Base for typed callers of the payment-info operation. A subclass supplies Convert, and
        /// the user sets Channel, Provider, PurchaseArguments and Items before calling Call or
        /// CallAsync.
        /// </summary>
        public abstract class PayVaultPaymentInfoCaller<T>
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public Channel Channel;

            /// <summary>
            /// Set to true by CallAsync and never cleared in this class. Each instance therefore
            /// accepts one CallAsync, and any later one throws. Call does not read or set this
            /// flag.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string Provider;
            public Dictionary<string, string> PurchaseArguments;
            public List<Channel.BuyItem> Items;
            /// <summary>
            /// Maps the raw success message to the caller's result type, and is used by both the
            /// synchronous and asynchronous paths.
            /// </summary>
            public abstract T Convert(Channel.PayVaultPaymentInfoSuccess output);

            /// <summary>
            /// Synchronous path: builds a new arguments message from the current field values,
            /// sends it, and returns Convert of the reply. PurchaseArguments is turned into a list
            /// of KeyValuePair by Converter.Convert. Items is assigned as the same List reference,
            /// not a copy.
            /// </summary>
            public T Call()
            {
                // The number 181 is also used in CallAsync, so the two paths must keep the same
                // value.
                return Convert(Channel.Call<Channel.PayVaultPaymentInfoArguments, Channel.PayVaultPaymentInfoSuccess, PlayerIOError>(181, new Channel.PayVaultPaymentInfoArguments()
                {
                    Provider = Provider,
                    PurchaseArguments = Converter.Convert(PurchaseArguments),
                    Items = Items
                }));
            }

            /// <summary>
            /// Asynchronous path: checks the single-use flag, stores onSuccess, and sends the
            /// request with the private success method as the completion handler. onError is passed
            /// straight through to Channel.Call and is not stored.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    // The flag is set before the request goes out, so a second CallAsync made
                    // while the first is still pending already throws.
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<Channel.PayVaultPaymentInfoArguments, Channel.PayVaultPaymentInfoSuccess, PlayerIOError>(181, new Channel.PayVaultPaymentInfoArguments()
                    {
                        Provider = Provider,
                        PurchaseArguments = Converter.Convert(PurchaseArguments),
                        Items = Items
                    }, success, onError);
                    return;
                }
                // Reached only when inUse is already true from an earlier CallAsync on this
                // instance.
                throw new Exception("Caller already in use");
            }

            /// <summary>
            /// Converts the reply even when no onSuccess was given, so Convert runs in both cases.
            /// An exception thrown by Convert leaves this method before onSuccess is invoked.
            /// </summary>
            private void success(Channel.PayVaultPaymentInfoSuccess output)
            {
                T converted_output = Convert(output);
                if (onSuccess != null) onSuccess(converted_output);
            }
        }

        /// <summary>
        /// Request message for using stored payment info, with the provider name as field 1 and
        /// repeated provider key/value pairs as field 2.
        /// </summary>
        public class PayVaultUsePaymentInfoArguments : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string provider;
            private List<Channel.KeyValuePair> providerArguments;
            #endregion

            #region Public properties
            public string Provider { get { return provider; } set { provider = value; } }
            public List<Channel.KeyValuePair> ProviderArguments { get { return providerArguments; } set { providerArguments = value; } }
            #endregion

            /// <summary>
            /// Writes field 1 then field 2. This order and the same null checks are mirrored in
            /// CalculateSize, so the computed size matches the bytes written.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Provider != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Provider);
                }
                if (ProviderArguments != null && ProviderArguments.Count > 0) foreach (Channel.KeyValuePair member in ProviderArguments) if (member != null)
                        {
                            writer.WriteTag(2, WireFormat.LengthDelimited);
                            writer.WriteMessage(member, sizeCacheId);
                        }
            }

            /// <summary>
            /// Same pattern as the other readers: field 1 overwrites Provider, field 2 appends to
            /// ProviderArguments, a wrong wire type throws, and other fields are skipped.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                                Provider = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Provider");
                            break;
                        case 2:
                            if (type == WireFormat.LengthDelimited)
                            {
                                if (ProviderArguments == null)
                                    ProviderArguments = new List<Channel.KeyValuePair>();
                                ProviderArguments.Add(reader.ReadMessage<Channel.KeyValuePair>(new Channel.KeyValuePair()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "ProviderArguments");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            /// <summary>
            /// A null Provider and null entries contribute zero, so a message with nothing set
            /// sizes to 0 and Serialize writes no bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (Provider != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Provider);
                if (ProviderArguments != null && ProviderArguments.Count > 0) foreach (Channel.KeyValuePair member in ProviderArguments) if (member != null)
                        {
                            num += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(member, sizeCacheId);
                        }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Response message for using payment info. It holds repeated provider result pairs as
        /// field 1 and a single nested VaultContents as field 2.
        /// </summary>
        public class PayVaultUsePaymentInfoSuccess : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private List<Channel.KeyValuePair> providerResults;
            private Channel.VaultContents vaultContents;
            #endregion

            #region Public properties
            public List<Channel.KeyValuePair> ProviderResults { get { return providerResults; } set { providerResults = value; } }
            public Channel.VaultContents VaultContents { get { return vaultContents; } set { vaultContents = value; } }
            #endregion

            /// <summary>
            /// Result pairs are written before VaultContents. A null VaultContents is omitted
            /// entirely rather than written as an empty message.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (ProviderResults != null && ProviderResults.Count > 0) foreach (Channel.KeyValuePair member in ProviderResults) if (member != null)
                        {
                            writer.WriteTag(1, WireFormat.LengthDelimited);
                            writer.WriteMessage(member, sizeCacheId);
                        }
                if (VaultContents != null)
                {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteMessage(VaultContents, sizeCacheId);
                }
            }

            /// <summary>
            /// Field 1 appends to ProviderResults, and field 2 replaces VaultContents.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                            {
                                if (ProviderResults == null)
                                    ProviderResults = new List<Channel.KeyValuePair>();
                                ProviderResults.Add(reader.ReadMessage<Channel.KeyValuePair>(new Channel.KeyValuePair()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "ProviderResults");
                            break;
                        case 2:
                            if (type == WireFormat.LengthDelimited)
                            {
                                // Each field-2 occurrence parses into a brand-new VaultContents
                                // that replaces any earlier one, so repeated field-2 entries are
                                // not merged.
                                VaultContents = reader.ReadMessage<Channel.VaultContents>(new Channel.VaultContents());
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "VaultContents");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            /// <summary>
            /// Adds the result entries and then VaultContents when present, using the same id for
            /// the nested sizes so WriteMessage can reuse them.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (ProviderResults != null && ProviderResults.Count > 0) foreach (Channel.KeyValuePair member in ProviderResults) if (member != null)
                        {
                            num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(member, sizeCacheId);
                        }
                if (VaultContents != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(VaultContents, sizeCacheId);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Typed caller for the use-payment-info operation. It follows the same Call and CallAsync
        /// pattern as the payment-info caller, with Provider and a dictionary of ProviderArguments
        /// as inputs.
        /// </summary>
        public abstract class PayVaultUsePaymentInfoCaller<T>
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public Channel Channel;

            /// <summary>
            /// As in the other callers, this flag is only ever set, so one CallAsync is accepted
            /// per instance.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string Provider;
            public Dictionary<string, string> ProviderArguments;
            public abstract T Convert(Channel.PayVaultUsePaymentInfoSuccess output);

            /// <summary>
            /// Builds the arguments from the current Provider and the converted ProviderArguments,
            /// sends them, and returns Convert of the reply.
            /// </summary>
            public T Call()
            {
                // The number 184 is repeated in CallAsync below, and both must stay in step.
                return Convert(Channel.Call<Channel.PayVaultUsePaymentInfoArguments, Channel.PayVaultUsePaymentInfoSuccess, PlayerIOError>(184, new Channel.PayVaultUsePaymentInfoArguments()
                {
                    Provider = Provider,
                    ProviderArguments = Converter.Convert(ProviderArguments)
                }));
            }

            /// <summary>
            /// Throws when already used. Otherwise it records onSuccess and sends, routing the
            /// reply through success and errors directly to onError.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<Channel.PayVaultUsePaymentInfoArguments, Channel.PayVaultUsePaymentInfoSuccess, PlayerIOError>(184, new Channel.PayVaultUsePaymentInfoArguments()
                    {
                        Provider = Provider,
                        ProviderArguments = Converter.Convert(ProviderArguments)
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }

            /// <summary>
            /// Converts before checking onSuccess, so Convert runs even with no callback
            /// registered.
            /// </summary>
            private void success(Channel.PayVaultUsePaymentInfoSuccess output)
            {
                T converted_output = Convert(output);
                if (onSuccess != null) onSuccess(converted_output);
            }
        }

        /// <summary>
        /// Request message with a string Key as field 1 and an unsigned Count as varint field 2.
        /// </summary>
        public class PartnerPayTriggerArguments : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string key;
            private uint count;
            #endregion

            #region Public properties
            public string Key { get { return key; } set { key = value; } }
            public uint Count { get { return count; } set { count = value; } }
            #endregion

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Key != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Key);
                }
                // A Count of 0 is not written. A reader then leaves Count at its default 0, so 0
                // still round-trips: Count 5 writes a tag-2 varint header and the value 5, while
                // Count 0 writes no bytes for field 2.
                if (Count != 0)
                {
                    writer.WriteTag(2, WireFormat.Varint);
                    writer.WriteUInt32(Count);
                }
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                                Key = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Key");
                            break;
                        case 2:
                            // Count is accepted only as a varint. The same field number arriving
                            // with any other wire type throws InvalidArgument rather than being
                            // skipped.
                            if (type == WireFormat.Varint)
                                Count = reader.ReadUInt32();
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Count");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            /// <summary>
            /// Same conditions as Serialize: Key only when non-null, and Count only when non-zero,
            /// so both methods agree on which fields are present.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (Key != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Key);
                if (Count != 0)
                    num += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetUInt32Size(Count);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Empty response message with no fields: it writes nothing, skips everything it reads, and
        /// always sizes to 0.
        /// </summary>
        public class PartnerPayTriggerSuccess : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
            }

            /// <summary>
            /// Every incoming field is skipped, so any content the sender adds is read past and
            /// discarded.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int tag_size;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    reader.Skip(tag_size, type);
            }

            /// <summary>
            /// Keeps the same caching shape as the other messages even though the total is always
            /// 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Non-generic caller for the partner-pay trigger. The reply carries no data, so there is
        /// no Convert, and the success callback takes no arguments.
        /// </summary>
        public class PartnerPayTriggerCaller
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public Channel Channel;

            private bool inUse;
            private Callback onSuccess;
            public string Key;
            public uint Count;

            /// <summary>
            /// Sends Key and Count and ignores the returned success message, since it has no
            /// fields.
            /// </summary>
            public void Call()
            {
                // The number 200 is also used in CallAsync below.
                Channel.Call<Channel.PartnerPayTriggerArguments, Channel.PartnerPayTriggerSuccess, PlayerIOError>(200, new Channel.PartnerPayTriggerArguments()
                {
                    Key = Key,
                    Count = Count
                });
            }

            /// <summary>
            /// Same single-use guard as the generic callers. onSuccess is stored for success, and
            /// onError goes directly to Channel.Call.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<Channel.PartnerPayTriggerArguments, Channel.PartnerPayTriggerSuccess, PlayerIOError>(200, new Channel.PartnerPayTriggerArguments()
                    {
                        Key = Key,
                        Count = Count
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }

            /// <summary>
            /// The reply is ignored. Only the fact that it arrived is passed on, by invoking
            /// onSuccess when one was given.
            /// </summary>
            private void success(Channel.PartnerPayTriggerSuccess output)
            {
                if (onSuccess != null) onSuccess();
            }
        }

        /// <summary>
        /// Request message carrying a single PartnerId string as field 1.
        /// </summary>
        public class PartnerPaySetTagArguments : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string partnerId;
            #endregion

            #region Public properties
            public string PartnerId { get { return partnerId; } set { partnerId = value; } }
            #endregion

            /// <summary>
            /// A null PartnerId writes nothing, producing an empty message.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (PartnerId != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(PartnerId);
                }
            }

            /// <summary>
            /// Field 1 must be length-delimited and sets PartnerId, with the last occurrence
            /// winning. All other fields are skipped.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    if ((field_id = tag_size) == 1)
                    {
                        if (type == WireFormat.LengthDelimited)
                            PartnerId = reader.ReadString();
                        else
                            throw new ProtocolBufferException.InvalidArgument(field_id, "PartnerId");
                    }
                    else
                        reader.Skip(tag_size, type);
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (PartnerId != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(PartnerId);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Empty reply for the set-tag operation: nothing is written, every read field is skipped,
        /// and the size is 0.
        /// </summary>
        public class PartnerPaySetTagSuccess : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
            }

            public void Deserialize(CodedInputStream reader)
            {
                int tag_size;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    reader.Skip(tag_size, type);
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Non-generic caller for setting a partner tag, with PartnerId as its only input and a
        /// no-argument success callback.
        /// </summary>
        public class PartnerPaySetTagCaller
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public Channel Channel;

            private bool inUse;
            private Callback onSuccess;
            public string PartnerId;

            /// <summary>
            /// The reply has no fields, so nothing is returned. The number 203 is shared with
            /// CallAsync.
            /// </summary>
            public void Call()
            {
                Channel.Call<Channel.PartnerPaySetTagArguments, Channel.PartnerPaySetTagSuccess, PlayerIOError>(203, new Channel.PartnerPaySetTagArguments()
                {
                    PartnerId = PartnerId
                });
            }

            /// <summary>
            /// Single-use per instance like the other callers. onSuccess is stored for success, and
            /// onError goes straight to Channel.Call.
            /// </summary>
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<Channel.PartnerPaySetTagArguments, Channel.PartnerPaySetTagSuccess, PlayerIOError>(203, new Channel.PartnerPaySetTagArguments()
                    {
                        PartnerId = PartnerId
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }

            private void success(Channel.PartnerPaySetTagSuccess output)
            {
                if (onSuccess != null) onSuccess();
            }
        }

        /// <summary>
        /// Request message for a notifications refresh, carrying the last known version string as
        /// field 1.
        /// </summary>
        public class NotificationsRefreshArguments : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string lastVersion;
            #endregion

            #region Public properties
            public string LastVersion { get { return lastVersion; } set { lastVersion = value; } }
            #endregion

            /// <summary>
            /// Omitted when LastVersion is null, so a first refresh with no known version sends an
            /// empty message.
            /// </summary>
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
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    if ((field_id = tag_size) == 1)
                    {
                        if (type == WireFormat.LengthDelimited)
                            LastVersion = reader.ReadString();
                        else
                            throw new ProtocolBufferException.InvalidArgument(field_id, "LastVersion");
                    }
                    else
                        reader.Skip(tag_size, type);
            }

            /// <summary>
            /// Counts field 1 only when LastVersion is non-null, matching Serialize.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (LastVersion != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(LastVersion);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Reply to a refresh: a Version string as field 1 and a repeated list of Reachable
        /// endpoints as field 2.
        /// </summary>
        public class NotificationsRefreshSuccess : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string version;
            private List<Channel.Reachable> endpoints;
            #endregion

            #region Public properties
            public string Version { get { return version; } set { version = value; } }
            public List<Channel.Reachable> Endpoints { get { return endpoints; } set { endpoints = value; } }
            #endregion

            /// <summary>
            /// Version is written before the endpoints, and null endpoints in the list are left
            /// out.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Version != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Version);
                }
                if (Endpoints != null && Endpoints.Count > 0) foreach (Channel.Reachable member in Endpoints) if (member != null)
                        {
                            writer.WriteTag(2, WireFormat.LengthDelimited);
                            writer.WriteMessage(member, sizeCacheId);
                        }
            }

            /// <summary>
            /// Field 1 overwrites Version, and field 2 appends a newly parsed Reachable to
            /// Endpoints, creating the list on first use.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                                Version = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Version");
                            break;
                        case 2:
                            if (type == WireFormat.LengthDelimited)
                            {
                                if (Endpoints == null)
                                    Endpoints = new List<Channel.Reachable>();
                                Endpoints.Add(reader.ReadMessage<Channel.Reachable>(new Channel.Reachable()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Endpoints");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            /// <summary>
            /// Each non-null endpoint adds a tag-2 header plus its nested size. That nested size is
            /// computed with the same id, so each Reachable caches its own total.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (Version != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Version);
                if (Endpoints != null && Endpoints.Count > 0) foreach (Channel.Reachable member in Endpoints) if (member != null)
                        {
                            num += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(member, sizeCacheId);
                        }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Endpoint description message with a Type string, an Identifier string, repeated
        /// Configuration pairs and an Enabled flag, as fields 1 to 4.
        /// </summary>
        public class Reachable : IMessageLite
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string type;
            private string identifier;
            private List<Channel.KeyValuePair> configuration;
            private bool enabled;
            #endregion

            #region Public properties
            public string Type { get { return type; } set { type = value; } }
            public string Identifier { get { return identifier; } set { identifier = value; } }
            public List<Channel.KeyValuePair> Configuration { get { return configuration; } set { configuration = value; } }
            public bool Enabled { get { return enabled; } set { enabled = value; } }
            #endregion

            /// <summary>
            /// Fields are written in number order 1 to 4, each only when present, using the same
            /// checks as CalculateSize.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (Type != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Type);
                }
                if (Identifier != null)
                {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(Identifier);
                }
                if (Configuration != null && Configuration.Count > 0) foreach (Channel.KeyValuePair member in Configuration) if (member != null)
                        {
                            writer.WriteTag(3, WireFormat.LengthDelimited);
                            writer.WriteMessage(member, sizeCacheId);
                        }
                // Only true is written. With Enabled false, field 4 is absent and a reader keeps
                // the default false, so both values round-trip.
                if (Enabled == true)
                {
                    writer.WriteTag(4, WireFormat.Varint);
                    writer.WriteBool(Enabled);
                }
            }

            /// <summary>
            /// Inside this method, type names the local WireFormat variable, which hides the
            /// private string field of the same name. The Type property is what stores field 1.
            /// </summary>
            public void Deserialize(CodedInputStream reader)
            {
                int tag_size, field_id;
                WireFormat type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == WireFormat.LengthDelimited)
                                Type = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Type");
                            break;
                        case 2:
                            if (type == WireFormat.LengthDelimited)
                                Identifier = reader.ReadString();
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Identifier");
                            break;
                        case 3:
                            if (type == WireFormat.LengthDelimited)
                            {
                                if (Configuration == null)
                                    Configuration = new List<Channel.KeyValuePair>();
                                Configuration.Add(reader.ReadMessage<Channel.KeyValuePair>(new Channel.KeyValuePair()));
                            }
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Configuration");
                            break;
                        case 4:
                            // The flag must arrive as a varint, and any other wire type for field
                            // 4 throws InvalidArgument.
                            if (type == WireFormat.Varint)
                                Enabled = reader.ReadBool();
                            else
                                throw new ProtocolBufferException.InvalidArgument(field_id, "Enabled");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            /// <summary>
            /// Enabled adds a tag plus its bool size only when true, matching the writer's omission
            /// of false.
            /// </summary>
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (Type != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Type);
                if (Identifier != null)
                    num += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(Identifier);
                if (Configuration != null && Configuration.Count > 0) foreach (Channel.KeyValuePair member in Configuration) if (member != null)
                        {
                            num += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetMessageSize(member, sizeCacheId);
                        }
                if (Enabled == true)
                    num += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetBoolSize(Enabled);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Typed caller for the notifications refresh. It sends LastVersion and converts the reply
        /// through the subclass's Convert.
        /// </summary>
        public abstract class NotificationsRefreshCaller<T>
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public Channel Channel;

            /// <summary>
            /// Only ever set to true here, so each instance allows one CallAsync.
            /// </summary>
            private bool inUse;
            private Callback<T> onSuccess;
            public string LastVersion;
            public abstract T Convert(Channel.NotificationsRefreshSuccess output);

            /// <summary>
            /// Sends the current LastVersion and returns Convert of the reply. The number 213 is
            /// shared with CallAsync.
            /// </summary>
            public T Call()
            {
                return Convert(Channel.Call<Channel.NotificationsRefreshArguments, Channel.NotificationsRefreshSuccess, PlayerIOError>(213, new Channel.NotificationsRefreshArguments()
                {
                    LastVersion = LastVersion
                }));
            }

            /// <summary>
            /// Throws on reuse. Otherwise it stores onSuccess and sends, with success converting
            /// the reply and onError passed straight through.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<Channel.NotificationsRefreshArguments, Channel.NotificationsRefreshSuccess, PlayerIOError>(213, new Channel.NotificationsRefreshArguments()
                    {
                        LastVersion = LastVersion
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }

            /// <summary>
            /// Convert runs before the null check on onSuccess, so it runs even when no callback is
            /// registered.
            /// </summary>
            private void success(Channel.NotificationsRefreshSuccess output)
            {
                T converted_output = Convert(output);
                if (onSuccess != null) onSuccess(converted_output);
            }
        }

        public partial class NotificationsRegisterEndpointsArguments : IMessageLite
        {
            /// <summary>
            /// Per-id size cache fields, in the same shape as the other messages.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string version;
            private List<Channel.Reachable> endpoints;
            #endregion

            #region Public properties
            /// <summary>
            /// The public name is LastVersion but it reads and writes the private field version,
            /// and Serialize emits it as field 1.
            /// </summary>
            public string LastVersion { get { return version; } set { version = value; } }
            public List<Channel.Reachable> Endpoints { get { return endpoints; } set { endpoints = value; } }
            #endregion

            /// <summary>
            /// Writes LastVersion as field 1 when non-null, then each non-null endpoint as a nested
            /// field-2 message, passing the shared sizeCacheId to WriteMessage.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                if (LastVersion != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
                if (Endpoints != null && Endpoints.Count > 0) foreach (Channel.Reachable member in Endpoints) if (member != null)
                        {
                            writer.WriteTag(2, WireFormat.LengthDelimited);
                            writer.WriteMessage(member, sizeCacheId);
                        }
            }
        }
    }
}
