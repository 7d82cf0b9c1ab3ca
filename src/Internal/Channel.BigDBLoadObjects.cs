/*
 * Loads database objects through API method 85. BigDBLoadObjectsCaller wraps its ObjectIds list in
 * a BigDBLoadObjectsArguments, sends it with Channel.Call, and converts the
 * BigDBLoadObjectsSuccess reply into T through Convert. Each BigDBObjectId names one table and a
 * repeated list of string keys, so a single request can address several tables. All three message
 * types use the same pattern: null and default fields are not written, CalculateSize applies the
 * same tests as Serialize, and Deserialize appends to repeated lists and checks wire types.
 */
using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class BigDBLoadObjectsArguments : IMessageLite
		{
			/// <summary>
			/// Holds the size from the last CalculateSize pass, keyed by the reference identity of
			/// its sizeCacheId. A repeat call with that id skips the walk over ObjectIds.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 227 : ObjectIds */
			System.Collections.Generic.List<Channel.BigDBObjectId> objectIds;
			
			/* Tag 1: repeated objectIds */
			public System.Collections.Generic.List<Channel.BigDBObjectId> ObjectIds
			{
				get { return objectIds; }
				set { objectIds = value; }
			}
			
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// Each non-null id is written as its own length-delimited tag-1 record. Nulls are
				// dropped both here and in CalculateSize.
				if (ObjectIds != null && ObjectIds.Count > 0) {
					foreach(var element in ObjectIds) {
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
				// Reads until ReadHeader reports no more fields. Unknown tags are skipped, and a
				// tag-1 record that is not length-delimited throws.
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(1, "ObjectIds");
					}
					// The list is allocated on the first record only, and decoded ids are appended
					// to whatever list is already present.
					if (ObjectIds == null) {
						ObjectIds = new global::System.Collections.Generic.List<Channel.BigDBObjectId>();
					}
					ObjectIds.Add(reader.ReadMessage<Channel.BigDBObjectId>(new Channel.BigDBObjectId()));
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				// Example: ObjectIds [a, null, b] adds one tag-1 term plus the message size for a
				// and for b, and nothing for the null.
				if (ObjectIds != null && ObjectIds.Count > 0) {
					foreach (var element in ObjectIds) {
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
		
		public partial class BigDBObjectId : IMessageLite
		{
			object cachedSizeId;
			int cachedSize;
			/* Name 229 : Table */
			string table;
			/* Name 230 : Keys */
			System.Collections.Generic.List<string> keys;
			
			/* Tag 1: optional string table */
			public string Table
			{
				get { return table; }
				set { table = value; }
			}
			
			/* Tag 2: repeated string keys */
			public System.Collections.Generic.List<string> Keys
			{
				get { return keys; }
				set { keys = value; }
			}
			
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// A null Table is left out, but an empty string is written.
				if (Table != null) {
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(this.Table);
				}
				// Keys are written unpacked, one tag-2 string record per key. Null keys are
				// dropped and empty keys kept, so ["x", null, ""] sends two records.
				if (Keys != null && Keys.Count > 0) {
					foreach(var element in Keys) {
						if (element != null)	{
							writer.WriteTag(2, WireFormat.LengthDelimited);
							writer.WriteString(element);
						}
					}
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
				case 1:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(1, "Table");
					}
					Table = reader.ReadString();
					break;
				case 2:
					// Keys must be length-delimited. Each tag-2 record adds one string, so the
					// decoded list keeps the order in which the keys arrived.
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(2, "Keys");
					}
					if (Keys == null) {
						Keys = new global::System.Collections.Generic.List<string>();
					}
					// When Keys was already set, decoded strings are appended after its current
					// contents.
					Keys.Add(reader.ReadString());
					break;
				}
			}
			
			/// <summary>
			/// Example: Table "t" with Keys ["a", null, "b"] sums the tag-1 and string size of "t"
			/// plus a tag-2 term for "a" and one for "b". This matches the three records Serialize
			/// writes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (Table != null) {
					result += CodedOutputStreamComputeSize.GetTagSize(1) + 
					CodedOutputStreamComputeSize.GetStringSize(this.Table);
				}
				if (Keys != null && Keys.Count > 0) {
					foreach (var item in Keys) {
						if (item != null)	{
							result += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(item);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		public partial class BigDBLoadObjectsSuccess : IMessageLite
		{
			/// <summary>
			/// Response: a repeated list of stored objects (BigDBObject) under tag 1, in the same
			/// layout as BigDBCreateObjectsSuccess.
			/// </summary>
			object cachedSizeId;
			/// <summary>
			/// Works the same way as the cache in the other messages: a repeat call with the same
			/// sizeCacheId reference returns this value.
			/// </summary>
			int cachedSize;
			/* Name 232 : Objects */
			System.Collections.Generic.List<Channel.BigDBObject> objects;
			
			/* Tag 1: repeated objects */
			public System.Collections.Generic.List<Channel.BigDBObject> Objects
			{
				get { return objects; }
				set { objects = value; }
			}
			
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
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
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != WireFormat.LengthDelimited) {
						throw new ProtocolBufferException.InvalidArgument(1, "Objects");
					}
					if (Objects == null) {
						Objects = new global::System.Collections.Generic.List<Channel.BigDBObject>();
					}
					// Each tag-1 record decodes into a new BigDBObject that is added to Objects.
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
		
		public abstract partial class BigDBLoadObjectsCaller<T>
		{
			/// <summary>
			/// Must be set before either call path, because both send method 85 through it.
			/// </summary>
			public Channel Channel;
			
			bool inUse;
			
			Callback<T> onSuccess;
			/// <summary>
			/// Read when the request is built, so the list in place at call time is what gets sent.
			/// </summary>
			public System.Collections.Generic.List<Channel.BigDBObjectId> ObjectIds;

			public abstract T Convert(Channel.BigDBLoadObjectsSuccess output);

			/* Method 85 : apicall */
			public T Call()
			{
				return Convert(Channel.Call<Channel.BigDBLoadObjectsArguments, Channel.BigDBLoadObjectsSuccess, PlayerIOError>(85, new Channel.BigDBLoadObjectsArguments{
ObjectIds = ObjectIds,
				}));
			}

			/* Method 85 : apiasynccall */
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// A second CallAsync on an instance that already has inUse set throws.
				if(inUse)
					throw new System.Exception("Caller already in use");
				
				inUse = true;
				this.onSuccess = onSuccess;
				// The reply goes to success, which converts it and forwards it to onSuccess.
				// Errors go directly to onError.
				Channel.Call<Channel.BigDBLoadObjectsArguments, Channel.BigDBLoadObjectsSuccess, PlayerIOError>(85, 
new BigDBLoadObjectsArguments
{
ObjectIds=ObjectIds,
				}, success, onError);
			}

			/// <summary>
			/// Convert runs even when onSuccess is null, so its side effects still happen.
			/// </summary>
			void success(Channel.BigDBLoadObjectsSuccess output)
			{
				T result = Convert(output);
				
				if(onSuccess != null)
					onSuccess(result);
			}
		}
	}
}
