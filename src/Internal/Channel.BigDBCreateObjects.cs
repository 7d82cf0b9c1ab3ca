/*
 * Creates database objects through API method 82. BigDBCreateObjectsCaller copies its Objects list
 * and LoadExisting flag into a new BigDBCreateObjectsArguments and passes it to Channel.Call. It
 * then hands the decoded BigDBCreateObjectsSuccess to the subclass's Convert to build T. The
 * response holds a repeated list of BigDBObject, and each BigDBObject carries a key, a version, a
 * repeated ObjectProperty list and a creator number. Both message types write protobuf-style tag
 * and wire-type pairs, emit only fields that differ from their defaults, and store their computed
 * size against the sizeCacheId they were last sized with.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class BigDBCreateObjectsSuccess : IMessageLite
		{
			/// <summary>
			/// CalculateSize stores its result here along with the id it was computed for. A later
			/// call passing the same id object (compared by reference) returns cachedSize without
			/// rereading Objects, so the list should not change between sizing and writing under
			/// one id.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 218 : Objects */
			System.Collections.Generic.List<Channel.BigDBObject> objects;
			
			/* Tag 1: repeated objects */
			public System.Collections.Generic.List<Channel.BigDBObject> Objects
			{
				get { return objects; }
				set { objects = value; }
			}
			
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// Null entries are skipped here and in CalculateSize alike, so the summed size and
				// the bytes written stay in step. A null or empty list writes nothing.
				if (Objects != null && Objects.Count > 0) {
					foreach(var element in Objects) {
						if (element != null)	{
							writer.WriteTag(1, WireFormat.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}
			
			public void Deserialize(CodedInputStream reader)
			{
				int field;
				WireFormat type;
				// ReadHeader yields each field number and wire type until the input ends. Unknown
				// fields are skipped, while a known field that arrives with the wrong wire type
				// throws InvalidArgument.
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(1, "Objects");
					}
					// Each tag-1 record appends one object. The list is created at the first
					// record, and if Objects was already set, decoded objects are added after its
					// existing entries.
					if (Objects == null) {
						Objects = new global::System.Collections.Generic.List<Channel.BigDBObject>();
					}
					Objects.Add(reader.ReadMessage<Channel.BigDBObject>(new Channel.BigDBObject()));
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (Objects != null && Objects.Count > 0) {
					foreach (var element in Objects) {
						if (element == null)	{
							continue;
						}
						result += CodedOutputStreamComputeSize.GetTagSize(1) +
						CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		public partial class BigDBObject : IMessageLite
		{
			object cachedSizeId;
			int cachedSize;
			/* Name 220 : Key */
			string key;
			/* Name 221 : Version */
			string version;
			/* Name 222 : Properties */
			System.Collections.Generic.List<ObjectProperty> properties;
			/* Name 223 : Creator */
			uint creator;
			
			/* Tag 1: optional string key */
			public string Key
			{
				get { return key; }
				set { key = value; }
			}
			
			/* Tag 2: optional string version */
			public string Version
			{
				get { return version; }
				set { version = value; }
			}
			
			/* Tag 3: repeated properties */
			public System.Collections.Generic.List<ObjectProperty> Properties
			{
				get { return properties; }
				set { properties = value; }
			}
			
			/* Tag 4: optional uint32 creator */
			public uint Creator
			{
				get { return creator; }
				set { creator = value; }
			}
			
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// Fields go out in tag order 1 to 4. Key or Version set to an empty string is
				// still written because only null is skipped, while Creator 0 is left out and
				// reads back as 0.
				if (Key != null) {
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(this.Key);
				}
				if (Version != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(this.Version);
				}
				if (Properties != null && Properties.Count > 0) {
					foreach(var element in Properties) {
						if (element != null)	{
							writer.WriteTag(3, WireFormat.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				if (Creator != 0) {
					writer.WriteTag(4, WireFormat.Varint);
					writer.WriteUInt32(Creator);
				}
			}
			
			public void Deserialize(CodedInputStream reader)
			{
				int field;
				WireFormat type;
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				// If a field repeats in the input, a later Key, Version or Creator overwrites the
				// earlier one, while Properties entries accumulate.
				case 1:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(1, "Key");
					}
					Key = reader.ReadString();
					break;
				case 2:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(2, "Version");
					}
					Version = reader.ReadString();
					break;
				case 3:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(3, "Properties");
					}
					if (Properties == null) {
						Properties = new global::System.Collections.Generic.List<Channel.ObjectProperty>();
					}
					Properties.Add(reader.ReadMessage<Channel.ObjectProperty>(new Channel.ObjectProperty()));
					break;
				case 4:
					if (type != WireFormat.Varint) {
						throw new ProtocolBufferException.InvalidArgument(4, "Creator");
					}
					Creator = reader.ReadUInt32();
					break;
				}
			}
			
			/// <summary>
			/// Mirrors Serialize test for test. Example: Key "a", Version null, Properties [p,
			/// null] and Creator 0 counts only the Key and p terms, which is exactly what Serialize
			/// emits.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (Key != null) {
					result += CodedOutputStreamComputeSize.GetTagSize(1) + 
					CodedOutputStreamComputeSize.GetStringSize(this.Key);
				}
				if (Version != null) {
					result += CodedOutputStreamComputeSize.GetTagSize(2) + 
					CodedOutputStreamComputeSize.GetStringSize(this.Version);
				}
				if (Properties != null && Properties.Count > 0) {
					foreach (var element in Properties) {
						if (element == null)	{
							continue;
						}
						result += CodedOutputStreamComputeSize.GetTagSize(3) +
						CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
					}
				}

				if (Creator != 0) {
					result += CodedOutputStreamComputeSize.GetTagSize(4) + 
					CodedOutputStreamComputeSize.GetUInt32Size(Creator);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		public abstract partial class BigDBCreateObjectsCaller<T>
		{
			/// <summary>
			/// Must be set before Call or CallAsync, because both route the request through it as
			/// method 82.
			/// </summary>
			public Channel Channel;
			
			/// <summary>
			/// Set by CallAsync. A second CallAsync on an instance whose flag is already set
			/// throws, and Call neither checks nor sets it.
			/// </summary>
			bool inUse;
			
			Callback<T> onSuccess;
			public System.Collections.Generic.List<Channel.NewBigDBObject> Objects;
			public bool LoadExisting;

			/// <summary>
			/// Supplied by the subclass to turn the decoded response into T. It is used by both the
			/// blocking and the callback path.
			/// </summary>
			public abstract T Convert(Channel.BigDBCreateObjectsSuccess output);

			/* Method 82 : apicall */
			public T Call()
			{
				// A new arguments message is built from the current Objects and LoadExisting
				// values on every call, so later changes to those fields affect only later calls.
				return Convert(Channel.Call<Channel.BigDBCreateObjectsArguments, Channel.BigDBCreateObjectsSuccess, PlayerIOError>(82, new Channel.BigDBCreateObjectsArguments{
Objects = Objects, 
LoadExisting = LoadExisting,
				}));
			}

			/* Method 82 : apiasynccall */
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if(inUse)
					throw new System.Exception("Caller already in use");
				
				inUse = true;
				// onSuccess is kept for success to use, while onError goes straight to
				// Channel.Call.
				this.onSuccess = onSuccess;
				Channel.Call<Channel.BigDBCreateObjectsArguments, Channel.BigDBCreateObjectsSuccess, PlayerIOError>(82, 
new BigDBCreateObjectsArguments
{
Objects=Objects,
LoadExisting=LoadExisting,
				}, success, onError);
			}

			void success(Channel.BigDBCreateObjectsSuccess output)
			{
				// Convert runs even when onSuccess is null. If Convert throws, onSuccess is not
				// invoked.
				T result = Convert(output);
				
				if(onSuccess != null)
					onSuccess(result);
			}
		}
	}
}
