using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
    public abstract partial class identifier76 {
        /// <summary>
        /// Reading half of the social profile entry (its fields and Serialize are in
        /// identifier76.11.cs). Field 1 UserId, 2 DisplayName, 3 AvatarUrl, 4 LastOnline (Unix
        /// milliseconds), 5 CountryCode.
        /// </summary>
        public partial class identifier713 {
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier714 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(1, "UserId");
                        }
                        break;
                    case 2:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier715 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(2, "DisplayName");
                        }
                        break;
                    case 3:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier716 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(3, "AvatarUrl");
                        }
                        break;
                    case 4:
                        if (wireType == identifier958.Varint) {
                            identifier717 = reader.ReadInt64();
                        } else {
                            throw new identifier973.identifier974(4, "LastOnline");
                        }
                        break;
                    case 5:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier718 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(5, "CountryCode");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier714 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier714);
                }
                if (identifier715 != null) {
                    size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier715);
                }
                if (identifier716 != null) {
                    size += identifier979.GetTagSize(3) + identifier979.GetStringSize(identifier716);
                }
                if (identifier717 != 0L) {
                    size += identifier979.GetTagSize(4) + identifier979.GetInt64Size(identifier717);
                }
                if (identifier718 != null) {
                    size += identifier979.GetTagSize(5) + identifier979.GetStringSize(identifier718);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Request 604 (SocialLoadProfiles). Field 1 holds the repeated user ids.
        /// </summary>
        public class identifier720 : identifier954 {
            public identifier720() {
            }
            private List<string> userIds;
            public List<string> identifier721 {
                get {
                    return this.userIds;
                }
                set {
                    userIds = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier721 != null && identifier721.Count > 0) {
                    foreach (string i in identifier721) {
                        if (i != null) {
                            writer.WriteTag(1, identifier958.LengthDelimited);
                            writer.WriteString(i);
                        }
                    }
                }
            }
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            if (identifier721 == null) {
                                identifier721 = new List<string>();
                            }
                            identifier721.Add(reader.ReadString());
                        } else {
                            throw new identifier973.identifier974(1, "UserIds");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier721 != null && identifier721.Count > 0) {
                    foreach (string i in identifier721) {
                        if (i != null) {
                            size += identifier979.GetTagSize(1) + identifier979.GetStringSize(i);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Reply 604. Field 1 holds the repeated identifier713 profiles, in the order received.
        /// </summary>
        public class identifier722 : identifier954 {
            public identifier722() {
            }
            private List<identifier713> profiles;
            public List<identifier713> identifier723 {
                get {
                    return this.profiles;
                }
                set {
                    profiles = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier723 != null && identifier723.Count > 0) {
                    foreach (identifier713 i in identifier723) {
                        if (i != null) {
                            writer.WriteTag(1, identifier958.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            if (identifier723 == null) {
                                identifier723 = new List<identifier713>();
                            }
                            identifier723.Add(reader.ReadMessage<identifier713>(new identifier713()));
                        } else {
                            throw new identifier973.identifier974(1, "Profiles");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier723 != null && identifier723.Count > 0) {
                    foreach (identifier713 i in identifier723) {
                        if (i != null) {
                            size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Constructing half of the 604 list handler (its OnReturn is in Channel.2.cs).
        /// </summary>
        private sealed partial class ListSuccessHandler {
            private readonly Callback<List<identifier713>> onSuccess;
            public ListSuccessHandler(Callback<List<identifier713>> onSuccess) {
                this.onSuccess = onSuccess;
            }
        }
    }
}
