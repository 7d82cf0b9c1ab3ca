#pragma warning disable 0664, 0219
namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{ 
		public partial class identifier104: identifier954
		{
			/// <summary>
			/// Request for the connect call that identifier124 sends as method 13. Fields are
			/// written in field-number order. A null string or list is left out entirely, so the
			/// reader keeps its default for it.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier105 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier105);
				}
				if (identifier106 != null)
				{
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier106);
				}
				// Repeated fields go out as one tag per element, not as one packed block. An empty
				// list writes nothing, just like null, so the receiver cannot tell the two apart.
				// Null elements are dropped: a list of three with one null sends two entries.
				if (identifier107 != null && identifier107.Count > 0)
				{
					foreach (identifier87 _item in identifier107)
					{
						if (_item != null)
						{
							writer.WriteTag(3, identifier958.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				if (identifier108 != null && identifier108.Count > 0)
				{
					foreach (var item in identifier108)
					{
						if (item != null)
						{
							writer.WriteTag(4, identifier958.LengthDelimited);
							writer.WriteString(item);
						} 
					}
				}
				if (identifier109 != null)
				{
					writer.WriteTag(5, identifier958.LengthDelimited);
					writer.WriteString(identifier109);
				}
				if (identifier110 != null && identifier110.Count > 0)
				{
					foreach (identifier87 _item in identifier110)
					{
						if (_item != null)
						{
							writer.WriteTag(6, identifier958.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				if (identifier111 != null && identifier111.Count > 0)
				{
					foreach (var item in identifier111)
					{
						if (item != null)
						{
							writer.WriteTag(7, identifier958.LengthDelimited);
							writer.WriteString(item);
						} 
					} 
				}
			}
			/// <summary>
			/// Reads until ReadHeader reports no further header. Field numbers are matched
			/// directly, so they must stay in step with the tags Serialize writes.
			/// </summary>
			public void Deserialize(identifier978 reader)
			{
				int _tag, field;
				identifier958 type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == identifier958.LengthDelimited)
							{
								// Scalar fields are assigned, not merged. If the same tag appears
								// twice, the last value wins.
								this.identifier105 = reader.ReadString();
							}
							else
							{
								// A known field arriving with the wrong wire type aborts the whole
								// read. identifier974 carries the field number and its name.
								throw new identifier973.identifier974(1, "GameId");
							}
							break;
						
						case 2:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier106 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(2, "ConnectionId");
							}
							break;
						
						case 3:
						
							if (type == identifier958.LengthDelimited)
							{
								// The list is created on its first element and then appended to.
								// Reading into an instance that already holds a list adds to it
								// rather than replacing it. A field absent from the input leaves
								// the list null, not empty.
								if (identifier107 == null)
								{
									identifier107 = new System.Collections.Generic.List<identifier87>();
								}
								identifier107.Add(reader.ReadMessage<identifier87>(new identifier87()));
							}
							else
							{
								throw new identifier973.identifier974(3, "AuthenticationArguments");
							} 
							break;
						
						case 4:
						
							if (type == identifier958.LengthDelimited)
							{
								if (identifier108 == null)
								{
									identifier108 = new System.Collections.Generic.List<string>();
								}
								identifier108.Add(reader.ReadString());
							}
							else
							{
								throw new identifier973.identifier974(4, "PlayerInsightSegments");
							} 
							break;
						
						case 5:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier109 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(5, "ClientAPI");
							}
							break;
						
						case 6:
						
							if (type == identifier958.LengthDelimited)
							{
								if (identifier110 == null)
								{
									identifier110 = new System.Collections.Generic.List<identifier87>();
								}
								identifier110.Add(reader.ReadMessage<identifier87>(new identifier87()));
							}
							else
							{
								throw new identifier973.identifier974(6, "ClientInfo");
							} 
							break;
						
						case 7:
						
							if (type == identifier958.LengthDelimited)
							{
								if (identifier111 == null)
								{
									identifier111 = new System.Collections.Generic.List<string>();
								}
								identifier111.Add(reader.ReadString());
							}
							else
							{
								throw new identifier973.identifier974(7, "PlayCodes");
							} 
							break;
						// Unknown field numbers are skipped with their wire type, so extra fields
						// from the sender do not break the read.
						default:
						reader.Skip(_tag, type); 
						break;							
					}
				}
			}
			/// <summary>
			/// Must add exactly what Serialize writes, under the same conditions: nulls, empty
			/// lists and null elements skipped. Otherwise the size reported through GetMessageSize
			/// disagrees with the bytes written. Example: with only GameId set and PlayCodes
			/// holding two strings, the result is GetTagSize(1) + GetStringSize(GameId), plus
			/// GetTagSize(7) + GetStringSize(code) for each of the two codes.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The cache is keyed by reference equality on sizeCacheId, and the setters do not
				// clear it. After changing a field, pass a new sizeCacheId object to get a fresh
				// size. sizeCacheId must be non-null: null matches the unset cachedSizeId and
				// returns the stored size, which is 0 on a fresh instance.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (identifier105 != null) result += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier105);
				if (identifier106 != null) result += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier106);
				if (identifier107 != null && identifier107.Count > 0)
				{
					foreach (identifier87 _item in identifier107)
					{
						if (_item != null)
						{
							// Nested messages receive the same sizeCacheId, so their cached sizes
							// belong to the same sizing pass.
							result += identifier979.GetTagSize(3) + identifier979.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (identifier108 != null && identifier108.Count > 0)
				{
					foreach (var item in identifier108)
					{
						if (item != null)
						{
							result += identifier979.GetTagSize(4) + identifier979.GetStringSize(item);
						}
					}
				}
				if (identifier109 != null) result += identifier979.GetTagSize(5) + identifier979.GetStringSize(identifier109);
				if (identifier110 != null && identifier110.Count > 0)
				{
					foreach (identifier87 _item in identifier110)
					{
						if (_item != null)
						{
							result += identifier979.GetTagSize(6) + identifier979.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (identifier111 != null && identifier111.Count > 0)
				{
					foreach (var item in identifier111)
					{
						if (item != null)
						{
							result += identifier979.GetTagSize(7) + identifier979.GetStringSize(item);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// Reply to the connect call, handed to identifier124.Convert. It holds strings, two bools,
		/// a nested identifier97, a list of identifier121 and a list of strings.
		/// </summary>
		public class identifier112: identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string authToken;
			private string userId;
			private bool showBranding;
			private string gameFSRedirectMap;
			private identifier97 playerInsightState;
			private System.Collections.Generic.List<identifier121> startDialogs;
			private bool isSocialNetworkUser;
			private System.Collections.Generic.List<string> newPlayCodes;
			public string identifier113 { get { return authToken; } set { authToken = value; } }
			public string identifier114 { get { return userId; } set { userId = value; } }
			public bool identifier115 { get { return showBranding; } set { showBranding = value; } }
			public string identifier116 { get { return gameFSRedirectMap; } set { gameFSRedirectMap = value; } }
			public identifier97 identifier117 { get { return playerInsightState; } set { playerInsightState = value; } }
			public System.Collections.Generic.List<identifier121> identifier118 { get { return startDialogs; } set { startDialogs = value; } }
			public bool identifier119 { get { return isSocialNetworkUser; } set { isSocialNetworkUser = value; } }
			public System.Collections.Generic.List<string> identifier120 { get { return newPlayCodes; } set { newPlayCodes = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier113 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier113);
				}
				if (identifier114 != null)
				{
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier114);
				}
				// A false bool is not written at all. The reader then leaves the field at false,
				// so false and absent read back the same.
				if (identifier115)
				{
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteBool(identifier115);
				}
				if (identifier116 != null)
				{
					writer.WriteTag(4, identifier958.LengthDelimited);
					writer.WriteString(identifier116);
				}
				if (identifier117 != null)
				{
					writer.WriteTag(5, identifier958.LengthDelimited);
					writer.WriteMessage(identifier117, sizeCacheId);
				}
				if (@startDialogs != null && @startDialogs.Count > 0)
				{
					foreach (identifier121 _item in @startDialogs)
					{
						if (_item != null)
						{
							writer.WriteTag(6, identifier958.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				if (identifier119)
				{
					writer.WriteTag(7, identifier958.Varint);
					writer.WriteBool(identifier119);
				}
				if (@newPlayCodes != null && @newPlayCodes.Count > 0)
				{
					foreach (var item in @newPlayCodes)
					{
						if (item != null)
						{
							writer.WriteTag(8, identifier958.LengthDelimited);
							writer.WriteString(item);
						} 
					}
				}
			}
			public void Deserialize(identifier978 reader)
			{
				int _tag, field;
				identifier958 type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier113 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(1, "Token");
							}
							break;
						
						case 2:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier114 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(2, "UserId");
							}
							break;
						
						case 3:
						
							if (type == identifier958.Varint)
							{
								this.identifier115 = reader.ReadBool();
							}
							else
							{
								throw new identifier973.identifier974(3, "ShowBranding");
							}
							break;
						
						case 4:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier116 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(4, "GameFSRedirectMap");
							}
							break;
						
						case 5:
						
							if (type == identifier958.LengthDelimited)
							{
								// A second field 5 replaces the earlier message with a freshly
								// read one instead of merging into it.
								this.identifier117 = reader.ReadMessage<identifier97>(new identifier97());
							}
							else
							{
								throw new identifier973.identifier974(5, "PlayerInsightState");
							}
							break;
						
						case 6:
						
							if (type == identifier958.LengthDelimited)
							{
								if (@startDialogs == null)
								{
									@startDialogs = new System.Collections.Generic.List<identifier121>();
								}
								@startDialogs.Add(reader.ReadMessage<identifier121>(new identifier121()));
							}
							else
							{
								throw new identifier973.identifier974(6, "StartDialogs");
							} 
							break;
						
						case 7:
						
							if (type == identifier958.Varint)
							{
								this.identifier119 = reader.ReadBool();
							}
							else
							{
								throw new identifier973.identifier974(7, "IsSocialNetworkUser");
							}
							break;
						
						case 8:
						
							if (type == identifier958.LengthDelimited)
							{
								if (@newPlayCodes == null)
								{
									@newPlayCodes = new System.Collections.Generic.List<string>();
								}
								@newPlayCodes.Add(reader.ReadString());
							}
							else
							{
								throw new identifier973.identifier974(8, "NewPlayCodes");
							} 
							break;
						default:
						reader.Skip(_tag, type); 
						break;							
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (identifier113 != null) result += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier113);
				if (identifier114 != null) result += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier114);
				if (identifier115) result += identifier979.GetTagSize(3) + identifier979.GetBoolSize(identifier115);
				if (identifier116 != null) result += identifier979.GetTagSize(4) + identifier979.GetStringSize(identifier116);
				if (identifier117 != null) result += identifier979.GetTagSize(5) + identifier979.GetMessageSize(identifier117, sizeCacheId);
				if (@startDialogs != null && @startDialogs.Count > 0)
				{
					foreach (identifier121 _item in @startDialogs)
					{
						if (_item != null)
						{
							result += identifier979.GetTagSize(6) + identifier979.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (identifier119) result += identifier979.GetTagSize(7) + identifier979.GetBoolSize(identifier119);
				if (@newPlayCodes != null && @newPlayCodes.Count > 0)
				{
					foreach (var item in @newPlayCodes)
					{
						if (item != null)
						{
							result += identifier979.GetTagSize(8) + identifier979.GetStringSize(item);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// A named entry with a list of identifier87 arguments, carried as repeated field 6 of
		/// identifier112. Empty or null Arguments write only the name.
		/// </summary>
		public class identifier121: identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string name;
			private System.Collections.Generic.List<identifier87> arguments;
			public string identifier122 { get { return name; } set { name = value; } }
			public System.Collections.Generic.List<identifier87> identifier123 { get { return arguments; } set { arguments = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier122 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier122);
				}
				if (@arguments != null && @arguments.Count > 0)
				{
					foreach (identifier87 _item in @arguments)
					{
						if (_item != null)
						{
							writer.WriteTag(2, identifier958.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
			}
			public void Deserialize(identifier978 reader)
			{
				int _tag, field;
				identifier958 type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier122 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(1, "Name");
							}
							break;
						
						case 2:
						
							if (type == identifier958.LengthDelimited)
							{
								if (@arguments == null)
								{
									@arguments = new System.Collections.Generic.List<identifier87>();
								}
								@arguments.Add(reader.ReadMessage<identifier87>(new identifier87()));
							}
							else
							{
								throw new identifier973.identifier974(2, "Arguments");
							} 
							break;
						default:
						reader.Skip(_tag, type); 
						break;							
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (identifier122 != null) result += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier122);
				if (@arguments != null && @arguments.Count > 0)
				{
					foreach (identifier87 _item in @arguments)
					{
						if (_item != null)
						{
							result += identifier979.GetTagSize(2) + identifier979.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// Caller for method 13. It builds an identifier104 from the public fields and turns the
		/// identifier112 reply into T through Convert. Channel and the request fields must be set
		/// before either call.
		/// </summary>
		public abstract class identifier124<T> 
		{
			public identifier76 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string GameId;
			public string ConnectionId;
			public System.Collections.Generic.Dictionary<string, string> AuthenticationArguments;
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public string ClientAPI;
			public System.Collections.Generic.Dictionary<string, string> ClientInfo;
			public System.Collections.Generic.List<string> PlayCodes;
			public abstract T Convert(identifier112 @output);
			public T Call()
			{
				// The synchronous path neither checks nor sets inUse. It can run any number of
				// times, including while a CallAsync on the same instance is still pending.
				// Dictionaries pass through identifier0.Convert to become identifier87 lists. Both
				// string lists are assigned by reference.
				return Convert(Channel.Call<identifier104, identifier112, PlayerIOError>(13, new identifier104 {identifier105 = GameId, identifier106 = ConnectionId, identifier107 = identifier0.Convert(AuthenticationArguments), identifier108 = PlayerInsightSegments, identifier109 = ClientAPI, identifier110 = identifier0.Convert(ClientInfo), identifier111 = PlayCodes}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// inUse is set here and never cleared anywhere in this class. Each instance
				// therefore accepts one CallAsync, and any later one throws, even after the first
				// has finished. Use a new instance for each async call.
				if (!inUse)
				{
					inUse = true;
					// onSuccess is stored before the request is issued, because success reads this
					// field when the reply arrives.
					this.onSuccess = onSuccess;
					Channel.Call<identifier104, identifier112, PlayerIOError>(13, new identifier104 {identifier105 = GameId, identifier106 = ConnectionId, identifier107 = identifier0.Convert(AuthenticationArguments), identifier108 = PlayerInsightSegments, identifier109 = ClientAPI, identifier110 = identifier0.Convert(ClientInfo), identifier111 = PlayCodes}, success, onError);
				}else{
					throw new System.Exception("Caller already in use");
				}
			}
			private void success(identifier112 @output)
			{
				// Convert runs even when onSuccess is null. onError goes straight to the channel
				// and never passes through this method.
				T a = Convert(@output);
				if (onSuccess != null) onSuccess(a);
			}
		} 
		/// <summary>
		/// Request for the create-room call that identifier133 sends as method 21. Visible and
		/// IsDevRoom are written only when true, following the same bool rule as identifier112.
		/// </summary>
		public class identifier125: identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string roomId;
			private string roomType;
			private bool visible;
			private System.Collections.Generic.List<identifier87> roomData;
			private bool isDevRoom;
			public string identifier126 { get { return roomId; } set { roomId = value; } }
			public string identifier127 { get { return roomType; } set { roomType = value; } }
			public bool identifier128 { get { return visible; } set { visible = value; } }
			public System.Collections.Generic.List<identifier87> identifier129 { get { return roomData; } set { roomData = value; } }
			public bool identifier130 { get { return isDevRoom; } set { isDevRoom = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier126 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier126);
				}
				if (identifier127 != null)
				{
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier127);
				}
				if (identifier128)
				{
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteBool(identifier128);
				}
				if (@roomData != null && @roomData.Count > 0)
				{
					foreach (identifier87 _item in @roomData)
					{
						if (_item != null)
						{
							writer.WriteTag(4, identifier958.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				if (identifier130)
				{
					writer.WriteTag(5, identifier958.Varint);
					writer.WriteBool(identifier130);
				}
			}
			public void Deserialize(identifier978 reader)
			{
				int _tag, field;
				identifier958 type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier126 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(1, "RoomId");
							}
							break;
						
						case 2:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier127 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(2, "RoomType");
							}
							break;
						
						case 3:
						
							if (type == identifier958.Varint)
							{
								this.identifier128 = reader.ReadBool();
							}
							else
							{
								throw new identifier973.identifier974(3, "Visible");
							}
							break;
						
						case 4:
						
							if (type == identifier958.LengthDelimited)
							{
								if (@roomData == null)
								{
									@roomData = new System.Collections.Generic.List<identifier87>();
								}
								@roomData.Add(reader.ReadMessage<identifier87>(new identifier87()));
							}
							else
							{
								throw new identifier973.identifier974(4, "RoomData");
							} 
							break;
						
						case 5:
						
							if (type == identifier958.Varint)
							{
								this.identifier130 = reader.ReadBool();
							}
							else
							{
								throw new identifier973.identifier974(5, "IsDevRoom");
							}
							break;
						default:
						reader.Skip(_tag, type); 
						break;							
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (identifier126 != null) result += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier126);
				if (identifier127 != null) result += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier127);
				if (identifier128) result += identifier979.GetTagSize(3) + identifier979.GetBoolSize(identifier128);
				if (@roomData != null && @roomData.Count > 0)
				{
					foreach (identifier87 _item in @roomData)
					{
						if (_item != null)
						{
							result += identifier979.GetTagSize(4) + identifier979.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (identifier130) result += identifier979.GetTagSize(5) + identifier979.GetBoolSize(identifier130);
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// Reply to the create-room call, holding only the room id. A reply without field 1 leaves
		/// identifier132 null.
		/// </summary>
		public class identifier131: identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string roomId;
			public string identifier132 { get { return roomId; } set { roomId = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier132 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier132);
				}
			}
			public void Deserialize(identifier978 reader)
			{
				int _tag, field;
				identifier958 type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier132 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(1, "RoomId");
							}
							break;
						default:
						reader.Skip(_tag, type); 
						break;							
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (identifier132 != null) result += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier132);
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// Caller for method 21. It follows the same pattern as identifier124: Call may repeat, but
		/// CallAsync works once per instance, and RoomData goes through identifier0.Convert.
		/// </summary>
		public abstract class identifier133<T> 
		{
			public identifier76 Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			public string RoomId;
			public string RoomType;
			public bool Visible;
			public System.Collections.Generic.Dictionary<string, string> RoomData;
			public bool IsDevRoom;
			public abstract T Convert(identifier131 @output);
			public T Call()
			{
				// Visible and IsDevRoom are copied as plain bools. A false value is then left out
				// on the wire by identifier125.Serialize.
				return Convert(Channel.Call<identifier125, identifier131, PlayerIOError>(21, new identifier125 {identifier126 = RoomId, identifier127 = RoomType, identifier128 = Visible, identifier129 = identifier0.Convert(RoomData), identifier130 = IsDevRoom}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<identifier125, identifier131, PlayerIOError>(21, new identifier125 {identifier126 = RoomId, identifier127 = RoomType, identifier128 = Visible, identifier129 = identifier0.Convert(RoomData), identifier130 = IsDevRoom}, success, onError);
				}else{
					throw new System.Exception("Caller already in use");
				}
			}
			private void success(identifier131 @output)
			{
				T a = Convert(@output);
				if (onSuccess != null) onSuccess(a);
			}
		} 
		/// <summary>
		/// Request holding a room id, repeated identifier87 join data in field 2 and a dev-room
		/// flag in field 3. Sizing and reading follow the same null, empty-list and false-bool
		/// rules as the messages above.
		/// </summary>
		public class identifier134: identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string roomId;
			private System.Collections.Generic.List<identifier87> joinData;
			private bool isDevRoom;
			public string identifier135 { get { return roomId; } set { roomId = value; } }
			public System.Collections.Generic.List<identifier87> identifier136 { get { return joinData; } set { joinData = value; } }
			public bool identifier137 { get { return isDevRoom; } set { isDevRoom = value; } }
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier135 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier135);
				}
				if (@joinData != null && @joinData.Count > 0)
				{
					foreach (identifier87 _item in @joinData)
					{
						if (_item != null)
						{
							writer.WriteTag(2, identifier958.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				// Sent only when true, so a reader cannot tell false from absent.
				if (identifier137)
				{
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteBool(identifier137);
				}
			}
			public void Deserialize(identifier978 reader)
			{
				int _tag, field;
				identifier958 type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == identifier958.LengthDelimited)
							{
								this.identifier135 = reader.ReadString();
							}
							else
							{
								throw new identifier973.identifier974(1, "RoomId");
							}
							break;
						
						case 2:
						
							if (type == identifier958.LengthDelimited)
							{
								if (@joinData == null)
								{
									@joinData = new System.Collections.Generic.List<identifier87>();
								}
								@joinData.Add(reader.ReadMessage<identifier87>(new identifier87()));
							}
							else
							{
								throw new identifier973.identifier974(2, "JoinData");
							} 
							break;
						
						case 3:
						
							if (type == identifier958.Varint)
							{
								this.identifier137 = reader.ReadBool();
							}
							else
							{
								throw new identifier973.identifier974(3, "IsDevRoom");
							}
							break;
						default:
						reader.Skip(_tag, type); 
						break;							
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (identifier135 != null) result += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier135);
				if (@joinData != null && @joinData.Count > 0)
				{
					foreach (identifier87 _item in @joinData)
					{
						if (_item != null)
						{
							result += identifier979.GetTagSize(2) + identifier979.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (identifier137) result += identifier979.GetTagSize(3) + identifier979.GetBoolSize(identifier137);
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		public partial class identifier138: identifier954
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string gameFSId;
			private System.Collections.Generic.List<identifier141> endpoints;
			public string identifier139 { get { return gameFSId; } set { gameFSId = value; } }
		}
	}
}
