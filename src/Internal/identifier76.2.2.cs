using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		public partial class identifier217 : identifier954
		{
			/// <summary>
			/// The token last passed to CalculateSize, and the size computed for it.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 218 : Objects */
			System.Collections.Generic.List<identifier76.identifier219> objects;
			
			/* Tag 1: repeated objects */
			public System.Collections.Generic.List<identifier76.identifier219> identifier218
			{
				get { return objects; }
				set { objects = value; }
			}
			
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				// One length-delimited tag 1 record per non-null entry, in list order. Null
				// entries are skipped here and in CalculateSize alike.
				if (identifier218 != null && identifier218.Count > 0) {
					foreach(var element in identifier218) {
						if (element != null)	{
							writer.WriteTag(1, identifier958.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}
			
			public void Deserialize(identifier978 reader)
			{
				int field;
				identifier958 type;
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(1, "Objects");
					}
					// If no tag 1 arrives, the list stays null, so readers must handle null as
					// well as empty.
					if (identifier218 == null) {
						identifier218 = new global::System.Collections.Generic.List<identifier76.identifier219>();
					}
					identifier218.Add(reader.ReadMessage<identifier76.identifier219>(new identifier76.identifier219()));
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (identifier218 != null && identifier218.Count > 0) {
					foreach (var element in identifier218) {
						if (element == null)	{
							continue;
						}
						result += identifier979.GetTagSize(1) +
						identifier979.GetMessageSize(element, sizeCacheId);
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		public partial class identifier219 : identifier954
		{
			/// <summary>
			/// A stored object: key, version, a property list and a creator number.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 220 : Key */
			string key;
			/* Name 221 : Version */
			string version;
			/* Name 222 : Properties */
			System.Collections.Generic.List<identifier198> properties;
			/* Name 223 : Creator */
			uint creator;
			
			/* Tag 1: optional string key */
			public string identifier220
			{
				get { return key; }
				set { key = value; }
			}
			
			/* Tag 2: optional string version */
			public string identifier221
			{
				get { return version; }
				set { version = value; }
			}
			
			/* Tag 3: repeated properties */
			public System.Collections.Generic.List<identifier198> identifier222
			{
				get { return properties; }
				set { properties = value; }
			}
			
			/* Tag 4: optional uint32 creator */
			public uint identifier223
			{
				get { return creator; }
				set { creator = value; }
			}
			
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				// Null strings are omitted, but an empty key or version is still written and reads
				// back as empty, not null.
				if (identifier220 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(this.identifier220);
				}
				if (identifier221 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(this.identifier221);
				}
				if (identifier222 != null && identifier222.Count > 0) {
					foreach(var element in identifier222) {
						if (element != null)	{
							writer.WriteTag(3, identifier958.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
				// Creator 0 is not sent and reads back as 0.
				if (identifier223 != 0) {
					writer.WriteTag(4, identifier958.Varint);
					writer.WriteUInt32(identifier223);
				}
			}
			
			public void Deserialize(identifier978 reader)
			{
				int field;
				identifier958 type;
				while (reader.ReadHeader(out field, out type))
				switch (field) {
				default:
					reader.Skip(field, type);
					break;
				case 1:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(1, "Key");
					}
					identifier220 = reader.ReadString();
					break;
				case 2:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(2, "Version");
					}
					identifier221 = reader.ReadString();
					break;
				case 3:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(3, "Properties");
					}
					if (identifier222 == null) {
						identifier222 = new global::System.Collections.Generic.List<identifier76.identifier198>();
					}
					identifier222.Add(reader.ReadMessage<identifier76.identifier198>(new identifier76.identifier198()));
					break;
				case 4:
					if (type != identifier958.Varint) {
						throw new identifier973.identifier974(4, "Creator");
					}
					identifier223 = reader.ReadUInt32();
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (identifier220 != null) {
					result += identifier979.GetTagSize(1) + 
					identifier979.GetStringSize(this.identifier220);
				}
				if (identifier221 != null) {
					result += identifier979.GetTagSize(2) + 
					identifier979.GetStringSize(this.identifier221);
				}
				if (identifier222 != null && identifier222.Count > 0) {
					foreach (var element in identifier222) {
						if (element == null)	{
							continue;
						}
						result += identifier979.GetTagSize(3) +
						identifier979.GetMessageSize(element, sizeCacheId);
					}
				}

				if (identifier223 != 0) {
					result += identifier979.GetTagSize(4) + 
					identifier979.GetUInt32Size(identifier223);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		public abstract partial class identifier225<T>
		{
			/// <summary>
			/// Must be set before Call or CallAsync, because both dereference it.
			/// </summary>
			public identifier76 Channel;
			
			bool inUse;
			
			Callback<T> onSuccess;
			public System.Collections.Generic.List<identifier76.identifier194> Objects;
			public bool LoadExisting;

			/// <summary>
			/// Maps the raw response to the caller's result type. Both Call and the async success
			/// path use it.
			/// </summary>
			public abstract T Convert(identifier76.identifier217 output);

			/* Method 82 : apicall */
			public T Call()
			{
				// Method number 82 selects the remote operation. Objects and LoadExisting are read
				// at the moment the request is built.
				return Convert(Channel.Call<identifier76.identifier191, identifier76.identifier217, PlayerIOError>(82, new identifier76.identifier191{
Objects = Objects, 
LoadExisting = LoadExisting,
				}));
			}

			/* Method 82 : apiasynccall */
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// A second CallAsync on the same instance throws, because success does not clear
				// the flag. Call neither checks nor sets it.
				if(inUse)
					throw new System.Exception("Caller already in use");
				
				inUse = true;
				// Kept in a field because the channel is handed the instance method success, which
				// forwards to it.
				this.onSuccess = onSuccess;
				Channel.Call<identifier76.identifier191, identifier76.identifier217, PlayerIOError>(82, 
new identifier191
{
Objects=Objects,
LoadExisting=LoadExisting,
				}, success, onError);
			}

			void success(identifier76.identifier217 output)
			{
				// Convert runs before the user callback, so if Convert throws, onSuccess is not
				// called. A null onSuccess is allowed: the result is converted and then discarded.
				T result = Convert(output);
				
				if(onSuccess != null)
					onSuccess(result);
			}
		}
	}
}
