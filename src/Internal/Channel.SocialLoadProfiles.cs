/*
 * Encodes and decodes the messages for loading social network profiles: a request listing user ids
 * and a reply listing profiles. Each message reads itself by looping over field headers and writes
 * or sizes itself field by field. In the reply each field-1 entry is a nested SocialNetworkProfile
 * read into a fresh instance, so the list keeps the order received. Each message keeps its last
 * computed size keyed by a sizeCacheId object, and the reply hands that same id to its nested
 * profiles. The list handler only holds the callback that receives the profile list.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
    public abstract partial class Channel {
        /// <summary>
        /// Reading half of the social profile entry (its fields and Serialize are in
        /// Channel.11.cs). Field 1 UserId, 2 DisplayName, 3 AvatarUrl, 4 LastOnline (Unix
        /// milliseconds), 5 CountryCode.
        /// </summary>
        public partial class SocialNetworkProfile {
            /// <summary>
            /// Reads headers until the stream has none left. A known field with the wrong wire type
            /// throws InvalidArgument naming that field, and unknown field numbers are skipped. A
            /// field that arrives twice keeps its last value.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            UserId = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "UserId");
                        }
                        break;
                    case 2:
                        if (wireType == WireFormat.LengthDelimited) {
                            DisplayName = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(2, "DisplayName");
                        }
                        break;
                    case 3:
                        if (wireType == WireFormat.LengthDelimited) {
                            AvatarUrl = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(3, "AvatarUrl");
                        }
                        break;
                    case 4:
                        // LastOnline is the only numeric field, so it alone expects a varint; a
                        // length-delimited value here throws.
                        if (wireType == WireFormat.Varint) {
                            LastOnline = reader.ReadInt64();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(4, "LastOnline");
                        }
                        break;
                    case 5:
                        if (wireType == WireFormat.LengthDelimited) {
                            CountryCode = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(5, "CountryCode");
                        }
                        break;
                    default:
                        // Skipping rather than throwing lets a reply carry fields this reader does
                        // not know without failing.
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// The cached size is returned whenever the same sizeCacheId object is passed again,
            /// and the fields are not checked, so a caller that edits a field after sizing must
            /// pass a new id to get a correct size.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                // The ids are typed object, so == compares references: two distinct id objects
                // never share a cached size.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                // Null strings add nothing, so only fields that are set count; with just UserId
                // set, the size is the tag size of field 1 plus the string size of UserId.
                if (UserId != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(UserId);
                }
                if (DisplayName != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(DisplayName);
                }
                if (AvatarUrl != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetStringSize(AvatarUrl);
                }
                // A zero LastOnline is treated as unset and counts nothing, so a profile last
                // online at exactly 0 adds no bytes for field 4.
                if (LastOnline != 0L) {
                    size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetInt64Size(LastOnline);
                }
                if (CountryCode != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetStringSize(CountryCode);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Request 604 (SocialLoadProfiles). Field 1 holds the repeated user ids.
        /// </summary>
        public class SocialLoadProfilesArguments : IMessageLite {
            public SocialLoadProfilesArguments() {
            }
            private List<string> userIds;
            public List<string> UserIds {
                get {
                    return this.userIds;
                }
                set {
                    userIds = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Writes one field-1 entry per id, in list order. A null id is dropped, so the
            /// receiver sees fewer ids than the list holds; a null or empty list writes nothing.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (UserIds != null && UserIds.Count > 0) {
                    foreach (string i in UserIds) {
                        if (i != null) {
                            writer.WriteTag(1, WireFormat.LengthDelimited);
                            writer.WriteString(i);
                        }
                    }
                }
            }
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            // The list is created only when the first id arrives, so a request
                            // with no ids leaves UserIds null rather than empty.
                            if (UserIds == null) {
                                UserIds = new List<string>();
                            }
                            UserIds.Add(reader.ReadString());
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "UserIds");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Skips null ids exactly as Serialize does, so the computed size matches the bytes
            /// written; for ids ["a", null, "b"] only "a" and "b" are counted.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (UserIds != null && UserIds.Count > 0) {
                    foreach (string i in UserIds) {
                        if (i != null) {
                            size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(i);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Reply 604. Field 1 holds the repeated SocialNetworkProfile profiles, in the order received.
        /// </summary>
        public class SocialLoadProfilesSuccess : IMessageLite {
            public SocialLoadProfilesSuccess() {
            }
            private List<SocialNetworkProfile> profiles;
            public List<SocialNetworkProfile> Profiles {
                get {
                    return this.profiles;
                }
                set {
                    profiles = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Each profile is written as a length-delimited nested message, and the same
            /// sizeCacheId goes to each one, as CalculateSize also passes it to GetMessageSize.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (Profiles != null && Profiles.Count > 0) {
                    foreach (SocialNetworkProfile i in Profiles) {
                        if (i != null) {
                            writer.WriteTag(1, WireFormat.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
            }
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            // As with the request, Profiles stays null when the reply holds no
                            // profiles, so readers of this list must handle null.
                            if (Profiles == null) {
                                Profiles = new List<SocialNetworkProfile>();
                            }
                            // Each entry gets its own new SocialNetworkProfile, so no two list
                            // entries share an instance.
                            Profiles.Add(reader.ReadMessage<SocialNetworkProfile>(new SocialNetworkProfile()));
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "Profiles");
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
                // Null profiles are left out here and in Serialize alike, keeping the size and the
                // written bytes equal; each counted entry adds the field-1 tag size plus the
                // nested message size.
                if (Profiles != null && Profiles.Count > 0) {
                    foreach (SocialNetworkProfile i in Profiles) {
                        if (i != null) {
                            size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(i, sizeCacheId);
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
            /// <summary>
            /// Set once in the constructor and read-only afterwards, so a handler always delivers
            /// to the callback it was built with.
            /// </summary>
            private readonly Callback<List<SocialNetworkProfile>> onSuccess;
            public ListSuccessHandler(Callback<List<SocialNetworkProfile>> onSuccess) {
                this.onSuccess = onSuccess;
            }
        }
    }
}
