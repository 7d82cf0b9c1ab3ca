/*
 * Defines the wire messages for a simple sign-in call and a simple registration call, with a
 * generic helper that sends the sign-in request. Each message class writes its fields as numbered
 * tags in Serialize, reads them back in Deserialize, and counts their encoded bytes in
 * CalculateSize, which must agree with Serialize field for field. Null strings, empty or null
 * lists, false booleans and a zero ErrorCode are left off the wire, and reading leaves those
 * fields at their defaults. Sizes are cached per message against the sizeCacheId object passed in,
 * and nested messages receive the same id. SimpleConnectCaller copies its public fields into
 * SimpleConnectArguments, sends them through Channel.Call, and turns the SimpleConnectSuccess
 * reply into T with the subclass's Convert.
 */
using System;

namespace PlayerIOClient.Internal {
	public abstract partial class Channel {
		public partial class SimpleConnectArguments : IMessageLite {
			/// <summary>
			/// Adds up the encoded bytes of every field that Serialize would write, using the same
			/// tags and the same skip rules. A count that disagrees with what is actually written
			/// would give a wrong length prefix wherever this message is nested.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// sizeCacheId is typed object, so == compares references. A caller that passes the
				// same object twice gets the stored number without a recount, so fields must not
				// change between a size pass and the write that relies on it under that id.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				// Under the standard protocol buffer encoding, a string field numbered 1 to 15
				// costs one tag byte, a length prefix and the UTF-8 bytes. For example, GameId
				// "abc" adds 1 + 1 + 3 = 5 bytes.
				int size = 0;
				
				if (GameId != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(1);
					size += CodedOutputStreamComputeSize.GetStringSize(GameId);
				}

				if (UsernameOrEmail != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(2);
					size += CodedOutputStreamComputeSize.GetStringSize(UsernameOrEmail);
				}

				if (Password != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(3);
					size += CodedOutputStreamComputeSize.GetStringSize(Password);
				}

				// Repeated string field: each non-null element pays for its own tag 4, so three
				// segments add three tags. Null elements are dropped, and a null or empty list
				// adds nothing.
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (global::System.String repeatedValue in PlayerInsightSegments)
					{
						if (repeatedValue != null) {
							size += CodedOutputStreamComputeSize.GetTagSize(4);
							size += CodedOutputStreamComputeSize.GetStringSize(repeatedValue);
						}
					} 
				}

				if (ClientAPI != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(5);
					size += CodedOutputStreamComputeSize.GetStringSize(ClientAPI);
				}

				// ClientInfo entries are nested messages. Passing the same sizeCacheId lets each
				// entry cache its own size during this pass.
				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (global::PlayerIOClient.Internal.Channel.KeyValuePair repeatedValue in ClientInfo)
					{
						if (repeatedValue != null) {
							size += CodedOutputStreamComputeSize.GetTagSize(6);
							size += CodedOutputStreamComputeSize.GetMessageSize(repeatedValue, sizeCacheId);
						}
					} 
				}

				// Recording the id only after the full sum is known means a later call with the
				// same id returns this total directly.
				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Reply to the sign-in request sent by SimpleConnectCaller. Tags 1 to 6 and their wire types
		/// must match the server's encoding. SimpleRegisterSuccess uses the same layout.
		/// </summary>
		public class SimpleConnectSuccess : IMessageLite {
			/// <summary>
			/// Identity of the last size pass, compared by reference in CalculateSize. cachedSize
			/// holds the total computed for that id.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			public string Token {
				get;
				set;
			}

			public string UserId {
				get;
				set;
			}

			/// <summary>
			/// False is never written, so after a round trip a missing tag 3 and an explicit false
			/// both read back as false.
			/// </summary>
			public bool ShowBranding {
				get;
				set;
			}

			public string GameFSRedirectMap {
				get;
				set;
			}

			public string PartnerId {
				get;
				set;
			}

			public PlayerInsightState PlayerInsightState {
				get;
				set;
			}


			/// <summary>
			/// Writes the fields in tag order. Null strings, a null PlayerInsightState and a false
			/// ShowBranding are omitted, matching the rules CalculateSize counts. The sizeCacheId
			/// is handed to WriteMessage for the nested PlayerInsightState.
			/// </summary>
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {

				if (Token != null) {
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Token);
				}

				if (UserId != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(UserId);
				}

				if (ShowBranding != false) {
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteBool(ShowBranding);
				}

				if (GameFSRedirectMap != null) {
					writer.WriteTag(4, WireFormat.LengthDelimited);
					writer.WriteString(GameFSRedirectMap);
				}

				if (PartnerId != null) {
					writer.WriteTag(5, WireFormat.LengthDelimited);
					writer.WriteString(PartnerId);
				}

				if (PlayerInsightState != null) {
					writer.WriteTag(6, WireFormat.LengthDelimited);
					writer.WriteMessage(PlayerInsightState, sizeCacheId);
				}
			}

			/// <summary>
			/// Reads until ReadHeader reports no more fields. When a tag repeats, the later value
			/// replaces the earlier one. A known tag with the wrong wire type throws InvalidArgument,
			/// carrying the tag and the name used in the message.
			/// </summary>
			public void Deserialize(CodedInputStream reader) {
				int tag;
				WireFormat wireType;
				while (reader.ReadHeader(out tag, out wireType)) {
					// Fields absent from the input keep whatever value this instance already held,
					// so a reused instance can mix old and new values.
					switch (tag) {
						case 1: {
							if (wireType == WireFormat.LengthDelimited) {
								Token = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(1, "Token");
							}
						}
						break;
						case 2: {
							if (wireType == WireFormat.LengthDelimited) {
								UserId = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(2, "UserId");
							}
						}
						break;
						case 3: {
							if (wireType == WireFormat.Varint) {
								ShowBranding = reader.ReadBool();
							} else {
								throw new ProtocolBufferException.InvalidArgument(3, "ShowBranding");
							}
						}
						break;
						case 4: {
							if (wireType == WireFormat.LengthDelimited) {
								GameFSRedirectMap = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(4, "GameFSRedirectMap");
							}
						}
						break;
						case 5: {
							if (wireType == WireFormat.LengthDelimited) {
								PartnerId = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(5, "PartnerId");
							}
						}
						break;
						case 6: {
							if (wireType == WireFormat.LengthDelimited) {
								// A fresh PlayerInsightState is filled for each occurrence, so a
								// repeated tag 6 replaces the whole nested message rather than
								// merging into it.
								PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
							} else {
								throw new ProtocolBufferException.InvalidArgument(6, "PlayerInsightState");
							}
						}
						break;
						// Unknown tags are skipped rather than rejected, so fields this class does
						// not define do not stop parsing.
						default: {
							reader.Skip(tag, wireType);
						}
						break;
					}
				}
			}

			/// <summary>
			/// Uses the same rules as Serialize. Changing a tag, wire type or skip condition in one
			/// method without changing the other breaks the size that nested writers depend on.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				if (Token != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(1);
					size += CodedOutputStreamComputeSize.GetStringSize(Token);
				}

				if (UserId != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(2);
					size += CodedOutputStreamComputeSize.GetStringSize(UserId);
				}

			    // Under the standard encoding, a true ShowBranding costs one tag byte plus one
			    // varint byte, which is 2 bytes. False costs nothing.
			    if (ShowBranding != false) {
					size += CodedOutputStreamComputeSize.GetTagSize(3);
					size += CodedOutputStreamComputeSize.GetBoolSize(ShowBranding);
			    }

				if (GameFSRedirectMap != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(4);
					size += CodedOutputStreamComputeSize.GetStringSize(GameFSRedirectMap);
				}

				if (PartnerId != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(5);
					size += CodedOutputStreamComputeSize.GetStringSize(PartnerId);
				}

				if (PlayerInsightState != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(6);
					size += CodedOutputStreamComputeSize.GetMessageSize(PlayerInsightState, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}
		
		/// <summary>
		/// Helper class to make it easy to call the Service asyncronously
		/// </summary>
		public abstract class SimpleConnectCaller<T> {
			/// <summary>
			/// Must be set before Call or CallAsync runs, since both invoke methods on it directly.
			/// </summary>
			public Channel Channel;
			/// <summary>
			/// Set to true by the first CallAsync and never cleared anywhere in this class. Each
			/// instance therefore accepts a single CallAsync, and a second one throws before
			/// anything is sent. Call does not check or set this flag.
			/// </summary>
			private bool inUse = false;
			/// <summary>
			/// Kept so that success, which the channel invokes later, can reach the caller's
			/// callback.
			/// </summary>
			Callback<T> onSuccess;

			//Parameters
			public System.String GameId;
			public System.String UsernameOrEmail;
			public System.String Password;
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public System.String ClientAPI;
			public System.Collections.Generic.Dictionary<System.String, System.String> ClientInfo;

			/// <summary>
			/// Implemented by subclasses to map the raw reply to the result type. Both Call and the
			/// asynchronous success path go through it.
			/// </summary>
			public abstract T Convert(SimpleConnectSuccess output);

			/// <summary>
			/// Blocking variant: builds the request from the current public fields, waits for the
			/// reply from Channel.Call, then converts it.
			/// </summary>
			public T Call() {
				var data = new SimpleConnectArguments();
				data.GameId = GameId;
				data.UsernameOrEmail = UsernameOrEmail;
				data.Password = Password;
				// The list reference is assigned, not copied, so changes made to
				// PlayerInsightSegments before the request is written show up in the request.
				data.PlayerInsightSegments = PlayerInsightSegments;
				data.ClientAPI = ClientAPI;
				// The caller holds ClientInfo as a dictionary, while the message holds a list of
				// KeyValuePair. Converter.Convert bridges the two.
				data.ClientInfo = Converter.Convert(ClientInfo);

				// Call and CallAsync pass the same 400 and the same three type arguments, so both
				// kinds of call reach the same service with the same message types.
				SimpleConnectSuccess output = Channel.Call<SimpleConnectArguments, SimpleConnectSuccess, PlayerIOError>(400, data);

				return Convert(output);
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				// Checked before any state changes, so a rejected second call leaves the stored
				// callback from the first call in place.
				if (inUse) {
					throw new System.Exception("Caller already in use");
				} else {
					inUse = true;
					this.onSuccess = onSuccess;
					var data = new SimpleConnectArguments();
					data.GameId = GameId;
					data.UsernameOrEmail = UsernameOrEmail;
					data.Password = Password;
					data.PlayerInsightSegments = PlayerInsightSegments;
					data.ClientAPI = ClientAPI;
					data.ClientInfo = Converter.Convert(ClientInfo);
					
					// The private success method is passed as the reply handler so that Convert
					// runs before the user's callback. onError goes straight to the channel
					// without passing through this class.
					Channel.Call<SimpleConnectArguments, SimpleConnectSuccess, PlayerIOError>(400, data, success, onError);
				}
			}

			/// <summary>
			/// Convert runs even when onSuccess is null, in which case its result is discarded. If
			/// Convert throws, onSuccess is not called.
			/// </summary>
			void success(SimpleConnectSuccess output) {
				T msg = Convert(output);
				if (this.onSuccess != null) this.onSuccess(msg);
			}
		}
		
		/// <summary>
		/// Request body for registration, with fields numbered 1 to 11. Serialize, Deserialize and
		/// CalculateSize must use the same tags and wire types.
		/// </summary>
		public class SimpleRegisterArguments : IMessageLite {
			/// <summary>
			/// Same reference-keyed size cache as the other messages in this file.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			public global::System.String GameId {get;set;}
			public global::System.String Username {get;set;}
			public global::System.String Password {get;set;}
			public global::System.String Email {get;set;}
			public global::System.String CaptchaKey {get;set;}
			public global::System.String CaptchaValue {get;set;}
			/// <summary>
			/// ExtraData and ClientInfo are repeated nested KeyValuePair messages, under tags 5 and
			/// 11.
			/// </summary>
			public global::System.Collections.Generic.List<KeyValuePair> ExtraData {get;set;}
			public global::System.String PartnerId {get;set;}
			public global::System.Collections.Generic.List<global::System.String> PlayerInsightSegments {get;set;}
			public global::System.String ClientAPI {get;set;}
			public global::System.Collections.Generic.List<KeyValuePair> ClientInfo {get;set;}

			/// <summary>
			/// Tags are not written in numeric order: ExtraData (tag 5) follows CaptchaValue (tag
			/// 7). The field order does not change the total size, and Deserialize dispatches by
			/// tag, so it accepts either order.
			/// </summary>
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if (GameId != null) {
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(GameId);
				}

				if (Username != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(Username);
				}

				if (Password != null) {
					writer.WriteTag(3, WireFormat.LengthDelimited);
					writer.WriteString(Password);
				}

				if (Email != null) {
					writer.WriteTag(4, WireFormat.LengthDelimited);
					writer.WriteString(Email);
				}

				if (CaptchaKey != null) {
					// CaptchaKey and CaptchaValue take tags 6 and 7 because tag 5 belongs to
					// ExtraData.
					writer.WriteTag(6, WireFormat.LengthDelimited);
					writer.WriteString(CaptchaKey);
				}

				if (CaptchaValue != null) {
					writer.WriteTag(7, WireFormat.LengthDelimited);
					writer.WriteString(CaptchaValue);
				}

				// Each non-null entry is written as its own tag 5 followed by the length-prefixed
				// nested message. A null or empty list writes nothing.
				if (ExtraData != null && ExtraData.Count > 0) {
					foreach (global::PlayerIOClient.Internal.Channel.KeyValuePair element in ExtraData)
					{
						if (element != null) {
							writer.WriteTag(5, WireFormat.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}

				if (PartnerId != null) {
					writer.WriteTag(8, WireFormat.LengthDelimited);
					writer.WriteString(PartnerId);
				}

				// Each non-null segment string becomes a separate tag 9. Null entries are dropped
				// here and in CalculateSize alike.
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (global::System.String element in PlayerInsightSegments)
					{
						if (element != null) {
							writer.WriteTag(9, WireFormat.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}

				if (ClientAPI != null) {
					writer.WriteTag(10, WireFormat.LengthDelimited);
					writer.WriteString(ClientAPI);
				}

				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (global::PlayerIOClient.Internal.Channel.KeyValuePair element in ClientInfo)
					{
						if (element != null) {
							writer.WriteTag(11, WireFormat.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}

			}

			/// <summary>
			/// Scalar fields take the last value read. The repeated fields (5, 9 and 11) append to
			/// their list, which is created on first sight, so reading into an instance that
			/// already holds lists extends them instead of replacing them.
			/// </summary>
			public void Deserialize(CodedInputStream reader)
			{
				int tag;
				WireFormat wireType;
				while (reader.ReadHeader(out tag, out wireType)) {
					switch (tag) {
						case 1: 
							if (wireType == WireFormat.LengthDelimited) {
								GameId = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(1, "GameId");
							}
							break;  
						case 2: 
							if (wireType == WireFormat.LengthDelimited) {
								Username = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(2, "Username");
							}
							break;  
						case 3: 
							if (wireType == WireFormat.LengthDelimited) {
								Password = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(3, "Password");
							}
							break;  
						case 4: 
							if (wireType == WireFormat.LengthDelimited) {
								Email = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(4, "Email");
							}
							break;  
						case 6: 
							if (wireType == WireFormat.LengthDelimited) {
								CaptchaKey = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(6, "CaptchaKey");
							}
							break;  
						case 7: 
							if (wireType == WireFormat.LengthDelimited) {
								CaptchaValue = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(7, "CaptchaValue");
							}
							break;  
						case 5: 
							if (wireType == WireFormat.LengthDelimited) {
								// The list is created lazily, so after reading a message with no
								// tag 5, ExtraData stays null rather than becoming empty.
								if (ExtraData == null) {
									ExtraData = new System.Collections.Generic.List<global::PlayerIOClient.Internal.Channel.KeyValuePair>();
								}
								// A fresh KeyValuePair is filled for each occurrence. For example,
								// three tag 5 entries on the wire yield three list items in wire
								// order.
								ExtraData.Add(reader.ReadMessage(new KeyValuePair()));
							} else {
								throw new ProtocolBufferException.InvalidArgument(5, "ExtraData");
							}
							break;  
						case 8: 
							if (wireType == WireFormat.LengthDelimited) {
								PartnerId = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(8, "PartnerId");
							}
							break;  
						case 9: 
							if (wireType == WireFormat.LengthDelimited) {
								if (PlayerInsightSegments == null) {
									PlayerInsightSegments = new System.Collections.Generic.List<global::System.String>();
								}
								PlayerInsightSegments.Add(reader.ReadString());
							} else {
								throw new ProtocolBufferException.InvalidArgument(9, "PlayerInsightSegments");
							}
							break;  
						case 10: 
							if (wireType == WireFormat.LengthDelimited) {
								ClientAPI = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(10, "ClientAPI");
							}
							break;  
						case 11: 
							if (wireType == WireFormat.LengthDelimited) {
								if (ClientInfo == null) {
									ClientInfo = new System.Collections.Generic.List<global::PlayerIOClient.Internal.Channel.KeyValuePair>();
								}
								ClientInfo.Add(reader.ReadMessage(new KeyValuePair()));
							} else {
								throw new ProtocolBufferException.InvalidArgument(11, "ClientInfo");
							}
							break;  
						default: 
							// Fields outside 1 to 11 are skipped by wire type, so the loop moves
							// past them instead of failing.
							reader.Skip(tag, wireType);
							break;
						}
					}
			}

			/// <summary>
			/// Mirrors Serialize, including its field order and its null and empty-list checks.
			/// Each repeated element adds its own tag size, as in Serialize.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (GameId != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(1);
					size += CodedOutputStreamComputeSize.GetStringSize(GameId);
				}

				if (Username != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(2);
					size += CodedOutputStreamComputeSize.GetStringSize(Username);
				}

				if (Password != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(3);
					size += CodedOutputStreamComputeSize.GetStringSize(Password);
				}

				if (Email != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(4);
					size += CodedOutputStreamComputeSize.GetStringSize(Email);
				}

				if (CaptchaKey != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(6);
					size += CodedOutputStreamComputeSize.GetStringSize(CaptchaKey);
				}

				if (CaptchaValue != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(7);
					size += CodedOutputStreamComputeSize.GetStringSize(CaptchaValue);
				}

				// The nested size is computed with the same sizeCacheId, so each KeyValuePair
				// caches its own length for the write that follows.
				if (ExtraData != null && ExtraData.Count > 0) {
					foreach (global::PlayerIOClient.Internal.Channel.KeyValuePair element in ExtraData)
					{
						if (element != null) {
							size += CodedOutputStreamComputeSize.GetTagSize(5);
							size += CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
						}
					}
				}

				if (PartnerId != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(8);
					size += CodedOutputStreamComputeSize.GetStringSize(PartnerId);
				}

				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (global::System.String element in PlayerInsightSegments)
					{
						if (element != null) {
							size += CodedOutputStreamComputeSize.GetTagSize(9);
							size += CodedOutputStreamComputeSize.GetStringSize(element);
						}
					}
				}

				if (ClientAPI != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(10);
					size += CodedOutputStreamComputeSize.GetStringSize(ClientAPI);
				}

				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (global::PlayerIOClient.Internal.Channel.KeyValuePair element in ClientInfo)
					{
						if (element != null) {
							size += CodedOutputStreamComputeSize.GetTagSize(11);
							size += CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Same fields, tags and wire types as SimpleConnectSuccess. An edit to one layout needs the same
		/// edit to the other.
		/// </summary>
		public class SimpleRegisterSuccess : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			public string Token {
				get;
				set;
			}

			public string UserId {
				get;
				set;
			}

			public bool ShowBranding {
				get;
				set;
			}

			public string GameFSRedirectMap {
				get;
				set;
			}

			public string PartnerId {
				get;
				set;
			}

			public PlayerInsightState PlayerInsightState {
				get;
				set;
			}


			/// <summary>
			/// Writes fields in tag order and omits null strings, a null nested message and a false
			/// ShowBranding, exactly as SimpleConnectSuccess does.
			/// </summary>
			public void Serialize(CodedOutputStream writer, object sizeCacheId) {

				if (Token != null) {
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(Token);
				}

				if (UserId != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(UserId);
				}

				if (ShowBranding != false) {
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteBool(ShowBranding);
				}

				if (GameFSRedirectMap != null) {
					writer.WriteTag(4, WireFormat.LengthDelimited);
					writer.WriteString(GameFSRedirectMap);
				}

				if (PartnerId != null) {
					writer.WriteTag(5, WireFormat.LengthDelimited);
					writer.WriteString(PartnerId);
				}

				if (PlayerInsightState != null) {
					writer.WriteTag(6, WireFormat.LengthDelimited);
					writer.WriteMessage(PlayerInsightState, sizeCacheId);
				}
			}

			/// <summary>
			/// Later occurrences of a tag replace earlier ones, unknown tags are skipped, and a
			/// known tag with the wrong wire type throws InvalidArgument.
			/// </summary>
			public void Deserialize(CodedInputStream reader) {
				int tag;
				WireFormat wireType;
				while (reader.ReadHeader(out tag, out wireType)) {
					switch (tag) {
						case 1: {
							if (wireType == WireFormat.LengthDelimited) {
								Token = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(1, "Token");
							}
						}
						break;
						case 2: {
							if (wireType == WireFormat.LengthDelimited) {
								UserId = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(2, "UserId");
							}
						}
						break;
						case 3: {
							if (wireType == WireFormat.Varint) {
								ShowBranding = reader.ReadBool();
							} else {
								throw new ProtocolBufferException.InvalidArgument(3, "ShowBranding");
							}
						}
						break;
						case 4: {
							if (wireType == WireFormat.LengthDelimited) {
								GameFSRedirectMap = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(4, "GameFSRedirectMap");
							}
						}
						break;
						case 5: {
							if (wireType == WireFormat.LengthDelimited) {
								PartnerId = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(5, "PartnerId");
							}
						}
						break;
						case 6: {
							if (wireType == WireFormat.LengthDelimited) {
								// Each tag 6 builds a new PlayerInsightState, so the last one read
								// wins rather than merging into the previous one.
								PlayerInsightState = reader.ReadMessage(new PlayerInsightState());
							} else {
								throw new ProtocolBufferException.InvalidArgument(6, "PlayerInsightState");
							}
						}
						break;
						default: {
							reader.Skip(tag, wireType);
						}
						break;
					}
				}
			}

			/// <summary>
			/// Counts bytes under the same omission rules as Serialize, caching the total against
			/// sizeCacheId by reference.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				if (Token != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(1);
					size += CodedOutputStreamComputeSize.GetStringSize(Token);
				}

				if (UserId != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(2);
					size += CodedOutputStreamComputeSize.GetStringSize(UserId);
				}

			    if (ShowBranding != false) {
					size += CodedOutputStreamComputeSize.GetTagSize(3);
					size += CodedOutputStreamComputeSize.GetBoolSize(ShowBranding);
			    }

				if (GameFSRedirectMap != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(4);
					size += CodedOutputStreamComputeSize.GetStringSize(GameFSRedirectMap);
				}

				if (PartnerId != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(5);
					size += CodedOutputStreamComputeSize.GetStringSize(PartnerId);
				}

				if (PlayerInsightState != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(6);
					size += CodedOutputStreamComputeSize.GetMessageSize(PlayerInsightState, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}
		/// <summary>
		/// Error payload for registration: a numeric ErrorCode plus an optional text message for
		/// the whole request and for each input that can be rejected.
		/// </summary>
		public class RegistrationError : IMessageLite {
			private object cachedSizeId;
			private int cachedSize;
			public int ErrorCode {
				get;
				set;
			}

			public string Message {
				get;
				set;
			}

			public string UsernameError {
				get;
				set;
			}

			public string PasswordError {
				get;
				set;
			}

			public string EmailError {
				get;
				set;
			}

			public string CaptchaError {
				get;
				set;
			}


			public void Serialize(CodedOutputStream writer, object sizeCacheId) {
				// A zero ErrorCode is not written and reads back as zero, so zero cannot be told
				// apart from an absent code.
				if (ErrorCode != 0) {
					writer.WriteTag(1, WireFormat.Varint);
					// Under the standard encoding, an int32 varint takes one byte for values 0 to
					// 127. For example, ErrorCode 5 costs 1 tag byte + 1 value byte = 2 bytes,
					// while a negative value is sign-extended to ten bytes.
					writer.WriteInt32(ErrorCode);
				}

				if (Message != null) {
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(Message);
				}

				if (UsernameError != null) {
					writer.WriteTag(3, WireFormat.LengthDelimited);
					writer.WriteString(UsernameError);
				}

				if (PasswordError != null) {
					writer.WriteTag(4, WireFormat.LengthDelimited);
					writer.WriteString(PasswordError);
				}

				if (EmailError != null) {
					writer.WriteTag(5, WireFormat.LengthDelimited);
					writer.WriteString(EmailError);
				}

				if (CaptchaError != null) {
					writer.WriteTag(6, WireFormat.LengthDelimited);
					writer.WriteString(CaptchaError);
				}
			}

			public void Deserialize(CodedInputStream reader) {
				int tag;
				WireFormat wireType;
				// Fields are read in any order. A repeated tag overwrites the earlier value, and
				// fields absent from the input keep their current values.
				while (reader.ReadHeader(out tag, out wireType)) {
					switch (tag) {
						case 1: {
							// ErrorCode is the only varint field in this message. Every other
							// field here must arrive length-delimited, or InvalidArgument is
							// thrown with its tag and name.
							if (wireType == WireFormat.Varint) {
								ErrorCode = reader.ReadInt32();
							} else {
								throw new ProtocolBufferException.InvalidArgument(1, "ErrorCode");
							}
						}
						break;
						case 2: {
							if (wireType == WireFormat.LengthDelimited) {
								Message = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(2, "Message");
							}
						}
						break;
						case 3: {
							if (wireType == WireFormat.LengthDelimited) {
								UsernameError = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(3, "UsernameError");
							}
						}
						break;
						case 4: {
							if (wireType == WireFormat.LengthDelimited) {
								PasswordError = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(4, "PasswordError");
							}
						}
						break;
						case 5: {
							if (wireType == WireFormat.LengthDelimited) {
								EmailError = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(5, "EmailError");
							}
						}
						break;
						case 6: {
							if (wireType == WireFormat.LengthDelimited) {
								CaptchaError = reader.ReadString();
							} else {
								throw new ProtocolBufferException.InvalidArgument(6, "CaptchaError");
							}
						}
						break;
						default: {
							reader.Skip(tag, wireType);
						}
						break;
					}
				}
			}

			/// <summary>
			/// Must use the same zero and null checks as Serialize. GetInt32Size accounts for the
			/// wider encoding of negative codes, keeping this count equal to the bytes actually
			/// written.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
			    if (ErrorCode != 0) {
					size += CodedOutputStreamComputeSize.GetTagSize(1);
					size += CodedOutputStreamComputeSize.GetInt32Size(ErrorCode);
			    }

				if (Message != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(2);
					size += CodedOutputStreamComputeSize.GetStringSize(Message);
				}

				if (UsernameError != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(3);
					size += CodedOutputStreamComputeSize.GetStringSize(UsernameError);
				}

				if (PasswordError != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(4);
					size += CodedOutputStreamComputeSize.GetStringSize(PasswordError);
				}

				if (EmailError != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(5);
					size += CodedOutputStreamComputeSize.GetStringSize(EmailError);
				}

				if (CaptchaError != null) {
					size += CodedOutputStreamComputeSize.GetTagSize(6);
					size += CodedOutputStreamComputeSize.GetStringSize(CaptchaError);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}
		
	}
}
