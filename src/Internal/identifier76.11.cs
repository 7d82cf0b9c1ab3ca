using System;
using System.Collections.Generic;
namespace PlayerIOClient.Internal {
    public abstract partial class identifier76 {
        public partial class identifier681 : identifier954 {
            public identifier681() {
            }
            /// <summary>
            /// Reads headers until ReadHeader reports no more fields. A repeated field 1 overwrites
            /// the earlier value, so the last one wins. Field 2 entries are appended in the order
            /// they arrive.
            /// </summary>
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier682 = reader.ReadString();
                        } else {
                            // A known field number with the wrong wire type is rejected instead of
                            // skipped, because its payload could not be read as a string anyway.
                            throw new identifier973.identifier974(1, "State");
                        }
                        break;
                    case 2:
                        if (wireType == identifier958.LengthDelimited) {
                            // The list is created only when the first field-2 entry arrives, so a
                            // response with no entries leaves it null rather than empty.
                            if (identifier683 == null) {
                                identifier683 = new List<string>();
                            }
                            identifier683.Add(reader.ReadString());
                        } else {
                            throw new identifier973.identifier974(2, "APIEndpoints");
                        }
                        break;
                    default:
                        // Unknown field numbers are skipped, so a response that carries extra
                        // fields still parses.
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// The size is cached per token and matched by reference, so passing the same token
            /// again returns the stored value even if fields changed in between. Pass a new token
            /// for each serialization pass after editing the message.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier682 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier682);
                }
                if (identifier683 != null && identifier683.Count > 0) {
                    foreach (string i in identifier683) {
                        // Null entries contribute no bytes and are not counted.
                        if (i != null) {
                            size += identifier979.GetTagSize(2) + identifier979.GetStringSize(i);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for request 510. Each call copies the public fields into a new identifier640 and
        /// passes the identifier681 response through Convert. The two lists go in as references,
        /// not copies.
        /// </summary>
        public abstract class identifier684<T> {
            public abstract T Convert(identifier681 output);
            public identifier76 Channel;
            public string ServerId;
            public int AppDomains;
            public int ServerTypes;
            public int MachineCPU;
            public int ProcessCPU;
            public int MemoryUsage;
            public int AvaliableMemory;
            public int FreeMemory;
            public List<identifier658> RunningRooms;
            public List<identifier664> UsedResources;
            public uint APIRequests;
            public uint APIRequestsError;
            public uint APIRequestsFailed;
            public uint APIRequestsExecuting;
            public uint APIRequestsQueued;
            public uint APIRequestsTime;
            public long ServerUnixTimeUtc;
            /// <summary>
            /// Once set, inUse stays true for the life of this instance, so each instance accepts a
            /// single CallAsync.
            /// </summary>
            private bool inUse = false;
            private Callback<T> onSuccess;
            /// <summary>
            /// This is the synchronous path. It does not read or set inUse, so it can run any
            /// number of times, including after CallAsync.
            /// </summary>
            public T Call() {
                return Convert(Channel.Call<identifier640, identifier681, PlayerIOError>(510, new identifier640{ ServerId = ServerId, AppDomains = AppDomains, ServerTypes = ServerTypes, MachineCPU = MachineCPU, ProcessCPU = ProcessCPU, MemoryUsage = MemoryUsage, AvaliableMemory = AvaliableMemory, FreeMemory = FreeMemory, RunningRooms = RunningRooms, UsedResources = UsedResources, APIRequests = APIRequests, APIRequestsError = APIRequestsError, APIRequestsFailed = APIRequestsFailed, APIRequestsExecuting = APIRequestsExecuting, APIRequestsQueued = APIRequestsQueued, APIRequestsTime = APIRequestsTime, ServerUnixTimeUtc = ServerUnixTimeUtc }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                // A second CallAsync on the same instance throws before any request is built.
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                // The callback is stored before the channel call, so success can find it even if
                // the channel completes at once.
                this.onSuccess = onSuccess;
                Channel.Call<identifier640, identifier681, PlayerIOError>(510, new identifier640{ ServerId = ServerId, AppDomains = AppDomains, ServerTypes = ServerTypes, MachineCPU = MachineCPU, ProcessCPU = ProcessCPU, MemoryUsage = MemoryUsage, AvaliableMemory = AvaliableMemory, FreeMemory = FreeMemory, RunningRooms = RunningRooms, UsedResources = UsedResources, APIRequests = APIRequests, APIRequestsError = APIRequestsError, APIRequestsFailed = APIRequestsFailed, APIRequestsExecuting = APIRequestsExecuting, APIRequestsQueued = APIRequestsQueued, APIRequestsTime = APIRequestsTime, ServerUnixTimeUtc = ServerUnixTimeUtc }, success, onError);
            }
            /// <summary>
            /// Convert always runs on a successful response, even when no success callback was
            /// supplied.
            /// </summary>
            private void success(identifier681 output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Request for 513, made of three optional strings in fields 1 to 3.
        /// </summary>
        public class identifier685 : identifier954 {
            public identifier685() {
            }
            private string clusterAccessKey;
            public string identifier686 {
                get {
                    return this.clusterAccessKey;
                }
                set {
                    clusterAccessKey = value;
                }
            }
            private string gameCodeId;
            public string identifier687 {
                get {
                    return this.gameCodeId;
                }
                set {
                    gameCodeId = value;
                }
            }
            private string machineId;
            public string identifier688 {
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
            /// A null field is omitted entirely, while an empty string is still written with its
            /// tag. Fields go out in ascending number order.
            /// </summary>
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier686 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier686);
                }
                if (identifier687 != null) {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier687);
                }
                if (identifier688 != null) {
                    writer.WriteTag(3, identifier958.LengthDelimited);
                    writer.WriteString(identifier688);
                }
            }
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier686 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(1, "ClusterAccessKey");
                        }
                        break;
                    case 2:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier687 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(2, "GameCodeId");
                        }
                        break;
                    case 3:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier688 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(3, "MachineId");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// With protobuf sizing, three 10-character ASCII strings each cost 1 tag byte + 1
            /// length byte + 10 = 12, giving 36 in total. A null field adds 0.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier686 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier686);
                }
                if (identifier687 != null) {
                    size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier687);
                }
                if (identifier688 != null) {
                    size += identifier979.GetTagSize(3) + identifier979.GetStringSize(identifier688);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response for 513, a repeated string in field 1.
        /// </summary>
        public class identifier689 : identifier954 {
            public identifier689() {
            }
            private List<string> fileUrls;
            public List<string> identifier690 {
                get {
                    return this.fileUrls;
                }
                set {
                    fileUrls = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(identifier980 writer, object sizeCacheId) {
                // Null entries are skipped here and in CalculateSize alike, so the computed length
                // matches the bytes written. A null list and an empty list both write nothing.
                if (identifier690 != null && identifier690.Count > 0) {
                    foreach (string i in identifier690) {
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
                            // The list is created lazily. When field 1 is absent it stays null, so
                            // an empty list sent out comes back as null.
                            if (identifier690 == null) {
                                identifier690 = new List<string>();
                            }
                            identifier690.Add(reader.ReadString());
                        } else {
                            throw new identifier973.identifier974(1, "FileUrls");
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
                if (identifier690 != null && identifier690.Count > 0) {
                    foreach (string i in identifier690) {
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
        /// Caller for request 513. It builds a new identifier685 from the three public strings on
        /// every call.
        /// </summary>
        public abstract class identifier691<T> {
            public abstract T Convert(identifier689 output);
            public identifier76 Channel;
            public string ClusterAccessKey;
            public string GameCodeId;
            public string MachineId;
            private bool inUse = false;
            private Callback<T> onSuccess;
            public T Call() {
                return Convert(Channel.Call<identifier685, identifier689, PlayerIOError>(513, new identifier685{ identifier686 = ClusterAccessKey, identifier687 = GameCodeId, identifier688 = MachineId }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier685, identifier689, PlayerIOError>(513, new identifier685{ identifier686 = ClusterAccessKey, identifier687 = GameCodeId, identifier688 = MachineId }, success, onError);
            }
            private void success(identifier689 output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Request for 524, with field 1 username and field 2 password, both optional strings.
        /// </summary>
        public class identifier692 : identifier954 {
            public identifier692() {
            }
            private string username;
            public string identifier693 {
                get {
                    return this.username;
                }
                set {
                    username = value;
                }
            }
            private string password;
            public string identifier694 {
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
            /// Each field is written only when it is non-null, so an unset password is absent from
            /// the message, not empty.
            /// </summary>
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier693 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier693);
                }
                if (identifier694 != null) {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier694);
                }
            }
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier693 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(1, "Username");
                        }
                        break;
                    case 2:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier694 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(2, "Password");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// The same rule as Serialize applies: a null field adds nothing to the size.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier693 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier693);
                }
                if (identifier694 != null) {
                    size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier694);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response for 524, with field 1 the cluster access key and field 2 the username.
        /// </summary>
        public class identifier695 : identifier954 {
            public identifier695() {
            }
            private string clusterAccessKey;
            public string identifier696 {
                get {
                    return this.clusterAccessKey;
                }
                set {
                    clusterAccessKey = value;
                }
            }
            private string username;
            public string identifier697 {
                get {
                    return this.username;
                }
                set {
                    username = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier696 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier696);
                }
                if (identifier697 != null) {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier697);
                }
            }
            /// <summary>
            /// Both fields use last-wins on repeats. A wrong wire type throws, with the field
            /// number and name in the exception.
            /// </summary>
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier696 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(1, "ClusterAccessKey");
                        }
                        break;
                    case 2:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier697 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(2, "Username");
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
                if (identifier696 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier696);
                }
                if (identifier697 != null) {
                    size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier697);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for request 524. Call and CallAsync send the same method id and the same request
        /// fields, so a change to one must be mirrored in the other.
        /// </summary>
        public abstract class identifier698<T> {
            public abstract T Convert(identifier695 output);
            public identifier76 Channel;
            public string Username;
            public string Password;
            private bool inUse = false;
            private Callback<T> onSuccess;
            public T Call() {
                return Convert(Channel.Call<identifier692, identifier695, PlayerIOError>(524, new identifier692{ identifier693 = Username, identifier694 = Password }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier692, identifier695, PlayerIOError>(524, new identifier692{ identifier693 = Username, identifier694 = Password }, success, onError);
            }
            private void success(identifier695 output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// A request with no fields, which serializes to zero bytes.
        /// </summary>
        public class identifier699 : identifier954 {
            public identifier699() {
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(identifier980 writer, object sizeCacheId) {
            }
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                // Every incoming field is skipped, so any content parses and is discarded.
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    reader.Skip(fieldNumber, wireType);
                }
            }
            /// <summary>
            /// The size is always 0, but it still goes through the token cache like the other
            /// messages.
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
        /// Response for 533, a single optional string in field 1.
        /// </summary>
        public class identifier700 : identifier954 {
            public identifier700() {
            }
            private string message;
            public string identifier701 {
                get {
                    return this.message;
                }
                set {
                    message = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier701 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier701);
                }
            }
            /// <summary>
            /// A repeated field 1 replaces the previous value.
            /// </summary>
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier701 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(1, "Message");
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
                if (identifier701 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier701);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for request 533. It takes no inputs and sends a new, empty identifier699 each
        /// time.
        /// </summary>
        public abstract class identifier702<T> {
            public abstract T Convert(identifier700 output);
            public identifier76 Channel;
            private bool inUse = false;
            private Callback<T> onSuccess;
            public T Call() {
                return Convert(Channel.Call<identifier699, identifier700, PlayerIOError>(533, new identifier699()));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier699, identifier700, PlayerIOError>(533, new identifier699(), success, onError);
            }
            private void success(identifier700 output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// Request for 540, a single optional string in field 1.
        /// </summary>
        public class identifier703 : identifier954 {
            public identifier703() {
            }
            private string machineId;
            public string identifier704 {
                get {
                    return this.machineId;
                }
                set {
                    machineId = value;
                }
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier704 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier704);
                }
            }
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        if (wireType == identifier958.LengthDelimited) {
                            identifier704 = reader.ReadString();
                        } else {
                            throw new identifier973.identifier974(1, "MachineId");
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
                if (identifier704 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier704);
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Response for 540, a repeated int in field 1. Each value is written with its own tag, not
        /// packed.
        /// </summary>
        public class identifier705 : identifier954 {
            public identifier705() {
            }
            private List<int> listenPorts;
            public List<int> identifier706 {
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
            /// Every element is written, with no null check needed because the elements are value
            /// types. A null or empty list writes nothing.
            /// </summary>
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier706 != null && identifier706.Count > 0) {
                    foreach (int i in identifier706) {
                        writer.WriteTag(1, identifier958.Varint);
                        writer.WriteInt32(i);
                    }
                }
            }
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    switch (fieldNumber) {
                    case 1:
                        // Only the Varint wire type is accepted. A packed, length-delimited field
                        // 1 throws instead of being expanded.
                        if (wireType == identifier958.Varint) {
                            if (identifier706 == null) {
                                identifier706 = new List<int>();
                            }
                            identifier706.Add(reader.ReadInt32());
                        } else {
                            throw new identifier973.identifier974(1, "ListenPorts");
                        }
                        break;
                    default:
                        reader.Skip(fieldNumber, wireType);
                        break;
                    }
                }
            }
            /// <summary>
            /// With protobuf varint sizing, the values 80 and 443 give (1 tag + 1 byte) + (1 tag +
            /// 2 bytes) = 5. A value of 128 or more needs a second byte.
            /// </summary>
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                if (identifier706 != null && identifier706.Count > 0) {
                    foreach (int i in identifier706) {
                        size += identifier979.GetTagSize(1) + identifier979.GetInt32Size(i);
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Caller for request 540. It builds a new identifier703 from MachineId on every call.
        /// </summary>
        public abstract class identifier707<T> {
            public abstract T Convert(identifier705 output);
            public identifier76 Channel;
            public string MachineId;
            private bool inUse = false;
            private Callback<T> onSuccess;
            public T Call() {
                return Convert(Channel.Call<identifier703, identifier705, PlayerIOError>(540, new identifier703{ identifier704 = MachineId }));
            }
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
                if (inUse) throw new Exception("Caller already in use");
                inUse = true;
                this.onSuccess = onSuccess;
                Channel.Call<identifier703, identifier705, PlayerIOError>(540, new identifier703{ identifier704 = MachineId }, success, onError);
            }
            private void success(identifier705 output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }
        }
        /// <summary>
        /// A message with no fields. Like identifier699, it writes nothing and skips everything it
        /// reads.
        /// </summary>
        public class identifier708 : identifier954 {
            public identifier708() {
            }
            private int cachedSize;
            private object cachedSizeId;
            public void Serialize(identifier980 writer, object sizeCacheId) {
            }
            public void Deserialize(identifier978 reader) {
                int fieldNumber;
                identifier958 wireType;
                while (reader.ReadHeader(out fieldNumber, out wireType)) {
                    reader.Skip(fieldNumber, wireType);
                }
            }
            public int CalculateSize(object sizeCacheId) {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                int size = 0;
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        /// <summary>
        /// Profile response. Field 1 holds one identifier713, field 2 holds repeated identifier713
        /// entries, and field 3 holds repeated strings.
        /// </summary>
        public class identifier709 : identifier954 {
            public identifier709() {
            }
            private identifier713 myProfile;
            public identifier713 identifier710 {
                get {
                    return this.myProfile;
                }
                set {
                    myProfile = value;
                }
            }
            private List<identifier713> friends;
            public List<identifier713> identifier711 {
                get {
                    return this.friends;
                }
                set {
                    friends = value;
                }
            }
            private List<string> blocked;
            public List<string> identifier712 {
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
            /// The same token is passed to the nested messages, so the sizes they cached during
            /// CalculateSize are reused for their length prefixes in this pass.
            /// </summary>
            public void Serialize(identifier980 writer, object sizeCacheId) {
                if (identifier710 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteMessage(identifier710, sizeCacheId);
                }
                // Null friend entries are skipped here and in CalculateSize, which keeps the
                // written length consistent with the computed size.
                if (identifier711 != null && identifier711.Count > 0) {
                    foreach (identifier713 i in identifier711) {
                        if (i != null) {
                            writer.WriteTag(2, identifier958.LengthDelimited);
                            writer.WriteMessage(i, sizeCacheId);
                        }
                    }
                }
                if (identifier712 != null && identifier712.Count > 0) {
                    foreach (string i in identifier712) {
                        if (i != null) {
                            writer.WriteTag(3, identifier958.LengthDelimited);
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
                            // A second field-1 message replaces the profile rather than merging
                            // into it.
                            identifier710 = reader.ReadMessage<identifier713>(new identifier713());
                        } else {
                            throw new identifier973.identifier974(1, "MyProfile");
                        }
                        break;
                    case 2:
                        if (wireType == identifier958.LengthDelimited) {
                            if (identifier711 == null) {
                                identifier711 = new List<identifier713>();
                            }
                            // Each field-2 occurrence is a separate nested message, appended in
                            // the order received. The list is created on first use.
                            identifier711.Add(reader.ReadMessage<identifier713>(new identifier713()));
                        } else {
                            throw new identifier973.identifier974(2, "Friends");
                        }
                        break;
                    case 3:
                        if (wireType == identifier958.LengthDelimited) {
                            // With no field-3 entries, the blocked list stays null rather than
                            // becoming empty.
                            if (identifier712 == null) {
                                identifier712 = new List<string>();
                            }
                            identifier712.Add(reader.ReadString());
                        } else {
                            throw new identifier973.identifier974(3, "Blocked");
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
                // A nested message costs its tag plus whatever GetMessageSize reports for it,
                // computed under the same token.
                if (identifier710 != null) {
                    size += identifier979.GetTagSize(1) + identifier979.GetMessageSize(identifier710, sizeCacheId);
                }
                // Only non-null entries are counted, matching the loop in Serialize.
                if (identifier711 != null && identifier711.Count > 0) {
                    foreach (identifier713 i in identifier711) {
                        if (i != null) {
                            size += identifier979.GetTagSize(2) + identifier979.GetMessageSize(i, sizeCacheId);
                        }
                    }
                }
                if (identifier712 != null && identifier712.Count > 0) {
                    foreach (string i in identifier712) {
                        if (i != null) {
                            size += identifier979.GetTagSize(3) + identifier979.GetStringSize(i);
                        }
                    }
                }
                this.cachedSizeId = sizeCacheId;
                this.cachedSize = size;
                return size;
            }
        }
        public partial class identifier713 : identifier954 {
            /// <summary>
            /// Nested entry used for both the profile and the friends. Fields 1, 2, 3 and 5 are
            /// optional strings, and field 4 is a long.
            /// </summary>
            private object cachedSizeId;
            private int cachedSize;
            private string field1;
            public string identifier714 {
                get {
                    return this.field1;
                }
                set {
                    field1 = value;
                }
            }
            private string field2;
            public string identifier715 {
                get {
                    return this.field2;
                }
                set {
                    field2 = value;
                }
            }
            private string field3;
            public string identifier716 {
                get {
                    return this.field3;
                }
                set {
                    field3 = value;
                }
            }
            private long field4;
            public long identifier717 {
                get {
                    return this.field4;
                }
                set {
                    field4 = value;
                }
            }
            private string field5;
            public string identifier718 {
                get {
                    return this.field5;
                }
                set {
                    field5 = value;
                }
            }
            public void Serialize(identifier980 writer, object sizeCacheId) {
                // The string fields follow the usual rule: null is omitted, and an empty string is
                // written.
                if (identifier714 != null) {
                    writer.WriteTag(1, identifier958.LengthDelimited);
                    writer.WriteString(identifier714);
                }
                if (identifier715 != null) {
                    writer.WriteTag(2, identifier958.LengthDelimited);
                    writer.WriteString(identifier715);
                }
                if (identifier716 != null) {
                    writer.WriteTag(3, identifier958.LengthDelimited);
                    writer.WriteString(identifier716);
                }
                // Zero is not written. A reader that never sees field 4 leaves it at 0, so 0 still
                // round-trips.
                if (identifier717 != 0L) {
                    writer.WriteTag(4, identifier958.Varint);
                    writer.WriteInt64(identifier717);
                }
                if (identifier718 != null) {
                    writer.WriteTag(5, identifier958.LengthDelimited);
                    writer.WriteString(identifier718);
                }
            }
        }
    }
}
