using System.Collections.Generic;
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		public partial class identifier226 : identifier954
		{
			/// <summary>
			/// Request body: a list of table and key lookups, each written as its own tag 1 record.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 227 : ObjectIds */
			System.Collections.Generic.List<identifier76.identifier228> objectIds;
			
			/* Tag 1: repeated objectIds */
			public System.Collections.Generic.List<identifier76.identifier228> identifier227
			{
				get { return objectIds; }
				set { objectIds = value; }
			}
			
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				// Null lookups are skipped here and in CalculateSize, so they never reach the
				// wire.
				if (identifier227 != null && identifier227.Count > 0) {
					foreach(var element in identifier227) {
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
						throw new identifier973.identifier974(1, "ObjectIds");
					}
					// The list is created lazily. An absent tag 1 leaves it null, and an existing
					// list is appended to.
					if (identifier227 == null) {
						identifier227 = new global::System.Collections.Generic.List<identifier76.identifier228>();
					}
					identifier227.Add(reader.ReadMessage<identifier76.identifier228>(new identifier76.identifier228()));
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (identifier227 != null && identifier227.Count > 0) {
					foreach (var element in identifier227) {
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
		
		public partial class identifier228 : identifier954
		{
			/// <summary>
			/// One lookup: a table name plus any number of keys. The keys keep their order on the
			/// wire.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 229 : Table */
			string table;
			/* Name 230 : Keys */
			System.Collections.Generic.List<string> keys;
			
			/* Tag 1: optional string table */
			public string identifier229
			{
				get { return table; }
				set { table = value; }
			}
			
			/* Tag 2: repeated string keys */
			public System.Collections.Generic.List<string> identifier230
			{
				get { return keys; }
				set { keys = value; }
			}
			
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier229 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(this.identifier229);
				}
				// Null keys are dropped here and in CalculateSize. An empty string is still sent
				// as a key.
				if (identifier230 != null && identifier230.Count > 0) {
					foreach(var element in identifier230) {
						if (element != null)	{
							writer.WriteTag(2, identifier958.LengthDelimited);
							writer.WriteString(element);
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
						throw new identifier973.identifier974(1, "Table");
					}
					identifier229 = reader.ReadString();
					break;
				case 2:
					if (type != identifier958.LengthDelimited) {
						throw new identifier973.identifier974(2, "Keys");
					}
					// Keys accumulate across repeated tag 2 records; each one adds a single
					// string.
					if (identifier230 == null) {
						identifier230 = new global::System.Collections.Generic.List<string>();
					}
					identifier230.Add(reader.ReadString());
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				// A cache hit happens only for the same token object. Strings have no nested
				// messages, so the token only covers this object.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (identifier229 != null) {
					result += identifier979.GetTagSize(1) + 
					identifier979.GetStringSize(this.identifier229);
				}
				if (identifier230 != null && identifier230.Count > 0) {
					foreach (var item in identifier230) {
						if (item != null)	{
							result += identifier979.GetTagSize(2) + identifier979.GetStringSize(item);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}
		}
		
		public partial class identifier231 : identifier954
		{
			/// <summary>
			/// Response: a repeated list of stored objects (identifier219) under tag 1, in the same
			/// layout as identifier217.
			/// </summary>
			object cachedSizeId;
			int cachedSize;
			/* Name 232 : Objects */
			System.Collections.Generic.List<identifier76.identifier219> objects;
			
			/* Tag 1: repeated objects */
			public System.Collections.Generic.List<identifier76.identifier219> identifier232
			{
				get { return objects; }
				set { objects = value; }
			}
			
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier232 != null && identifier232.Count > 0) {
					foreach(var element in identifier232) {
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
					// A missing tag 1 leaves the list null, and Convert receives it that way.
					if (identifier232 == null) {
						identifier232 = new global::System.Collections.Generic.List<identifier76.identifier219>();
					}
					identifier232.Add(reader.ReadMessage<identifier76.identifier219>(new identifier76.identifier219()));
					break;
				}
			}
			
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int result = 0;
				if (identifier232 != null && identifier232.Count > 0) {
					foreach (var element in identifier232) {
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
		
		public abstract partial class identifier233<T>
		{
			/// <summary>
			/// Must be assigned before Call or CallAsync.
			/// </summary>
			public identifier76 Channel;
			
			bool inUse;
			
			Callback<T> onSuccess;
			public System.Collections.Generic.List<identifier76.identifier228> ObjectIds;

			public abstract T Convert(identifier76.identifier231 output);

			/* Method 85 : apicall */
			public T Call()
			{
				// Method 85. The ObjectIds list is placed in the request by reference, not copied.
				return Convert(Channel.Call<identifier76.identifier226, identifier76.identifier231, PlayerIOError>(85, new identifier76.identifier226{
identifier227 = ObjectIds,
				}));
			}

			/* Method 85 : apiasynccall */
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// Only one CallAsync per instance, because success does not reset the flag. Call
				// is unaffected.
				if(inUse)
					throw new System.Exception("Caller already in use");
				
				inUse = true;
				this.onSuccess = onSuccess;
				Channel.Call<identifier76.identifier226, identifier76.identifier231, PlayerIOError>(85, 
new identifier226
{
identifier227=ObjectIds,
				}, success, onError);
			}

			void success(identifier76.identifier231 output)
			{
				T result = Convert(output);
				
				// A null onSuccess is tolerated. Errors go to onError, which is passed to the
				// channel unchanged.
				if(onSuccess != null)
					onSuccess(result);
			}
		}
	}
}
