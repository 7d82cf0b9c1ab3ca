/*
 * Encodes and decodes, in the protocol buffer wire format, the request and reply messages for a
 * connect call, a create-room call and a join-room request, and wraps the two calls in caller
 * classes. Each message class follows one pattern. Serialize writes the fields that are present,
 * in field-number order. Deserialize reads tagged fields until the stream ends and rejects a known
 * field that arrives with the wrong wire type. CalculateSize adds up the same fields as Serialize
 * and caches the total per sizeCacheId. A caller copies its public fields into a request, passes
 * it to Channel.Call with a method number, and hands the decoded reply to the subclass's Convert.
 */
#pragma warning disable 0664, 0219
namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{ 
		public partial class AuthenticateArguments: IMessageLite
		{
			/// <summary>
			/// Request for the connect call that AuthenticateCaller sends as method 13. Fields are
			/// written in field-number order. A null string or list is left out entirely, so the
			/// reader keeps its default for it.
			/// </summary>
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (GameId != null)
				{
					// Field 1 is length-delimited, so its tag byte on the wire is (1 << 3) | 2 =
					// 10. After the tag come a varint length and the UTF-8 bytes of the string.
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(GameId);
				}
				if (ConnectionId != null)
				{
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(ConnectionId);
				}
				// An empty list and a null list both produce no bytes. After a round trip, an
				// empty list therefore comes back as null, because Deserialize creates the list
				// only when an item arrives.
				if (AuthenticationArguments != null && AuthenticationArguments.Count > 0)
				{
					// Each pair is written as a separate field-3 entry with its own tag, so three
					// pairs cost three tags. List order is kept, because Deserialize appends
					// entries in the order they are read.
					foreach (KeyValuePair _item in AuthenticationArguments)
					{
						// Null items are skipped here and in CalculateSize alike. A list of a,
						// null, b sends two entries and reads back as two.
						if (_item != null)
						{
							writer.WriteTag(3, WireFormat.LengthDelimited);
							// The same sizeCacheId is handed to the nested KeyValuePair, so its
							// size is computed under the same id as this message.
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
				{
					// Each string gets its own field-4 tag, and a null entry is dropped. The same
					// pattern holds for PlayCodes in field 7.
					foreach (var item in PlayerInsightSegments)
					{
						if (item != null)
						{
							writer.WriteTag(4, WireFormat.LengthDelimited);
							writer.WriteString(item);
						} 
					}
				}
				if (ClientAPI != null)
				{
					writer.WriteTag(5, WireFormat.LengthDelimited);
					writer.WriteString(ClientAPI);
				}
				if (ClientInfo != null && ClientInfo.Count > 0)
				{
					// ClientInfo uses the same per-pair, null-skipping rule as
					// AuthenticationArguments, but under field 6.
					foreach (KeyValuePair _item in ClientInfo)
					{
						if (_item != null)
						{
							writer.WriteTag(6, WireFormat.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				if (PlayCodes != null && PlayCodes.Count > 0)
				{
					foreach (var item in PlayCodes)
					{
						if (item != null)
						{
							writer.WriteTag(7, WireFormat.LengthDelimited);
							writer.WriteString(item);
						} 
					} 
				}
			}
			public void Deserialize(CodedInputStream reader)
			{
				// ReadHeader gives the field number in _tag and the wire type separately. The loop
				// ends when ReadHeader returns false.
				int _tag, field;
				WireFormat type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						// Scalar fields are assigned, not appended, so if field 1 arrives twice
						// the later value replaces the earlier one.
						case 1:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.GameId = reader.ReadString();
							}
							else
							{
								// A known field arriving with the wrong wire type aborts the whole
								// read. InvalidArgument carries the field number and its name.
								throw new ProtocolBufferException.InvalidArgument(1, "GameId");
							}
							break;
						
						case 2:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.ConnectionId = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(2, "ConnectionId");
							}
							break;
						
						case 3:
						
							// Repeated fields accept only the length-delimited wire type. Any
							// other type for field 3 throws, just as it does for a scalar.
							if (type == WireFormat.LengthDelimited)
							{
								// The list is created on the first field-3 entry only. An existing
								// list is not cleared, so deserializing into an instance that
								// already holds items appends to them.
								if (AuthenticationArguments == null)
								{
									AuthenticationArguments = new System.Collections.Generic.List<KeyValuePair>();
								}
								AuthenticationArguments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(3, "AuthenticationArguments");
							} 
							break;
						
						case 4:
						
							if (type == WireFormat.LengthDelimited)
							{
								if (PlayerInsightSegments == null)
								{
									PlayerInsightSegments = new System.Collections.Generic.List<string>();
								}
								PlayerInsightSegments.Add(reader.ReadString());
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(4, "PlayerInsightSegments");
							} 
							break;
						
						case 5:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.ClientAPI = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(5, "ClientAPI");
							}
							break;
						
						case 6:
						
							if (type == WireFormat.LengthDelimited)
							{
								if (ClientInfo == null)
								{
									ClientInfo = new System.Collections.Generic.List<KeyValuePair>();
								}
								ClientInfo.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(6, "ClientInfo");
							} 
							break;
						
						case 7:
						
							if (type == WireFormat.LengthDelimited)
							{
								if (PlayCodes == null)
								{
									PlayCodes = new System.Collections.Generic.List<string>();
								}
								PlayCodes.Add(reader.ReadString());
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(7, "PlayCodes");
							} 
							break;
						// Unknown field numbers are skipped according to their wire type rather
						// than rejected. A message carrying fields above 7 still reads, and the
						// extra fields are lost.
						default:
						reader.Skip(_tag, type); 
						break;							
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// The cache is keyed by reference equality on sizeCacheId. A second call with the
				// same id object returns the stored total without reading the fields again, so
				// fields changed between the two calls are not counted.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				// Each term pairs a tag size with a value size for exactly what Serialize writes.
				// For GameId "abc", the wire bytes are one tag byte, one length byte and three
				// characters, five in all.
				if (GameId != null) result += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(GameId);
				if (ConnectionId != null) result += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(ConnectionId);
				// These conditions mirror Serialize branch for branch, including the skipping of
				// null items, so that the total matches the bytes written. Change both methods
				// together.
				if (AuthenticationArguments != null && AuthenticationArguments.Count > 0)
				{
					foreach (KeyValuePair _item in AuthenticationArguments)
					{
						if (_item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0)
				{
					foreach (var item in PlayerInsightSegments)
					{
						if (item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetStringSize(item);
						}
					}
				}
				if (ClientAPI != null) result += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetStringSize(ClientAPI);
				if (ClientInfo != null && ClientInfo.Count > 0)
				{
					foreach (KeyValuePair _item in ClientInfo)
					{
						if (_item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (PlayCodes != null && PlayCodes.Count > 0)
				{
					foreach (var item in PlayCodes)
					{
						if (item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(7) + CodedOutputStreamComputeSize.GetStringSize(item);
						}
					}
				}
				// The total is stored with its id only after every field has been added. A nested
				// size call that throws therefore leaves the previous cache entry in place.
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// Reply to the connect call, handed to AuthenticateCaller.Convert. It holds strings, two bools,
		/// a nested PlayerInsightState, a list of StartDialog and a list of strings.
		/// </summary>
		public class AuthenticateSuccess: IMessageLite
		{
			/// <summary>
			/// These two fields hold the last CalculateSize total and the id object it was computed
			/// under. Both start at their defaults.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			
			private string authToken;
			private string userId;
			private bool showBranding;
			private string gameFSRedirectMap;
			private PlayerInsightState playerInsightState;
			private System.Collections.Generic.List<StartDialog> startDialogs;
			private bool isSocialNetworkUser;
			private System.Collections.Generic.List<string> newPlayCodes;
			/// <summary>
			/// Token wraps the authToken field. The name Token is also the one reported in the
			/// field-1 read error.
			/// </summary>
			public string Token { get { return authToken; } set { authToken = value; } }
			public string UserId { get { return userId; } set { userId = value; } }
			public bool ShowBranding { get { return showBranding; } set { showBranding = value; } }
			public string GameFSRedirectMap { get { return gameFSRedirectMap; } set { gameFSRedirectMap = value; } }
			public PlayerInsightState PlayerInsightState { get { return playerInsightState; } set { playerInsightState = value; } }
			public System.Collections.Generic.List<StartDialog> StartDialogs { get { return startDialogs; } set { startDialogs = value; } }
			public bool IsSocialNetworkUser { get { return isSocialNetworkUser; } set { isSocialNetworkUser = value; } }
			public System.Collections.Generic.List<string> NewPlayCodes { get { return newPlayCodes; } set { newPlayCodes = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (Token != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Token);
				}
				if (UserId != null)
				{
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(UserId);
				}
				// A false bool is never written, so the reader cannot tell false from absent: both
				// leave ShowBranding false.
				if (ShowBranding)
				{
					// Bools travel as varints. The tag for field 3 is (3 << 3) | 0 = 24, followed
					// by a single value byte.
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteBool(ShowBranding);
				}
				if (GameFSRedirectMap != null)
				{
					writer.WriteTag(4, WireFormat.LengthDelimited);
					writer.WriteString(GameFSRedirectMap);
				}
				// A null PlayerInsightState is omitted. A non-null one is always written as a
				// nested length-delimited message, even if none of its own fields are set.
				if (PlayerInsightState != null)
				{
					writer.WriteTag(5, WireFormat.LengthDelimited);
					writer.WriteMessage(PlayerInsightState, sizeCacheId);
				}
				// The @ prefix is only C# identifier syntax; @startDialogs is the same field that
				// the StartDialogs property wraps.
				if (@startDialogs != null && @startDialogs.Count > 0)
				{
					foreach (StartDialog _item in @startDialogs)
					{
						if (_item != null)
						{
							writer.WriteTag(6, WireFormat.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				// IsSocialNetworkUser follows the same rule as ShowBranding: it is written as
				// field 7 only when true.
				if (IsSocialNetworkUser)
				{
					writer.WriteTag(7, WireFormat.Varint);
					writer.WriteBool(IsSocialNetworkUser);
				}
				// NewPlayCodes is the last field, 8. It uses one tag per non-null string, and a
				// null or empty list is left out.
				if (@newPlayCodes != null && @newPlayCodes.Count > 0)
				{
					foreach (var item in @newPlayCodes)
					{
						if (item != null)
						{
							writer.WriteTag(8, WireFormat.LengthDelimited);
							writer.WriteString(item);
						} 
					}
				}
			}
			public void Deserialize(CodedInputStream reader)
			{
				int _tag, field;
				WireFormat type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.Token = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Token");
							}
							break;
						
						case 2:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.UserId = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(2, "UserId");
							}
							break;
						
						case 3:
						
							// Field 3 must arrive as a varint. A length-delimited field 3 throws
							// instead of being skipped.
							if (type == WireFormat.Varint)
							{
								this.ShowBranding = reader.ReadBool();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(3, "ShowBranding");
							}
							break;
						
						case 4:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.GameFSRedirectMap = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(4, "GameFSRedirectMap");
							}
							break;
						
						case 5:
						
							if (type == WireFormat.LengthDelimited)
							{
								// A fresh PlayerInsightState is filled from the nested bytes and
								// replaces any earlier one, so a repeated field 5 keeps only the
								// last value.
								this.PlayerInsightState = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(5, "PlayerInsightState");
							}
							break;
						
						case 6:
						
							if (type == WireFormat.LengthDelimited)
							{
								// The StartDialogs list is created lazily and appended to. A reply
								// with no field-6 entries leaves StartDialogs null.
								if (@startDialogs == null)
								{
									@startDialogs = new System.Collections.Generic.List<StartDialog>();
								}
								@startDialogs.Add(reader.ReadMessage<StartDialog>(new StartDialog()));
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(6, "StartDialogs");
							} 
							break;
						
						case 7:
						
							if (type == WireFormat.Varint)
							{
								this.IsSocialNetworkUser = reader.ReadBool();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(7, "IsSocialNetworkUser");
							}
							break;
						
						case 8:
						
							if (type == WireFormat.LengthDelimited)
							{
								if (@newPlayCodes == null)
								{
									@newPlayCodes = new System.Collections.Generic.List<string>();
								}
								@newPlayCodes.Add(reader.ReadString());
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(8, "NewPlayCodes");
							} 
							break;
						// Fields numbered above 8, or 0, fall through to Skip and are dropped
						// silently.
						default:
						reader.Skip(_tag, type); 
						break;							
					}
				}
			}
			public int CalculateSize(object sizeCacheId)
			{
				// The same reference-keyed cache applies here. Serializing nested messages under
				// one id lets each level reuse its stored total.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (Token != null) result += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Token);
				if (UserId != null) result += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(UserId);
				// In the wire format, a true bool field takes two bytes: one tag byte and one
				// value byte. A false bool adds nothing.
				if (ShowBranding) result += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetBoolSize(ShowBranding);
				if (GameFSRedirectMap != null) result += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetStringSize(GameFSRedirectMap);
				// The nested state is sized under the caller's sizeCacheId, so it too returns its
				// cached total when the id repeats.
				if (PlayerInsightState != null) result += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetMessageSize(PlayerInsightState, sizeCacheId);
				if (@startDialogs != null && @startDialogs.Count > 0)
				{
					foreach (StartDialog _item in @startDialogs)
					{
						if (_item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (IsSocialNetworkUser) result += CodedOutputStreamComputeSize.GetTagSize(7) + CodedOutputStreamComputeSize.GetBoolSize(IsSocialNetworkUser);
				if (@newPlayCodes != null && @newPlayCodes.Count > 0)
				{
					foreach (var item in @newPlayCodes)
					{
						if (item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(8) + CodedOutputStreamComputeSize.GetStringSize(item);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// A named entry with a list of KeyValuePair arguments, carried as repeated field 6 of
		/// AuthenticateSuccess. Empty or null Arguments write only the name.
		/// </summary>
		public class StartDialog: IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string name;
			private System.Collections.Generic.List<KeyValuePair> arguments;
			public string Name { get { return name; } set { name = value; } }
			public System.Collections.Generic.List<KeyValuePair> Arguments { get { return arguments; } set { arguments = value; } }
			/// <summary>
			/// Name is written as field 1 and each non-null KeyValuePair as field 2. A dialog with
			/// a null Name and no arguments serializes to zero bytes.
			/// </summary>
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (Name != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Name);
				}
				if (@arguments != null && @arguments.Count > 0)
				{
					foreach (KeyValuePair _item in @arguments)
					{
						if (_item != null)
						{
							writer.WriteTag(2, WireFormat.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
			}
			public void Deserialize(CodedInputStream reader)
			{
				int _tag, field;
				WireFormat type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.Name = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Name");
							}
							break;
						
						case 2:
						
							if (type == WireFormat.LengthDelimited)
							{
								// The Arguments list is created on the first field-2 entry and
								// appended to in wire order. A dialog read without arguments keeps
								// Arguments null.
								if (@arguments == null)
								{
									@arguments = new System.Collections.Generic.List<KeyValuePair>();
								}
								@arguments.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(2, "Arguments");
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
				// Nested dialogs are sized under the id passed in from
				// AuthenticateSuccess.CalculateSize, so one id covers the whole reply tree.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (Name != null) result += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(Name);
				if (@arguments != null && @arguments.Count > 0)
				{
					foreach (KeyValuePair _item in @arguments)
					{
						if (_item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// Caller for method 13. It builds an AuthenticateArguments from the public fields and turns the
		/// AuthenticateSuccess reply into T through Convert. Channel and the request fields must be set
		/// before either call.
		/// </summary>
		public abstract class AuthenticateCaller<T> 
		{
			/// <summary>
			/// Channel is dereferenced directly by Call and CallAsync, so it must be set before
			/// either is used.
			/// </summary>
			public Channel Channel;
			/// <summary>
			/// inUse is set by the first CallAsync, and nothing in this class clears it. A second
			/// CallAsync on the same instance throws.
			/// </summary>
			private bool inUse;
			/// <summary>
			/// This holds the callback from the latest accepted CallAsync, which success reads when
			/// the reply arrives.
			/// </summary>
			private Callback<T> onSuccess;
			public string GameId;
			public string ConnectionId;
			public System.Collections.Generic.Dictionary<string, string> AuthenticationArguments;
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public string ClientAPI;
			public System.Collections.Generic.Dictionary<string, string> ClientInfo;
			public System.Collections.Generic.List<string> PlayCodes;
			/// <summary>
			/// Convert receives a reply in which absent strings and nested messages are null,
			/// absent bools are false, and absent lists are null rather than empty.
			/// </summary>
			public abstract T Convert(AuthenticateSuccess @output);
			public T Call()
			{
				// The synchronous path neither checks nor sets inUse. It can run any number of
				// times, including while a CallAsync on the same instance is still pending.
				// Dictionaries pass through Converter.Convert to become KeyValuePair lists. Both
				// string lists are assigned by reference.
				return Convert(Channel.Call<AuthenticateArguments, AuthenticateSuccess, PlayerIOError>(13, new AuthenticateArguments {GameId = GameId, ConnectionId = ConnectionId, AuthenticationArguments = Converter.Convert(AuthenticationArguments), PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo), PlayCodes = PlayCodes}));
			}
			/// <summary>
			/// onError goes straight to Channel.Call and is not stored. Only onSuccess is kept on
			/// the instance, for success to use later.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					// inUse is set before Channel.Call runs. If Channel.Call throws, the instance
					// stays marked in use, and CallAsync cannot be retried on it.
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<AuthenticateArguments, AuthenticateSuccess, PlayerIOError>(13, new AuthenticateArguments {GameId = GameId, ConnectionId = ConnectionId, AuthenticationArguments = Converter.Convert(AuthenticationArguments), PlayerInsightSegments = PlayerInsightSegments, ClientAPI = ClientAPI, ClientInfo = Converter.Convert(ClientInfo), PlayCodes = PlayCodes}, success, onError);
				}else{
					// The rejection is a plain System.Exception thrown to the caller, not a
					// PlayerIOError, and onError is not invoked.
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// success converts first and then calls onSuccess if one was given. With a null
			/// onSuccess, Convert still runs and its result is dropped. An exception from Convert
			/// escapes to whatever invoked success.
			/// </summary>
			private void success(AuthenticateSuccess @output)
			{
				T a = Convert(@output);
				if (onSuccess != null) onSuccess(a);
			}
		} 
		/// <summary>
		/// Request for the create-room call that MultiplayerCreateRoomCaller sends as method 21. Visible and
		/// IsDevRoom are written only when true, following the same bool rule as AuthenticateSuccess.
		/// </summary>
		public class MultiplayerCreateRoomArguments: IMessageLite
		{
			/// <summary>
			/// These fields back the reference-keyed size cache used by CalculateSize below.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			
			private string roomId;
			private string roomType;
			private bool visible;
			private System.Collections.Generic.List<KeyValuePair> roomData;
			private bool isDevRoom;
			public string RoomId { get { return roomId; } set { roomId = value; } }
			public string RoomType { get { return roomType; } set { roomType = value; } }
			public bool Visible { get { return visible; } set { visible = value; } }
			public System.Collections.Generic.List<KeyValuePair> RoomData { get { return roomData; } set { roomData = value; } }
			public bool IsDevRoom { get { return isDevRoom; } set { isDevRoom = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (RoomId != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(RoomId);
				}
				if (RoomType != null)
				{
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(RoomType);
				}
				// A room requested with Visible false sends no field 3 at all, and the reader's
				// default false stands in for it.
				if (Visible)
				{
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteBool(Visible);
				}
				// Each non-null room-data pair is a separate field-4 entry. A null or empty
				// RoomData adds nothing.
				if (@roomData != null && @roomData.Count > 0)
				{
					foreach (KeyValuePair _item in @roomData)
					{
						if (_item != null)
						{
							writer.WriteTag(4, WireFormat.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				// IsDevRoom is field 5 in this message and is omitted when false.
				if (IsDevRoom)
				{
					writer.WriteTag(5, WireFormat.Varint);
					writer.WriteBool(IsDevRoom);
				}
			}
			public void Deserialize(CodedInputStream reader)
			{
				int _tag, field;
				WireFormat type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.RoomId = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(1, "RoomId");
							}
							break;
						
						case 2:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.RoomType = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(2, "RoomType");
							}
							break;
						
						case 3:
						
							// Fields 3 and 5 must arrive as varints. Any other wire type throws,
							// naming the field.
							if (type == WireFormat.Varint)
							{
								this.Visible = reader.ReadBool();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(3, "Visible");
							}
							break;
						
						case 4:
						
							if (type == WireFormat.LengthDelimited)
							{
								// RoomData is created on the first field-4 entry, and existing
								// items are kept, not cleared.
								if (@roomData == null)
								{
									@roomData = new System.Collections.Generic.List<KeyValuePair>();
								}
								@roomData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(4, "RoomData");
							} 
							break;
						
						case 5:
						
							if (type == WireFormat.Varint)
							{
								this.IsDevRoom = reader.ReadBool();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(5, "IsDevRoom");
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
				// The same reference-keyed cache applies here. Setting Visible after sizing under
				// the same id leaves the old total in place.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (RoomId != null) result += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(RoomId);
				if (RoomType != null) result += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(RoomType);
				// When Visible is true, the field adds a tag byte and a value byte on the wire.
				// When it is false, the field adds nothing.
				if (Visible) result += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetBoolSize(Visible);
				if (@roomData != null && @roomData.Count > 0)
				{
					foreach (KeyValuePair _item in @roomData)
					{
						if (_item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (IsDevRoom) result += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetBoolSize(IsDevRoom);
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// Reply to the create-room call, holding only the room id. A reply without field 1 leaves
		/// RoomId null.
		/// </summary>
		public class MultiplayerCreateRoomSuccess: IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string roomId;
			public string RoomId { get { return roomId; } set { roomId = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// A null RoomId writes nothing, so this message can serialize to zero bytes.
				if (RoomId != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(RoomId);
				}
			}
			public void Deserialize(CodedInputStream reader)
			{
				int _tag, field;
				WireFormat type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						// Only field 1 is recognised, and every other field is skipped. A wrong
						// wire type on field 1 throws.
						case 1:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.RoomId = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(1, "RoomId");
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
				// With RoomId null, the total is 0, and that 0 is cached under the id like any
				// other total.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (RoomId != null) result += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(RoomId);
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		/// <summary>
		/// Caller for method 21. It follows the same pattern as AuthenticateCaller: Call may repeat, but
		/// CallAsync works once per instance, and RoomData goes through Converter.Convert.
		/// </summary>
		public abstract class MultiplayerCreateRoomCaller<T> 
		{
			/// <summary>
			/// As in AuthenticateCaller, Channel must be set before Call or CallAsync.
			/// </summary>
			public Channel Channel;
			/// <summary>
			/// Nothing in this class clears inUse, so a second CallAsync on one instance throws.
			/// </summary>
			private bool inUse;
			private Callback<T> onSuccess;
			public string RoomId;
			public string RoomType;
			public bool Visible;
			/// <summary>
			/// RoomData is the only member converted through Converter.Convert before sending; the
			/// other fields are copied as they are.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, string> RoomData;
			public bool IsDevRoom;
			public abstract T Convert(MultiplayerCreateRoomSuccess @output);
			public T Call()
			{
				// Visible and IsDevRoom are copied as plain bools. A false value is then left out
				// on the wire by MultiplayerCreateRoomArguments.Serialize.
				return Convert(Channel.Call<MultiplayerCreateRoomArguments, MultiplayerCreateRoomSuccess, PlayerIOError>(21, new MultiplayerCreateRoomArguments {RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Converter.Convert(RoomData), IsDevRoom = IsDevRoom}));
			}
			/// <summary>
			/// The request is built from the field values current at this call, with method number
			/// 21. onError is passed through and not stored.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse)
				{
					// The flag is set before the call, so a throwing Channel.Call still leaves the
					// instance in use.
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<MultiplayerCreateRoomArguments, MultiplayerCreateRoomSuccess, PlayerIOError>(21, new MultiplayerCreateRoomArguments {RoomId = RoomId, RoomType = RoomType, Visible = Visible, RoomData = Converter.Convert(RoomData), IsDevRoom = IsDevRoom}, success, onError);
				}else{
					throw new System.Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Convert runs before the null check on onSuccess, so it runs even when no success
			/// callback was given.
			/// </summary>
			private void success(MultiplayerCreateRoomSuccess @output)
			{
				T a = Convert(@output);
				if (onSuccess != null) onSuccess(a);
			}
		} 
		/// <summary>
		/// Request holding a room id, repeated KeyValuePair join data in field 2 and a dev-room
		/// flag in field 3. Sizing and reading follow the same null, empty-list and false-bool
		/// rules as the messages above.
		/// </summary>
		public class MultiplayerJoinRoomArguments: IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			
			private string roomId;
			private System.Collections.Generic.List<KeyValuePair> joinData;
			private bool isDevRoom;
			public string RoomId { get { return roomId; } set { roomId = value; } }
			public System.Collections.Generic.List<KeyValuePair> JoinData { get { return joinData; } set { joinData = value; } }
			public bool IsDevRoom { get { return isDevRoom; } set { isDevRoom = value; } }
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (RoomId != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(RoomId);
				}
				// Join data is field 2, with one tag per non-null pair. A null or empty list
				// writes nothing.
				if (@joinData != null && @joinData.Count > 0)
				{
					foreach (KeyValuePair _item in @joinData)
					{
						if (_item != null)
						{
							writer.WriteTag(2, WireFormat.LengthDelimited);
							writer.WriteMessage(_item, sizeCacheId);
						} 
					} 
				}
				// IsDevRoom is field 3 here but field 5 in MultiplayerCreateRoomArguments, because
				// field numbers are assigned per message.
				if (IsDevRoom)
				{
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteBool(IsDevRoom);
				}
			}
			public void Deserialize(CodedInputStream reader)
			{
				int _tag, field;
				WireFormat type;
				while (reader.ReadHeader(out _tag, out type))
				{
					field = _tag;
					switch (field)
					{
						case 1:
						
							if (type == WireFormat.LengthDelimited)
							{
								this.RoomId = reader.ReadString();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(1, "RoomId");
							}
							break;
						
						case 2:
						
							if (type == WireFormat.LengthDelimited)
							{
								// JoinData is created on the first field-2 entry and appended to
								// in wire order.
								if (@joinData == null)
								{
									@joinData = new System.Collections.Generic.List<KeyValuePair>();
								}
								@joinData.Add(reader.ReadMessage<KeyValuePair>(new KeyValuePair()));
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(2, "JoinData");
							} 
							break;
						
						case 3:
						
							if (type == WireFormat.Varint)
							{
								// Field 3 must be a varint, and a later field 3 overwrites an
								// earlier one.
								this.IsDevRoom = reader.ReadBool();
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(3, "IsDevRoom");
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
				// The same reference-keyed cache applies; the total covers RoomId, each non-null
				// join-data pair, and IsDevRoom when true.
				if (cachedSizeId == sizeCacheId) return cachedSize;
				int result = 0;
				if (RoomId != null) result += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(RoomId);
				if (@joinData != null && @joinData.Count > 0)
				{
					foreach (KeyValuePair _item in @joinData)
					{
						if (_item != null)
						{
							result += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetMessageSize(_item, sizeCacheId);
						}
					}
				}
				if (IsDevRoom) result += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetBoolSize(IsDevRoom);
				cachedSizeId = sizeCacheId;
				cachedSize = result;
				return result;
			}						
		}
		public partial class MultiplayerJoinRoomSuccess: IMessageLite
		{
			private object cachedSizeId;
			private int cachedSize;
			
			/// <summary>
			/// JoinKey below is backed by this gameFSId field, so code that touches gameFSId
			/// directly reads or changes the join key.
			/// </summary>
			private string gameFSId;
			/// <summary>
			/// The endpoints list has no accessor in this part of the class.
			/// </summary>
			private System.Collections.Generic.List<Endpoint> endpoints;
			public string JoinKey { get { return gameFSId; } set { gameFSId = value; } }
		}
	}
}
