using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    public abstract partial class identifier76
    {
        public partial class identifier339 : identifier954
        {
            /// <summary>
            /// Reads fields until the stream ends. The header's first value is the field number,
            /// despite its name. Unknown field numbers are skipped, and a known field with the
            /// wrong wire type throws.
            /// </summary>
            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            // Only a length-delimited Provider is accepted. When it repeats, the
                            // last value read wins.
                            if (type == identifier958.LengthDelimited)
                                identifier340 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(field_id, "Provider");
                            break;
                        case 2:
                            if (type == identifier958.LengthDelimited)
                            {
                                // The list is created only when the first element arrives, so a
                                // message with no arguments keeps this null rather than empty.
                                if (identifier341 == null)
                                    identifier341 = new List<identifier76.identifier87>();
                                // Each occurrence of field 2 appends one element, in stream order.
                                // Existing elements are never cleared, so calling this on a
                                // populated instance accumulates entries.
                                identifier341.Add(reader.ReadMessage<identifier76.identifier87>(new identifier76.identifier87()));
                            }
                            else
                                throw new identifier973.identifier974(field_id, "PurchaseArguments");
                            break;
                        case 3:
                            if (type == identifier958.LengthDelimited)
                            {
                                if (identifier342 == null)
                                    identifier342 = new List<identifier76.identifier328>();
                                identifier342.Add(reader.ReadMessage<identifier76.identifier328>(new identifier76.identifier328()));
                            }
                            else
                                throw new identifier973.identifier974(field_id, "Items");
                            break;
                        default:
                            // Skipping unknown fields lets newer server messages carry extra
                            // fields without breaking this reader.
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            public int CalculateSize(object sizeCacheId)
            {
                // The cache is keyed by reference identity of the id object. If a field changes
                // after sizing with the same id, the stale size is returned, so mutate before
                // sizing or use a fresh id.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                // A null string adds nothing, and an empty string still costs a tag plus a length.
                // With a one-byte tag and a one-byte length prefix, "abc" costs 1 + 1 + 3 = 5
                // bytes.
                if (identifier340 != null)
                    num += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier340);
                // Null elements are skipped here, which must match the writer skipping them.
                // Otherwise the computed length and the bytes written disagree.
                if (identifier341 != null && identifier341.Count > 0) foreach (identifier76.identifier87 item_element___identifier339 in identifier341) if (item_element___identifier339 != null)
                        {
                            // The same id is passed to nested sizing so each child's cached size
                            // stays consistent with what Serialize writes using that id.
                            num += identifier979.GetTagSize(2) + identifier979.GetMessageSize(item_element___identifier339, sizeCacheId);
                        }
                if (identifier342 != null && identifier342.Count > 0) foreach (identifier76.identifier328 item_element___identifier339 in identifier342) if (item_element___identifier339 != null)
                        {
                            num += identifier979.GetTagSize(3) + identifier979.GetMessageSize(item_element___identifier339, sizeCacheId);
                        }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Response to request 181. It only carries a repeated list of provider arguments in field
        /// 1.
        /// </summary>
        public class identifier343 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private List<identifier76.identifier87> providerArguments;
            #endregion

            #region Public properties
            public List<identifier76.identifier87> identifier344 { get { return providerArguments; } set { providerArguments = value; } }
            #endregion

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                // Elements are written in list order. Null entries are dropped, so the receiver
                // sees fewer items than Count.
                if (identifier344 != null && identifier344.Count > 0) foreach (identifier76.identifier87 member_element___identifier343 in identifier344) if (member_element___identifier343 != null)
                        {
                            writer.WriteTag(1, identifier958.LengthDelimited);
                            writer.WriteMessage(member_element___identifier343, sizeCacheId);
                        }
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    if ((field_id = tag_size) == 1)
                    {
                        if (type == identifier958.LengthDelimited)
                        {
                            if (identifier344 == null)
                                identifier344 = new List<identifier76.identifier87>();
                            identifier344.Add(reader.ReadMessage<identifier76.identifier87>(new identifier76.identifier87()));
                        }
                        else
                            throw new identifier973.identifier974(field_id, "ProviderArguments");
                    }
                    else
                        reader.Skip(tag_size, type);
            }

            public int CalculateSize(object sizeCacheId)
            {
                // The cached size is reused only for the identical id object. See the note on
                // identity keying above.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (identifier344 != null && identifier344.Count > 0) foreach (identifier76.identifier87 member_element___identifier343 in identifier344) if (member_element___identifier343 != null)
                        {
                            num += identifier979.GetTagSize(1) + identifier979.GetMessageSize(member_element___identifier343, sizeCacheId);
                        }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Caller for request 181. A subclass supplies Convert to turn the raw response into T.
        /// </summary>
        public abstract class identifier345<T>
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public identifier76 Channel;

            private bool inUse;
            private Callback<T> onSuccess;
            public string Provider;
            public Dictionary<string, string> PurchaseArguments;
            public List<identifier76.identifier328> Items;
            /// <summary>
            /// Called on every successful response, on both the blocking and the async path.
            /// </summary>
            public abstract T Convert(identifier76.identifier343 output);

            public T Call()
            {
                // Blocking form. The request is rebuilt from the public fields on each call, so
                // changing them between calls changes what is sent.
                return Convert(Channel.Call<identifier76.identifier339, identifier76.identifier343, PlayerIOError>(181, new identifier76.identifier339()
                {
                    identifier340 = Provider,
                    identifier341 = identifier0.Convert(PurchaseArguments),
                    identifier342 = Items
                }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // inUse is set here and never cleared in this class. An instance accepts only one
                // CallAsync, and any later attempt throws even after the first has finished.
                // Create a new caller per asynchronous request.
                if (!inUse)
                {
                    inUse = true;
                    // Stored before the call starts, so a response that completes synchronously
                    // still finds the callback.
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier76.identifier339, identifier76.identifier343, PlayerIOError>(181, new identifier76.identifier339()
                    {
                        identifier340 = Provider,
                        identifier341 = identifier0.Convert(PurchaseArguments),
                        identifier342 = Items
                    }, success, onError);
                    return;
                }
                // Also reached on a second CallAsync after a completed call, because inUse stays
                // true.
                throw new Exception("Caller already in use");
            }

            private void success(identifier76.identifier343 output)
            {
                // Convert runs even when no success callback was given, so its side effects always
                // happen.
                T converted_output = Convert(output);
                if (onSuccess != null) onSuccess(converted_output);
            }
        }

        /// <summary>
        /// Request for call 184: provider name in field 1 and repeated provider arguments in field
        /// 2.
        /// </summary>
        public class identifier346 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string provider;
            private List<identifier76.identifier87> providerArguments;
            #endregion

            #region Public properties
            public string identifier347 { get { return provider; } set { provider = value; } }
            public List<identifier76.identifier87> identifier348 { get { return providerArguments; } set { providerArguments = value; } }
            #endregion

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                // A null provider is omitted from the wire entirely. An empty string is still
                // written.
                if (identifier347 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier347);
                }
                if (identifier348 != null && identifier348.Count > 0) foreach (identifier76.identifier87 member_element___identifier346 in identifier348) if (member_element___identifier346 != null)
                        {
                            writer.WriteTag(2, identifier958.LengthDelimited);
                            writer.WriteMessage(member_element___identifier346, sizeCacheId);
                        }
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == identifier958.LengthDelimited)
                                identifier347 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(field_id, "Provider");
                            break;
                        case 2:
                            if (type == identifier958.LengthDelimited)
                            {
                                if (identifier348 == null)
                                    identifier348 = new List<identifier76.identifier87>();
                                identifier348.Add(reader.ReadMessage<identifier76.identifier87>(new identifier76.identifier87()));
                            }
                            else
                                throw new identifier973.identifier974(field_id, "ProviderArguments");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (identifier347 != null)
                    num += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier347);
                if (identifier348 != null && identifier348.Count > 0) foreach (identifier76.identifier87 member_element___identifier346 in identifier348) if (member_element___identifier346 != null)
                        {
                            num += identifier979.GetTagSize(2) + identifier979.GetMessageSize(member_element___identifier346, sizeCacheId);
                        }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Response to call 184: repeated provider results in field 1 and a single nested message
        /// in field 2.
        /// </summary>
        public class identifier349 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private List<identifier76.identifier87> providerResults;
            private identifier76.identifier298 vaultContents;
            #endregion

            #region Public properties
            public List<identifier76.identifier87> identifier350 { get { return providerResults; } set { providerResults = value; } }
            public identifier76.identifier298 identifier351 { get { return vaultContents; } set { vaultContents = value; } }
            #endregion

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier350 != null && identifier350.Count > 0) foreach (identifier76.identifier87 member_element___identifier349 in identifier350) if (member_element___identifier349 != null)
                        {
                            writer.WriteTag(1, identifier958.LengthDelimited);
                            writer.WriteMessage(member_element___identifier349, sizeCacheId);
                        }
                // The nested message is written only when set. On read, its absence leaves the
                // property null.
                if (identifier351 != null)
                {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteMessage(identifier351, sizeCacheId);
                }
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == identifier958.LengthDelimited)
                            {
                                if (identifier350 == null)
                                    identifier350 = new List<identifier76.identifier87>();
                                identifier350.Add(reader.ReadMessage<identifier76.identifier87>(new identifier76.identifier87()));
                            }
                            else
                                throw new identifier973.identifier974(field_id, "ProviderResults");
                            break;
                        case 2:
                            if (type == identifier958.LengthDelimited)
                            {
                                // A repeated field 2 replaces the earlier value instead of
                                // merging, so the last occurrence wins.
                                identifier351 = reader.ReadMessage<identifier76.identifier298>(new identifier76.identifier298());
                            }
                            else
                                throw new identifier973.identifier974(field_id, "VaultContents");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (identifier350 != null && identifier350.Count > 0) foreach (identifier76.identifier87 member_element___identifier349 in identifier350) if (member_element___identifier349 != null)
                        {
                            num += identifier979.GetTagSize(1) + identifier979.GetMessageSize(member_element___identifier349, sizeCacheId);
                        }
                if (identifier351 != null)
                    num += identifier979.GetTagSize(2) + identifier979.GetMessageSize(identifier351, sizeCacheId);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Caller for request 184. It follows the same single-use async rule as the purchase
        /// caller.
        /// </summary>
        public abstract class identifier352<T>
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public identifier76 Channel;

            private bool inUse;
            private Callback<T> onSuccess;
            public string Provider;
            public Dictionary<string, string> ProviderArguments;
            public abstract T Convert(identifier76.identifier349 output);

            public T Call()
            {
                return Convert(Channel.Call<identifier76.identifier346, identifier76.identifier349, PlayerIOError>(184, new identifier76.identifier346()
                {
                    identifier347 = Provider,
                    identifier348 = identifier0.Convert(ProviderArguments)
                }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // One asynchronous call per instance, because inUse is never reset.
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier76.identifier346, identifier76.identifier349, PlayerIOError>(184, new identifier76.identifier346()
                    {
                        identifier347 = Provider,
                        identifier348 = identifier0.Convert(ProviderArguments)
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }

            private void success(identifier76.identifier349 output)
            {
                T converted_output = Convert(output);
                if (onSuccess != null) onSuccess(converted_output);
            }
        }

        /// <summary>
        /// Request for call 200: a string key in field 1 and an unsigned count in field 2.
        /// </summary>
        public class identifier353 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string key;
            private uint count;
            #endregion

            #region Public properties
            public string identifier354 { get { return key; } set { key = value; } }
            public uint identifier355 { get { return count; } set { count = value; } }
            #endregion

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier354 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier354);
                }
                // Zero is not written, so the receiver cannot tell 0 from an absent count. Both
                // read back as 0.
                if (identifier355 != 0)
                {
                    writer.WriteTag(2, identifier958.Varint);
                    // Written as a varint: values below 128 take one byte, and 300 takes two.
                    writer.WriteUInt32(identifier355);
                }
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == identifier958.LengthDelimited)
                                identifier354 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(field_id, "Key");
                            break;
                        case 2:
                            // The count must arrive as a varint, and any other wire type throws.
                            if (type == identifier958.Varint)
                                identifier355 = reader.ReadUInt32();
                            else
                                throw new identifier973.identifier974(field_id, "Count");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (identifier354 != null)
                    num += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier354);
                if (identifier355 != 0)
                    num += identifier979.GetTagSize(2) + identifier979.GetUInt32Size(identifier355);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Empty response for call 200. Every incoming field is skipped and nothing is written.
        /// </summary>
        public class identifier356 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    reader.Skip(tag_size, type);
            }

            public int CalculateSize(object sizeCacheId)
            {
                // Size is always 0. The cache is kept only so every message type has the same
                // shape.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Caller for request 200. The response carries no data, so success takes no arguments.
        /// </summary>
        public class identifier357
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public identifier76 Channel;

            private bool inUse;
            private Callback onSuccess;
            public string Key;
            public uint Count;

            /// <summary>
            /// Blocking form. The empty response is discarded.
            /// </summary>
            public void Call()
            {
                Channel.Call<identifier76.identifier353, identifier76.identifier356, PlayerIOError>(200, new identifier76.identifier353()
                {
                    identifier354 = Key,
                    identifier355 = Count
                });
            }

            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                // Single use for async, as with the other callers.
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier76.identifier353, identifier76.identifier356, PlayerIOError>(200, new identifier76.identifier353()
                    {
                        identifier354 = Key,
                        identifier355 = Count
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }

            private void success(identifier76.identifier356 output)
            {
                // No response data is passed on. Success just means the server accepted the
                // request.
                if (onSuccess != null) onSuccess();
            }
        }

        /// <summary>
        /// Request for call 203, with only a partner id string in field 1.
        /// </summary>
        public class identifier358 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string partnerId;
            #endregion

            #region Public properties
            public string identifier359 { get { return partnerId; } set { partnerId = value; } }
            #endregion

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                // Null omits the field, while an empty id is still sent as a zero-length string.
                if (identifier359 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier359);
                }
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    if ((field_id = tag_size) == 1)
                    {
                        if (type == identifier958.LengthDelimited)
                            identifier359 = reader.ReadString();
                        else
                            throw new identifier973.identifier974(field_id, "PartnerId");
                    }
                    else
                        reader.Skip(tag_size, type);
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (identifier359 != null)
                    num += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier359);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Empty response for call 203. All fields are skipped on read.
        /// </summary>
        public class identifier360 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size;
                identifier958 type;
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
        /// Caller for request 203. It has no response payload and follows the single-use async
        /// rule.
        /// </summary>
        public class identifier361
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public identifier76 Channel;

            private bool inUse;
            private Callback onSuccess;
            public string PartnerId;

            public void Call()
            {
                Channel.Call<identifier76.identifier358, identifier76.identifier360, PlayerIOError>(203, new identifier76.identifier358()
                {
                    identifier359 = PartnerId
                });
            }

            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError)
            {
                // inUse is never cleared, so a second CallAsync on this instance throws.
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier76.identifier358, identifier76.identifier360, PlayerIOError>(203, new identifier76.identifier358()
                    {
                        identifier359 = PartnerId
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }

            private void success(identifier76.identifier360 output)
            {
                if (onSuccess != null) onSuccess();
            }
        }

        /// <summary>
        /// Request for call 213, with the client's last known version string in field 1.
        /// </summary>
        public class identifier362 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string lastVersion;
            #endregion

            #region Public properties
            public string identifier363 { get { return lastVersion; } set { lastVersion = value; } }
            #endregion

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                // Leaving LastVersion null sends no version field at all.
                if (identifier363 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier363);
                }
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    if ((field_id = tag_size) == 1)
                    {
                        if (type == identifier958.LengthDelimited)
                            identifier363 = reader.ReadString();
                        else
                            throw new identifier973.identifier974(field_id, "LastVersion");
                    }
                    else
                        reader.Skip(tag_size, type);
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (identifier363 != null)
                    num += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier363);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Response to call 213: a version string in field 1 and repeated endpoint entries in field
        /// 2.
        /// </summary>
        public class identifier364 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string version;
            private List<identifier76.identifier367> endpoints;
            #endregion

            #region Public properties
            public string identifier365 { get { return version; } set { version = value; } }
            public List<identifier76.identifier367> identifier366 { get { return endpoints; } set { endpoints = value; } }
            #endregion

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier365 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier365);
                }
                // Endpoints are written in list order, skipping null entries.
                if (identifier366 != null && identifier366.Count > 0) foreach (identifier76.identifier367 member_element___identifier364 in identifier366) if (member_element___identifier364 != null)
                        {
                            writer.WriteTag(2, identifier958.LengthDelimited);
                            writer.WriteMessage(member_element___identifier364, sizeCacheId);
                        }
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == identifier958.LengthDelimited)
                                identifier365 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(field_id, "Version");
                            break;
                        case 2:
                            if (type == identifier958.LengthDelimited)
                            {
                                // With no endpoints in the stream, the list stays null rather than
                                // empty. Callers must handle null.
                                if (identifier366 == null)
                                    identifier366 = new List<identifier76.identifier367>();
                                identifier366.Add(reader.ReadMessage<identifier76.identifier367>(new identifier76.identifier367()));
                            }
                            else
                                throw new identifier973.identifier974(field_id, "Endpoints");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (identifier365 != null)
                    num += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier365);
                if (identifier366 != null && identifier366.Count > 0) foreach (identifier76.identifier367 member_element___identifier364 in identifier366) if (member_element___identifier364 != null)
                        {
                            num += identifier979.GetTagSize(2) + identifier979.GetMessageSize(member_element___identifier364, sizeCacheId);
                        }
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// One endpoint entry with two strings, repeated configuration arguments and an enabled
        /// flag in fields 1 to 4.
        /// </summary>
        public class identifier367 : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string type;
            private string identifier;
            private List<identifier76.identifier87> configuration;
            private bool enabled;
            #endregion

            #region Public properties
            public string identifier368 { get { return type; } set { type = value; } }
            public string identifier369 { get { return identifier; } set { identifier = value; } }
            public List<identifier76.identifier87> identifier370 { get { return configuration; } set { configuration = value; } }
            public bool identifier371 { get { return enabled; } set { enabled = value; } }
            #endregion

            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (identifier368 != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier368);
                }
                if (identifier369 != null)
                {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier369);
                }
                if (identifier370 != null && identifier370.Count > 0) foreach (identifier76.identifier87 member_element___identifier367 in identifier370) if (member_element___identifier367 != null)
                        {
                            writer.WriteTag(3, identifier958.LengthDelimited);
                            writer.WriteMessage(member_element___identifier367, sizeCacheId);
                        }
                // Only true is written. False is the wire default, so a disabled entry carries no
                // field 4.
                if (identifier371 == true)
                {
                    writer.WriteTag(4, identifier958.Varint);
                    writer.WriteBool(identifier371);
                }
            }

            public void Deserialize(identifier978 reader)
            {
                int tag_size, field_id;
                identifier958 type;
                while (reader.ReadHeader(out tag_size, out type))
                    switch (field_id = tag_size)
                    {
                        case 1:
                            if (type == identifier958.LengthDelimited)
                                identifier368 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(field_id, "Type");
                            break;
                        case 2:
                            if (type == identifier958.LengthDelimited)
                                identifier369 = reader.ReadString();
                            else
                                throw new identifier973.identifier974(field_id, "Identifier");
                            break;
                        case 3:
                            if (type == identifier958.LengthDelimited)
                            {
                                if (identifier370 == null)
                                    identifier370 = new List<identifier76.identifier87>();
                                identifier370.Add(reader.ReadMessage<identifier76.identifier87>(new identifier76.identifier87()));
                            }
                            else
                                throw new identifier973.identifier974(field_id, "Configuration");
                            break;
                        case 4:
                            // The flag must be a varint, and when it is absent the value stays
                            // false.
                            if (type == identifier958.Varint)
                                identifier371 = reader.ReadBool();
                            else
                                throw new identifier973.identifier974(field_id, "Enabled");
                            break;
                        default:
                            reader.Skip(tag_size, type);
                            break;
                    }
            }

            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int num = 0;
                if (identifier368 != null)
                    num += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier368);
                if (identifier369 != null)
                    num += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier369);
                if (identifier370 != null && identifier370.Count > 0) foreach (identifier76.identifier87 member_element___identifier367 in identifier370) if (member_element___identifier367 != null)
                        {
                            num += identifier979.GetTagSize(3) + identifier979.GetMessageSize(member_element___identifier367, sizeCacheId);
                        }
                if (identifier371 == true)
                    num += identifier979.GetTagSize(4) + identifier979.GetBoolSize(identifier371);
                cachedSizeId = sizeCacheId;
                cachedSize = num;
                return num;
            }
        }

        /// <summary>
        /// Caller for request 213. Convert maps the endpoint response to T.
        /// </summary>
        public abstract class identifier372<T>
        {
            /// <summary>
            /// The channel to use for communication between the caller and the
            /// server.
            /// </summary>
            public identifier76 Channel;

            private bool inUse;
            private Callback<T> onSuccess;
            public string LastVersion;
            public abstract T Convert(identifier76.identifier364 output);

            public T Call()
            {
                // Blocking form. LastVersion is read at call time.
                return Convert(Channel.Call<identifier76.identifier362, identifier76.identifier364, PlayerIOError>(213, new identifier76.identifier362()
                {
                    identifier363 = LastVersion
                }));
            }

            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
            {
                // Only one async request per instance, because inUse stays set.
                if (!inUse)
                {
                    inUse = true;
                    this.onSuccess = onSuccess;
                    Channel.Call<identifier76.identifier362, identifier76.identifier364, PlayerIOError>(213, new identifier76.identifier362()
                    {
                        identifier363 = LastVersion
                    }, success, onError);
                    return;
                }
                throw new Exception("Caller already in use");
            }

            private void success(identifier76.identifier364 output)
            {
                // Convert also runs when onSuccess is null.
                T converted_output = Convert(output);
                if (onSuccess != null) onSuccess(converted_output);
            }
        }

        public partial class GetHostsForIdInput : identifier954
        {
            private object cachedSizeId;
            private int cachedSize;

            #region Private fields
            private string version;
            private List<identifier76.identifier367> endpoints;
            #endregion

            #region Public properties
            public string LastVersion { get { return version; } set { version = value; } }
            public List<identifier76.identifier367> Endpoints { get { return endpoints; } set { endpoints = value; } }
            #endregion

            /// <summary>
            /// Same field layout as the call 213 response: version in field 1 and endpoints in
            /// field 2.
            /// </summary>
            public void Serialize(identifier980 writer, object sizeCacheId)
            {
                if (LastVersion != null)
                {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(LastVersion);
                }
                // Null endpoint entries are dropped. Sizing must skip the same entries for the
                // lengths to match.
                if (Endpoints != null && Endpoints.Count > 0) foreach (identifier76.identifier367 member_element___identifier373 in Endpoints) if (member_element___identifier373 != null)
                        {
                            writer.WriteTag(2, identifier958.LengthDelimited);
                            writer.WriteMessage(member_element___identifier373, sizeCacheId);
                        }
            }
        }
    }
}
