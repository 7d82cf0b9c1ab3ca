/*
 * Defines protocol-buffer messages and typed callers for several channel requests: server
 * heartbeat (510), game assembly URLs (513), developer server login (524), a web service online
 * test (533) and server info (540), plus the messages of a social refresh. Each message writes its
 * set fields as a tag plus a value in Serialize, reads them back in Deserialize by field number
 * and wire type, and reports its encoded length from CalculateSize, which remembers the last total
 * per sizeCacheId object. Each abstract caller copies its public fields into a fresh arguments
 * message, sends it through Channel.Call with its request number, and turns the typed success
 * message into T through the subclass's Convert. On read, unknown field numbers are skipped, but a
 * known field that arrives with the wrong wire type stops the read with
 * ProtocolBufferException.InvalidArgument.
 */
using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class Channel {
        public partial class ServerHeartbeatSuccess : IMessageLite {
            public ServerHeartbeatSuccess() {
            }
            /// <summary>
            /// Reads headers until ReadHeader reports no more input. Field 1 is a single string,
            /// and a later occurrence replaces an earlier one. Field 2 is repeated, and each
            /// occurrence appends one endpoint, so three field-2 entries yield a three-element list
            /// in wire order.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        // The wire type is checked before reading, because reading a string from a
                        // varint or fixed-width field would misread every byte that follows.
                        if (wireType == WireFormat.LengthDelimited) {
                            State = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "State");
                        }
                        break;
                    case 2:
                        if (wireType == WireFormat.LengthDelimited) {
                            // The list is created only on the first field-2 entry. A response with
                            // no endpoints leaves APIEndpoints null rather than empty, and a list
                            // that was set before reading is appended to, not replaced.
                            if (APIEndpoints == null) {
                                APIEndpoints = new List<string>();
                            }
                            APIEndpoints.Add(reader.ReadString());
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(2, "APIEndpoints");
                        }
                        break;
                    // Unknown field numbers are skipped rather than rejected, so extra fields from
                    // the sender do not stop the read.
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Returns the cached total when it is called again with the same sizeCacheId object,
            /// compared by reference. Edits to State or APIEndpoints made between two calls that
            /// share an id are therefore not reflected, so pass a new id after changing fields.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                // A null State adds nothing. Example under protobuf encoding: State "ok" costs one
                // tag byte, one length byte and two content bytes, 4 in all.
                if (State != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(State);
                }
                if (APIEndpoints != null && APIEndpoints.Count > 0) {
                    foreach (string i in APIEndpoints) {
                        // Null list entries are left out of the size, and each non-null entry pays
                        // for its own tag, because repeated strings are not packed.
                        if (i != null) {
                            size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(i);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for request 510. Each call copies the public fields into a new ServerHeartbeatArguments and
        /// passes the ServerHeartbeatSuccess response through Convert. The two lists go in as references,
        /// not copies.
        /// </summary>
        public abstract class ServerHeartbeatCaller<T> {
            /// <summary>
            /// Subclasses map the decoded response to the caller's result type. Both the blocking
            /// path and the asynchronous path go through this method.
            /// </summary>
            public abstract T Convert(ServerHeartbeatSuccess output);
            public Channel Channel;
            public string ServerId;
            public int AppDomains;
            public int ServerTypes;
            public int MachineCPU;
            public int ProcessCPU;
            public int MemoryUsage;
            public int AvaliableMemory;
            public int FreeMemory;
            public List<RoomsData> RunningRooms;
            public List<GameUsage> UsedResources;
            public uint APIRequests;
            public uint APIRequestsError;
            public uint APIRequestsFailed;
            public uint APIRequestsExecuting;
            public uint APIRequestsQueued;
            public uint APIRequestsTime;
            public long ServerUnixTimeUtc;
            /// <summary>
            /// Set by the first CallAsync and cleared nowhere in this class, so each instance
            /// accepts one asynchronous call. Call never looks at it.
            /// </summary>
            private bool inUse = false;
            private Callback<T> onSuccess;
            /// <summary>
            /// Blocking form. The arguments are built from the fields as they stand at this moment,
            /// and whatever Channel.Call returns is passed to Convert.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<ServerHeartbeatArguments, ServerHeartbeatSuccess, PlayerIOError>(510, new ServerHeartbeatArguments{ ServerId = ServerId, AppDomains = AppDomains, ServerTypes = ServerTypes, MachineCPU = MachineCPU, ProcessCPU = ProcessCPU, MemoryUsage = MemoryUsage, AvaliableMemory = AvaliableMemory, FreeMemory = FreeMemory, RunningRooms = RunningRooms, UsedResources = UsedResources, APIRequests = APIRequests, APIRequestsError = APIRequestsError, APIRequestsFailed = APIRequestsFailed, APIRequestsExecuting = APIRequestsExecuting, APIRequestsQueued = APIRequestsQueued, APIRequestsTime = APIRequestsTime, ServerUnixTimeUtc = ServerUnixTimeUtc }));
            }
            /// <summary>
            /// Throws before anything is sent if this instance has already started an asynchronous
            /// call. onError is handed to Channel.Call unchanged, while the success path goes
            /// through the private success method so that Convert can run first.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                // Stored before the request is sent, so the value is already in place whenever
                // success runs.
                this.onSuccess = onSuccess;
                Channel.Call<ServerHeartbeatArguments, ServerHeartbeatSuccess, PlayerIOError>(510, new ServerHeartbeatArguments{ ServerId = ServerId, AppDomains = AppDomains, ServerTypes = ServerTypes, MachineCPU = MachineCPU, ProcessCPU = ProcessCPU, MemoryUsage = MemoryUsage, AvaliableMemory = AvaliableMemory, FreeMemory = FreeMemory, RunningRooms = RunningRooms, UsedResources = UsedResources, APIRequests = APIRequests, APIRequestsError = APIRequestsError, APIRequestsFailed = APIRequestsFailed, APIRequestsExecuting = APIRequestsExecuting, APIRequestsQueued = APIRequestsQueued, APIRequestsTime = APIRequestsTime, ServerUnixTimeUtc = ServerUnixTimeUtc }, success, onError);
            }
            /// <summary>
            /// Convert runs even when onSuccess is null, so any work inside Convert still happens.
            /// Only the delivery of the result is skipped.
            /// </summary>
            private void success(ServerHeartbeatSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Request body for 513: three optional strings on fields 1 to 3, each written only when it
        /// is non-null.
        /// </summary>
        public class GetGameAssemblyUrlArguments : IMessageLite {
            public GetGameAssemblyUrlArguments() {
            }
            private string clusterAccessKey;
            public string ClusterAccessKey {
                get {
                    return this.clusterAccessKey;
                }
                set {
                    clusterAccessKey = value;
                }
            }
            private string gameCodeId;
            public string GameCodeId {
                get {
                    return this.gameCodeId;
                }
                set {
                    gameCodeId = value;
                }
            }
            private string machineId;
            public string MachineId {
                get {
                    return this.machineId;
                }
                set {
                    machineId = value;
                }
            }
            /// <summary>
            /// Cache for CalculateSize. cachedSize is valid only while cachedSizeId is the same
            /// object the caller passes in.
            /// </summary>
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Writes the fields in ascending field number. A null string is left out entirely,
            /// while an empty string is still written as a tag followed by a zero length.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (ClusterAccessKey != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(ClusterAccessKey);
                }
                if (GameCodeId != null) {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(GameCodeId);
                }
                if (MachineId != null) {
                    writer.WriteTag(3, WireFormat.LengthDelimited);
                    writer.WriteString(MachineId);
                }
            }
            /// <summary>
            /// Accepts the fields in any order. Each string field keeps the last value read for its
            /// number.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            ClusterAccessKey = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "ClusterAccessKey");
                        }
                        break;
                    case 2:
                        if (wireType == WireFormat.LengthDelimited) {
                            GameCodeId = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(2, "GameCodeId");
                        }
                        break;
                    case 3:
                        if (wireType == WireFormat.LengthDelimited) {
                            MachineId = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(3, "MachineId");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Must count exactly the bytes Serialize writes, so its null checks mirror Serialize
            /// field for field. If one side changes, the other has to change with it.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (ClusterAccessKey != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(ClusterAccessKey);
                }
                if (GameCodeId != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(GameCodeId);
                }
                if (MachineId != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetStringSize(MachineId);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response of 513: one repeated string on field 1.
        /// </summary>
        public class GetGameAssemblyUrlSuccess : IMessageLite {
            public GetGameAssemblyUrlSuccess() {
            }
            private List<string> fileUrls;
            public List<string> FileUrls {
                get {
                    return this.fileUrls;
                }
                set {
                    fileUrls = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Writes one tag-and-string pair per non-null entry. An empty or null list writes
            /// nothing, which a reader decodes as FileUrls left null.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (FileUrls != null && FileUrls.Count > 0) {
                    foreach (string i in FileUrls) {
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
                            // Created lazily on the first entry, so a Convert implementation
                            // should expect null when the server sent no URLs.
                            if (FileUrls == null) {
                                FileUrls = new List<string>();
                            }
                            FileUrls.Add(reader.ReadString());
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "FileUrls");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Example under protobuf encoding: two ASCII URLs of 10 and 20 characters cost
            /// (1+1+10) + (1+1+20) = 34 bytes. Field 1 needs a one-byte tag, and lengths under 128
            /// need one length byte.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (FileUrls != null && FileUrls.Count > 0) {
                    foreach (string i in FileUrls) {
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
        /// Caller for request 513. It builds a new GetGameAssemblyUrlArguments from the three public strings on
        /// every call.
        /// </summary>
        public abstract class GetGameAssemblyUrlCaller<T> {
            /// <summary>
            /// Receives the decoded FileUrls message for request 513.
            /// </summary>
            public abstract T Convert(GetGameAssemblyUrlSuccess output);
            public Channel Channel;
            public string ClusterAccessKey;
            public string GameCodeId;
            public string MachineId;
            /// <summary>
            /// Blocks a second CallAsync on this instance.
            /// </summary>
            private bool inUse = false;
            private Callback<T> onSuccess;
            public T Call() {
                return Convert(Channel.Call<GetGameAssemblyUrlArguments, GetGameAssemblyUrlSuccess, PlayerIOError>(513, new GetGameAssemblyUrlArguments{ ClusterAccessKey = ClusterAccessKey, GameCodeId = GameCodeId, MachineId = MachineId }));
            }
            /// <summary>
            /// A second CallAsync on the same instance throws, so create a new caller for each
            /// asynchronous request. Call stays usable any number of times.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<GetGameAssemblyUrlArguments, GetGameAssemblyUrlSuccess, PlayerIOError>(513, new GetGameAssemblyUrlArguments{ ClusterAccessKey = ClusterAccessKey, GameCodeId = GameCodeId, MachineId = MachineId }, success, onError);
            }
            /// <summary>
            /// Convert runs on every success. The result is dropped if no onSuccess was given.
            /// </summary>
            private void success(GetGameAssemblyUrlSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Request body for 524: Username on field 1 and Password on field 2, both length-delimited
        /// strings.
        /// </summary>
        public class DevServerLoginArguments : IMessageLite {
            public DevServerLoginArguments() {
            }
            private string username;
            public string Username {
                get {
                    return this.username;
                }
                set {
                    username = value;
                }
            }
            private string password;
            public string Password {
                get {
                    return this.password;
                }
                set {
                    password = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Fields are written only when they are non-null, so a login with a null Password
            /// sends just field 1.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (Username != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Username);
                }
                if (Password != null) {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(Password);
                }
            }
            /// <summary>
            /// Reads both strings by field number. A non-string wire type on field 1 or 2 throws
            /// InvalidArgument naming that field.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            Username = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "Username");
                        }
                        break;
                    case 2:
                        if (wireType == WireFormat.LengthDelimited) {
                            Password = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(2, "Password");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Example: Username "dev" and Password "abc" size to (1+1+3) + (1+1+3) = 10 bytes,
            /// matching what Serialize writes.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Username != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Username);
                }
                if (Password != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(Password);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response of 524: a cluster access key on field 1 and the user name on field 2.
        /// </summary>
        public class DevServerLoginSuccess : IMessageLite {
            public DevServerLoginSuccess() {
            }
            private string clusterAccessKey;
            public string ClusterAccessKey {
                get {
                    return this.clusterAccessKey;
                }
                set {
                    clusterAccessKey = value;
                }
            }
            private string username;
            public string Username {
                get {
                    return this.username;
                }
                set {
                    username = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (ClusterAccessKey != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(ClusterAccessKey);
                }
                if (Username != null) {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(Username);
                }
            }
            /// <summary>
            /// Field 1 here is ClusterAccessKey, not Username as in the arguments message, so field
            /// numbers cannot be carried over between the two classes.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            ClusterAccessKey = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "ClusterAccessKey");
                        }
                        break;
                    case 2:
                        if (wireType == WireFormat.LengthDelimited) {
                            Username = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(2, "Username");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Follows the same cache rule as the other messages: the same sizeCacheId returns the
            /// earlier total even after fields have changed.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (ClusterAccessKey != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(ClusterAccessKey);
                }
                if (Username != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(Username);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for request 524. Username and Password are copied into a new
        /// DevServerLoginArguments on every call, so changing the fields afterwards does not affect
        /// a request already built.
        /// </summary>
        public abstract class DevServerLoginCaller<T> {
            public abstract T Convert(DevServerLoginSuccess output);
            public Channel Channel;
            public string Username;
            public string Password;
            /// <summary>
            /// Allows one asynchronous call per instance, as in the other callers.
            /// </summary>
            private bool inUse = false;
            private Callback<T> onSuccess;
            /// <summary>
            /// Blocking login. The value returned by Channel.Call goes straight to Convert.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<DevServerLoginArguments, DevServerLoginSuccess, PlayerIOError>(524, new DevServerLoginArguments{ Username = Username, Password = Password }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                // Builds the arguments the same way Call does, but passes success and onError as
                // the completion callbacks.
                Channel.Call<DevServerLoginArguments, DevServerLoginSuccess, PlayerIOError>(524, new DevServerLoginArguments{ Username = Username, Password = Password }, success, onError);
            }
            /// <summary>
            /// Converts the response and forwards it. A null onSuccess drops the converted value.
            /// </summary>
            private void success(DevServerLoginSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Request body for 533 with no fields.
        /// </summary>
        public class WebserviceOnlineTestArguments : IMessageLite {
            public WebserviceOnlineTestArguments() {
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Writes nothing, so the encoded body is zero bytes, as CalculateSize reports.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
            }
            /// <summary>
            /// Every field is skipped, so any input decodes to the same empty message.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    reader.Skip(fieldNumber, wireType);
                }
            }
            /// <summary>
            /// Always 0, cached under sizeCacheId like the other messages.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response of 533: an optional Message string on field 1.
        /// </summary>
        public class WebserviceOnlineTestSuccess : IMessageLite {
            public WebserviceOnlineTestSuccess() {
            }
            private string message;
            public string Message {
                get {
                    return this.message;
                }
                set {
                    message = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Leaves Message out when it is null.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (Message != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(Message);
                }
            }
            /// <summary>
            /// The last field-1 string wins, and any other field is skipped.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            Message = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "Message");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Example: Message "up" sizes to 1 tag byte + 1 length byte + 2 content bytes = 4.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (Message != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Message);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for request 533. It takes no inputs and sends a new, empty WebserviceOnlineTestArguments each
        /// time.
        /// </summary>
        public abstract class WebserviceOnlineTestCaller<T> {
            /// <summary>
            /// Maps the single Message response to T.
            /// </summary>
            public abstract T Convert(WebserviceOnlineTestSuccess output);
            public Channel Channel;
            private bool inUse = false;
            private Callback<T> onSuccess;
            public T Call() {
                return Convert(Channel.Call<WebserviceOnlineTestArguments, WebserviceOnlineTestSuccess, PlayerIOError>(533, new WebserviceOnlineTestArguments()));
            }
            /// <summary>
            /// Throws if this instance has already run CallAsync. onError goes to Channel.Call
            /// unchanged.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<WebserviceOnlineTestArguments, WebserviceOnlineTestSuccess, PlayerIOError>(533, new WebserviceOnlineTestArguments(), success, onError);
            }
            /// <summary>
            /// Converts the response even if no onSuccess was supplied.
            /// </summary>
            private void success(WebserviceOnlineTestSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Request body for 540: MachineId on field 1.
        /// </summary>
        public class GetServerInfoArguments : IMessageLite {
            public GetServerInfoArguments() {
            }
            private string machineId;
            public string MachineId {
                get {
                    return this.machineId;
                }
                set {
                    machineId = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// A null MachineId sends an empty body.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (MachineId != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(MachineId);
                }
            }
            /// <summary>
            /// The last field-1 string wins, and other fields are skipped.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            MachineId = reader.ReadString();
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "MachineId");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Either 0 or the tag and string size of MachineId, cached per sizeCacheId.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (MachineId != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(MachineId);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response of 540: repeated int32 ListenPorts on field 1, written as one varint per entry
        /// rather than packed.
        /// </summary>
        public class GetServerInfoSuccess : IMessageLite {
            public GetServerInfoSuccess() {
            }
            private List<int> listenPorts;
            public List<int> ListenPorts {
                get {
                    return this.listenPorts;
                }
                set {
                    listenPorts = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Each port gets its own tag. No null check is needed because the elements are ints.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (ListenPorts != null && ListenPorts.Count > 0) {
                    foreach (int i in ListenPorts) {
                        writer.WriteTag(1, WireFormat.Varint);
                        writer.WriteInt32(i);
                    }
                }
            }
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        // Only the unpacked varint form is accepted. A packed list arrives as
                        // LengthDelimited and throws InvalidArgument for field 1.
                        if (wireType == WireFormat.Varint) {
                            // Created lazily, so a response with no ports leaves ListenPorts null.
                            if (ListenPorts == null) {
                                ListenPorts = new List<int>();
                            }
                            ListenPorts.Add(reader.ReadInt32());
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "ListenPorts");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Example under protobuf encoding: ports 80 and 8080 cost (1+1) + (1+2) = 5 bytes,
            /// because 80 fits one varint byte and 8080 needs two. A negative int32 would take ten
            /// varint bytes.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (ListenPorts != null && ListenPorts.Count > 0) {
                    foreach (int i in ListenPorts) {
                        size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetInt32Size(i);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for request 540. It builds a new GetServerInfoArguments from MachineId on every call.
        /// </summary>
        public abstract class GetServerInfoCaller<T> {
            /// <summary>
            /// Receives the port list for request 540.
            /// </summary>
            public abstract T Convert(GetServerInfoSuccess output);
            public Channel Channel;
            public string MachineId;
            private bool inUse = false;
            private Callback<T> onSuccess;
            /// <summary>
            /// Blocking form. MachineId is read at the moment of the call.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<GetServerInfoArguments, GetServerInfoSuccess, PlayerIOError>(540, new GetServerInfoArguments{ MachineId = MachineId }));
            }
            /// <summary>
            /// Single-use on the asynchronous path. The callbacks go to Channel.Call just as in the
            /// other callers.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<GetServerInfoArguments, GetServerInfoSuccess, PlayerIOError>(540, new GetServerInfoArguments{ MachineId = MachineId }, success, onError);
            }
            private void success(GetServerInfoSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// A message with no fields. Like WebserviceOnlineTestArguments, it writes nothing and skips everything it
        /// reads.
        /// </summary>
        public class SocialRefreshArguments : IMessageLite {
            public SocialRefreshArguments() {
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Writes nothing. The body is always empty.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
            }
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    reader.Skip(fieldNumber, wireType);
                }
            }
            /// <summary>
            /// Always returns 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Profile response. Field 1 holds one SocialNetworkProfile, field 2 holds repeated SocialNetworkProfile
        /// entries, and field 3 holds repeated strings.
        /// </summary>
        public class SocialRefreshSuccess : IMessageLite {
            public SocialRefreshSuccess() {
            }
            private SocialNetworkProfile myProfile;
            public SocialNetworkProfile MyProfile {
                get {
                    return this.myProfile;
                }
                set {
                    myProfile = value;
                }
            }
            private List<SocialNetworkProfile> friends;
            public List<SocialNetworkProfile> Friends {
                get {
                    return this.friends;
                }
                set {
                    friends = value;
                }
            }
            private List<string> blocked;
            public List<string> Blocked {
                get {
                    return this.blocked;
                }
                set {
                    blocked = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            /// <summary>
            /// Writes fields in the order 1, 2, 3. Nested profiles go through WriteMessage with the
            /// caller's sizeCacheId, the same id handed to CalculateSize.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (MyProfile != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteMessage(MyProfile, sizeCacheId);
                }
                // Null friends are skipped here and in CalculateSize, which keeps the two counts
                // in step.
                if (Friends != null && Friends.Count > 0) {
                    foreach (SocialNetworkProfile i in Friends) {
                        if (i != null) {
                            writer.WriteTag(2, WireFormat.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
                if (Blocked != null && Blocked.Count > 0) {
                    foreach (string i in Blocked) {
                        if (i != null) {
                            writer.WriteTag(3, WireFormat.LengthDelimited);
                            writer.WriteString(i);
                        }
                    }
                }
            }
            /// <summary>
            /// MyProfile is replaced by each field-1 message read, while Friends and Blocked append
            /// one entry per occurrence.
            /// </summary>
            public void Deserialize(CodedInputStream reader) {
                int fieldNumber;
                WireFormat wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == WireFormat.LengthDelimited) {
                            // Each nested profile is decoded into a fresh SocialNetworkProfile, so
                            // no two entries share an instance.
                            MyProfile = reader.ReadMessage<SocialNetworkProfile>(new SocialNetworkProfile());
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(1, "MyProfile");
                        }
                        break;
                    case 2:
                        if (wireType == WireFormat.LengthDelimited) {
                            if (Friends == null) {
                                Friends = new List<SocialNetworkProfile>();
                            }
                            Friends.Add(reader.ReadMessage<SocialNetworkProfile>(new SocialNetworkProfile()));
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(2, "Friends");
                        }
                        break;
                    case 3:
                        if (wireType == WireFormat.LengthDelimited) {
                            if (Blocked == null) {
                                Blocked = new List<string>();
                            }
                            Blocked.Add(reader.ReadString());
                        } else {
                            throw new ProtocolBufferException.InvalidArgument(3, "Blocked");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// Nested sizes are requested with the same sizeCacheId the outer message was asked
            /// with.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (MyProfile != null) {
                    size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetMessageSize(MyProfile, sizeCacheId);
                }
                if (Friends != null && Friends.Count > 0) {
                    foreach (SocialNetworkProfile i in Friends) {
                        if (i != null) {
                            size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                // Blocked counts a tag plus a string for each non-null entry, the same way
                // FileUrls is counted.
                if (Blocked != null && Blocked.Count > 0) {
                    foreach (string i in Blocked) {
                        if (i != null) {
                            size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetStringSize(i);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        public partial class SocialNetworkProfile : IMessageLite {
            /// <summary>
            /// Cache pair for the size of this profile, keyed by the sizeCacheId object.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            /// <summary>
            /// Backs UserId, which is written on field 1.
            /// </summary>
            private string field1;
            public string UserId {
                get {
                    return this.field1;
                }
                set {
                    field1 = value;
                }
            }
            private string field2;
            public string DisplayName {
                get {
                    return this.field2;
                }
                set {
                    field2 = value;
                }
            }
            private string field3;
            public string AvatarUrl {
                get {
                    return this.field3;
                }
                set {
                    field3 = value;
                }
            }
            /// <summary>
            /// Backs LastOnline. It is a plain long, so it defaults to 0 rather than null.
            /// </summary>
            private long field4;
            public long LastOnline {
                get {
                    return this.field4;
                }
                set {
                    field4 = value;
                }
            }
            private string field5;
            public string CountryCode {
                get {
                    return this.field5;
                }
                set {
                    field5 = value;
                }
            }
            /// <summary>
            /// Writes the set fields in order 1 to 5: strings when they are non-null, and
            /// LastOnline only when it is non-zero.
            /// </summary>
            public void Serialize(CodedOutputStream writer, object sizeCacheId) {
                if (UserId != null) {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if (DisplayName != null) {
                    writer.WriteTag(2, WireFormat.LengthDelimited);
                    writer.WriteString(DisplayName);
                }
                if (AvatarUrl != null) {
                    writer.WriteTag(3, WireFormat.LengthDelimited);
                    writer.WriteString(AvatarUrl);
                }
                // Zero counts as unset and is not written, so a reader cannot tell a zero
                // LastOnline from a missing one. Under protobuf encoding a negative value goes out
                // as a ten-byte varint.
                if (LastOnline != 0L) {
                    writer.WriteTag(4, WireFormat.Varint);
                    writer.WriteInt64(LastOnline);
                }
                if (CountryCode != null) {
                    writer.WriteTag(5, WireFormat.LengthDelimited);
                    writer.WriteString(CountryCode);
                }
            }
        }
    }
}
