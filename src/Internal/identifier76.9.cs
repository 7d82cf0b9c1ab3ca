using System;

namespace PlayerIOClient.Internal {
	public abstract partial class identifier76 {
		public partial class identifier506 : identifier954 {
			/// <summary>
			/// Sums the encoded length of each field Serialize would write, so the enclosing writer
			/// can prefix this message with its length. It must skip exactly what Serialize skips,
			/// or the prefix and the bytes written disagree.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				// The cache is keyed by reference equality on sizeCacheId. A caller that changes
				// fields must pass a new id, or the old size comes back.
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				
				if (GameId != null) {
					size += identifier979.GetTagSize(1);
					size += identifier979.GetStringSize(GameId);
				}

				if (UsernameOrEmail != null) {
					size += identifier979.GetTagSize(2);
					size += identifier979.GetStringSize(UsernameOrEmail);
				}

				if (Password != null) {
					size += identifier979.GetTagSize(3);
					size += identifier979.GetStringSize(Password);
				}

				// An empty or null list adds nothing. Null elements are skipped one by one, and
				// each remaining element costs its own tag.
				if (PlayerInsightSegments != null && PlayerInsightSegments.Count > 0) {
					foreach (global::System.String repeatedValue in PlayerInsightSegments)
					{
						if (repeatedValue != null) {
							size += identifier979.GetTagSize(4);
							size += identifier979.GetStringSize(repeatedValue);
						}
					} 
				}

				if (ClientAPI != null) {
					size += identifier979.GetTagSize(5);
					size += identifier979.GetStringSize(ClientAPI);
				}

				if (ClientInfo != null && ClientInfo.Count > 0) {
					foreach (global::PlayerIOClient.Internal.identifier76.identifier87 repeatedValue in ClientInfo)
					{
						if (repeatedValue != null) {
							size += identifier979.GetTagSize(6);
							// Passing the same sizeCacheId down lets nested messages reuse their
							// cached sizes within this pass.
							size += identifier979.GetMessageSize(repeatedValue, sizeCacheId);
						}
					} 
				}

				// Stored only after the full sum, so a throw part way through leaves the previous
				// cache entry intact.
				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Reply to the sign-in request sent by identifier520. Tags 1 to 6 and their wire types
		/// must match the server's encoding. identifier533 uses the same layout.
		/// </summary>
		public class identifier513 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			public string identifier514 {
				get;
				set;
			}

			public string identifier515 {
				get;
				set;
			}

			public bool identifier516 {
				get;
				set;
			}

			public string identifier517 {
				get;
				set;
			}

			public string identifier518 {
				get;
				set;
			}

			public identifier97 identifier519 {
				get;
				set;
			}


			/// <summary>
			/// Writes fields in tag order, leaving out null strings and messages and a false bool.
			/// Any condition changed here must also change in CalculateSize.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId) {

				if (identifier514 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier514);
				}

				if (identifier515 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier515);
				}

				// False is the default, so it is left off the wire. A reader that never sees tag 3
				// keeps false, so the round trip still holds.
				if (identifier516 != false) {
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteBool(identifier516);
				}

				if (identifier517 != null) {
					writer.WriteTag(4, identifier958.LengthDelimited);
					writer.WriteString(identifier517);
				}

				if (identifier518 != null) {
					writer.WriteTag(5, identifier958.LengthDelimited);
					writer.WriteString(identifier518);
				}

				if (identifier519 != null) {
					writer.WriteTag(6, identifier958.LengthDelimited);
					writer.WriteMessage(identifier519, sizeCacheId);
				}
			}

			/// <summary>
			/// Reads until ReadHeader reports no more fields. When a tag repeats, the later value
			/// replaces the earlier one. A known tag with the wrong wire type throws identifier974,
			/// carrying the tag and the name used in the message.
			/// </summary>
			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 wireType;
				while (reader.ReadHeader(out tag, out wireType)) {
					switch (tag) {
						case 1: {
							if (wireType == identifier958.LengthDelimited) {
								identifier514 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(1, "Token");
							}
						}
						break;
						case 2: {
							if (wireType == identifier958.LengthDelimited) {
								identifier515 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(2, "UserId");
							}
						}
						break;
						case 3: {
							if (wireType == identifier958.Varint) {
								identifier516 = reader.ReadBool();
							} else {
								throw new identifier973.identifier974(3, "ShowBranding");
							}
						}
						break;
						case 4: {
							if (wireType == identifier958.LengthDelimited) {
								identifier517 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(4, "GameFSRedirectMap");
							}
						}
						break;
						case 5: {
							if (wireType == identifier958.LengthDelimited) {
								identifier518 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(5, "PartnerId");
							}
						}
						break;
						case 6: {
							if (wireType == identifier958.LengthDelimited) {
								// A fresh identifier97 is filled for each occurrence, so a
								// repeated tag 6 replaces the whole nested message rather than
								// merging into it.
								identifier519 = reader.ReadMessage(new identifier97());
							} else {
								throw new identifier973.identifier974(6, "PlayerInsightState");
							}
						}
						break;
						// Unknown tags are skipped rather than rejected, so a reply carrying extra
						// fields still reads.
						default: {
							reader.Skip(tag, wireType);
						}
						break;
					}
				}
			}

			/// <summary>
			/// Same caching rule as above. Example: UserId "abc" alone costs 1 byte of tag, 1 of
			/// length and 3 of text, 5 in all; adding ShowBranding = true costs 2 more, 7 in all.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				if (identifier514 != null) {
					size += identifier979.GetTagSize(1);
					size += identifier979.GetStringSize(identifier514);
				}

				if (identifier515 != null) {
					size += identifier979.GetTagSize(2);
					size += identifier979.GetStringSize(identifier515);
				}

			    if (identifier516 != false) {
					size += identifier979.GetTagSize(3);
					size += identifier979.GetBoolSize(identifier516);
			    }

				if (identifier517 != null) {
					size += identifier979.GetTagSize(4);
					size += identifier979.GetStringSize(identifier517);
				}

				if (identifier518 != null) {
					size += identifier979.GetTagSize(5);
					size += identifier979.GetStringSize(identifier518);
				}

				if (identifier519 != null) {
					size += identifier979.GetTagSize(6);
					size += identifier979.GetMessageSize(identifier519, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}
		
		/// <summary>
		/// Helper class to make it easy to call the Service asyncronously
		/// </summary>
		public abstract class identifier520<T> {
			public identifier76 Channel;
			/// <summary>
			/// Guards only CallAsync, and nothing in this class clears it. Each instance therefore
			/// accepts one CallAsync; a second one throws even after the first has finished. Call
			/// ignores the flag.
			/// </summary>
			private bool inUse = false;
			Callback<T> onSuccess;

			//Parameters
			public System.String GameId;
			/// <summary>
			/// These fields are copied into a new request on every call, so they may be changed
			/// between blocking calls.
			/// </summary>
			public System.String UsernameOrEmail;
			public System.String Password;
			/// <summary>
			/// The list reference is handed to the request as is, not copied. Changes made to it
			/// before the request is serialized will be sent.
			/// </summary>
			public System.Collections.Generic.List<string> PlayerInsightSegments;
			public System.String ClientAPI;
			public System.Collections.Generic.Dictionary<System.String, System.String> ClientInfo;

			/// <summary>
			/// Maps the raw reply to the caller's result type. Both Call and the async success path
			/// go through it.
			/// </summary>
			public abstract T Convert(identifier513 output);

			/// <summary>
			/// Blocking form. The request built here must stay in step with the one in CallAsync.
			/// </summary>
			public T Call() {
				var data = new identifier506();
				data.GameId = GameId;
				data.UsernameOrEmail = UsernameOrEmail;
				data.Password = Password;
				data.PlayerInsightSegments = PlayerInsightSegments;
				data.ClientAPI = ClientAPI;
				data.ClientInfo = identifier0.Convert(ClientInfo);

				// 400 selects the sign-in method on the channel. The request and reply types must
				// match what the server expects for that number.
				identifier513 output = Channel.Call<identifier506, identifier513, PlayerIOError>(400, data);

				return Convert(output);
			}

			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new System.Exception("Caller already in use");
				} else {
					inUse = true;
					// Stored before the request is sent, because the reply arrives through
					// success, which reads this field.
					this.onSuccess = onSuccess;
					var data = new identifier506();
					data.GameId = GameId;
					data.UsernameOrEmail = UsernameOrEmail;
					data.Password = Password;
					data.PlayerInsightSegments = PlayerInsightSegments;
					data.ClientAPI = ClientAPI;
					data.ClientInfo = identifier0.Convert(ClientInfo);
					
					// onError goes straight to the channel, while success is wrapped so the reply
					// can pass through Convert first.
					Channel.Call<identifier506, identifier513, PlayerIOError>(400, data, success, onError);
				}
			}

			void success(identifier513 output) {
				T msg = Convert(output);
				// A null onSuccess is allowed; the reply is still converted, then dropped.
				if (this.onSuccess != null) this.onSuccess(msg);
			}
		}
		
		/// <summary>
		/// Registration request. Tag 5 is a repeated message, while tags 9 and 11 are repeated too.
		/// All tags are length-delimited.
		/// </summary>
		public class identifier521 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			public global::System.String identifier522 {get;set;}
			public global::System.String identifier523 {get;set;}
			public global::System.String identifier524 {get;set;}
			public global::System.String identifier525 {get;set;}
			public global::System.String identifier526 {get;set;}
			public global::System.String identifier527 {get;set;}
			public global::System.Collections.Generic.List<identifier87> identifier528 {get;set;}
			public global::System.String identifier529 {get;set;}
			public global::System.Collections.Generic.List<global::System.String> identifier530 {get;set;}
			public global::System.String identifier531 {get;set;}
			public global::System.Collections.Generic.List<identifier87> identifier532 {get;set;}

			/// <summary>
			/// Tag 5 is written after tags 6 and 7. The order is harmless because Deserialize
			/// dispatches by tag and CalculateSize only sums, but tag numbers must stay as they
			/// are.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier522 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier522);
				}

				if (identifier523 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier523);
				}

				if (identifier524 != null) {
					writer.WriteTag(3, identifier958.LengthDelimited);
					writer.WriteString(identifier524);
				}

				if (identifier525 != null) {
					writer.WriteTag(4, identifier958.LengthDelimited);
					writer.WriteString(identifier525);
				}

				if (identifier526 != null) {
					writer.WriteTag(6, identifier958.LengthDelimited);
					writer.WriteString(identifier526);
				}

				if (identifier527 != null) {
					writer.WriteTag(7, identifier958.LengthDelimited);
					writer.WriteString(identifier527);
				}

				// Each element of a repeated field gets its own tag, and null elements are
				// dropped. An empty list writes nothing, so it reads back as null.
				if (identifier528 != null && identifier528.Count > 0) {
					foreach (global::PlayerIOClient.Internal.identifier76.identifier87 element in identifier528)
					{
						if (element != null) {
							writer.WriteTag(5, identifier958.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}

				if (identifier529 != null) {
					writer.WriteTag(8, identifier958.LengthDelimited);
					writer.WriteString(identifier529);
				}

				if (identifier530 != null && identifier530.Count > 0) {
					foreach (global::System.String element in identifier530)
					{
						if (element != null) {
							writer.WriteTag(9, identifier958.LengthDelimited);
							writer.WriteString(element);
						}
					}
				}

				if (identifier531 != null) {
					writer.WriteTag(10, identifier958.LengthDelimited);
					writer.WriteString(identifier531);
				}

				if (identifier532 != null && identifier532.Count > 0) {
					foreach (global::PlayerIOClient.Internal.identifier76.identifier87 element in identifier532)
					{
						if (element != null) {
							writer.WriteTag(11, identifier958.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}

			}

			/// <summary>
			/// Cases follow the write order, not numeric order. The switch matches by tag, so case
			/// order does not affect the result.
			/// </summary>
			public void Deserialize(identifier978 reader)
			{
				int tag;
				identifier958 wireType;
				while (reader.ReadHeader(out tag, out wireType)) {
					switch (tag) {
						case 1: 
							if (wireType == identifier958.LengthDelimited) {
								identifier522 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(1, "GameId");
							}
							break;  
						case 2: 
							if (wireType == identifier958.LengthDelimited) {
								identifier523 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(2, "Username");
							}
							break;  
						case 3: 
							if (wireType == identifier958.LengthDelimited) {
								identifier524 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(3, "Password");
							}
							break;  
						case 4: 
							if (wireType == identifier958.LengthDelimited) {
								identifier525 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(4, "Email");
							}
							break;  
						case 6: 
							if (wireType == identifier958.LengthDelimited) {
								identifier526 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(6, "CaptchaKey");
							}
							break;  
						case 7: 
							if (wireType == identifier958.LengthDelimited) {
								identifier527 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(7, "CaptchaValue");
							}
							break;  
						case 5: 
							if (wireType == identifier958.LengthDelimited) {
								// Lists are created only when their first element arrives. An
								// absent repeated field stays null, not empty, and callers must
								// allow for that.
								if (identifier528 == null) {
									identifier528 = new System.Collections.Generic.List<global::PlayerIOClient.Internal.identifier76.identifier87>();
								}
								identifier528.Add(reader.ReadMessage(new identifier87()));
							} else {
								throw new identifier973.identifier974(5, "ExtraData");
							}
							break;  
						case 8: 
							if (wireType == identifier958.LengthDelimited) {
								identifier529 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(8, "PartnerId");
							}
							break;  
						case 9: 
							if (wireType == identifier958.LengthDelimited) {
								if (identifier530 == null) {
									identifier530 = new System.Collections.Generic.List<global::System.String>();
								}
								identifier530.Add(reader.ReadString());
							} else {
								throw new identifier973.identifier974(9, "PlayerInsightSegments");
							}
							break;  
						case 10: 
							if (wireType == identifier958.LengthDelimited) {
								identifier531 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(10, "ClientAPI");
							}
							break;  
						case 11: 
							if (wireType == identifier958.LengthDelimited) {
								if (identifier532 == null) {
									identifier532 = new System.Collections.Generic.List<global::PlayerIOClient.Internal.identifier76.identifier87>();
								}
								identifier532.Add(reader.ReadMessage(new identifier87()));
							} else {
								throw new identifier973.identifier974(11, "ClientInfo");
							}
							break;  
						// Unknown tags are skipped, keeping this reader tolerant of extra fields.
						default: 
							reader.Skip(tag, wireType);
							break;
						}
					}
			}

			/// <summary>
			/// Must mirror Serialize's conditions field by field, including the tag 5 placement and
			/// the null-element skip.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				int size = 0;
				if (identifier522 != null) {
					size += identifier979.GetTagSize(1);
					size += identifier979.GetStringSize(identifier522);
				}

				if (identifier523 != null) {
					size += identifier979.GetTagSize(2);
					size += identifier979.GetStringSize(identifier523);
				}

				if (identifier524 != null) {
					size += identifier979.GetTagSize(3);
					size += identifier979.GetStringSize(identifier524);
				}

				if (identifier525 != null) {
					size += identifier979.GetTagSize(4);
					size += identifier979.GetStringSize(identifier525);
				}

				if (identifier526 != null) {
					size += identifier979.GetTagSize(6);
					size += identifier979.GetStringSize(identifier526);
				}

				if (identifier527 != null) {
					size += identifier979.GetTagSize(7);
					size += identifier979.GetStringSize(identifier527);
				}

				if (identifier528 != null && identifier528.Count > 0) {
					foreach (global::PlayerIOClient.Internal.identifier76.identifier87 element in identifier528)
					{
						if (element != null) {
							size += identifier979.GetTagSize(5);
							size += identifier979.GetMessageSize(element, sizeCacheId);
						}
					}
				}

				if (identifier529 != null) {
					size += identifier979.GetTagSize(8);
					size += identifier979.GetStringSize(identifier529);
				}

				if (identifier530 != null && identifier530.Count > 0) {
					foreach (global::System.String element in identifier530)
					{
						if (element != null) {
							size += identifier979.GetTagSize(9);
							size += identifier979.GetStringSize(element);
						}
					}
				}

				if (identifier531 != null) {
					size += identifier979.GetTagSize(10);
					size += identifier979.GetStringSize(identifier531);
				}

				if (identifier532 != null && identifier532.Count > 0) {
					foreach (global::PlayerIOClient.Internal.identifier76.identifier87 element in identifier532)
					{
						if (element != null) {
							size += identifier979.GetTagSize(11);
							size += identifier979.GetMessageSize(element, sizeCacheId);
						}
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}

		/// <summary>
		/// Same fields, tags and wire types as identifier513. An edit to one layout needs the same
		/// edit to the other.
		/// </summary>
		public class identifier533 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			public string identifier534 {
				get;
				set;
			}

			public string identifier535 {
				get;
				set;
			}

			public bool identifier536 {
				get;
				set;
			}

			public string identifier537 {
				get;
				set;
			}

			public string identifier538 {
				get;
				set;
			}

			public identifier97 identifier539 {
				get;
				set;
			}


			public void Serialize(identifier980 writer, object sizeCacheId) {

				if (identifier534 != null) {
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier534);
				}

				if (identifier535 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier535);
				}

				if (identifier536 != false) {
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteBool(identifier536);
				}

				if (identifier537 != null) {
					writer.WriteTag(4, identifier958.LengthDelimited);
					writer.WriteString(identifier537);
				}

				if (identifier538 != null) {
					writer.WriteTag(5, identifier958.LengthDelimited);
					writer.WriteString(identifier538);
				}

				if (identifier539 != null) {
					writer.WriteTag(6, identifier958.LengthDelimited);
					writer.WriteMessage(identifier539, sizeCacheId);
				}
			}

			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 wireType;
				while (reader.ReadHeader(out tag, out wireType)) {
					switch (tag) {
						case 1: {
							if (wireType == identifier958.LengthDelimited) {
								identifier534 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(1, "Token");
							}
						}
						break;
						case 2: {
							if (wireType == identifier958.LengthDelimited) {
								identifier535 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(2, "UserId");
							}
						}
						break;
						case 3: {
							if (wireType == identifier958.Varint) {
								identifier536 = reader.ReadBool();
							} else {
								throw new identifier973.identifier974(3, "ShowBranding");
							}
						}
						break;
						case 4: {
							if (wireType == identifier958.LengthDelimited) {
								identifier537 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(4, "GameFSRedirectMap");
							}
						}
						break;
						case 5: {
							if (wireType == identifier958.LengthDelimited) {
								identifier538 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(5, "PartnerId");
							}
						}
						break;
						case 6: {
							if (wireType == identifier958.LengthDelimited) {
								identifier539 = reader.ReadMessage(new identifier97());
							} else {
								throw new identifier973.identifier974(6, "PlayerInsightState");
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

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
				if (identifier534 != null) {
					size += identifier979.GetTagSize(1);
					size += identifier979.GetStringSize(identifier534);
				}

				if (identifier535 != null) {
					size += identifier979.GetTagSize(2);
					size += identifier979.GetStringSize(identifier535);
				}

			    if (identifier536 != false) {
					size += identifier979.GetTagSize(3);
					size += identifier979.GetBoolSize(identifier536);
			    }

				if (identifier537 != null) {
					size += identifier979.GetTagSize(4);
					size += identifier979.GetStringSize(identifier537);
				}

				if (identifier538 != null) {
					size += identifier979.GetTagSize(5);
					size += identifier979.GetStringSize(identifier538);
				}

				if (identifier539 != null) {
					size += identifier979.GetTagSize(6);
					size += identifier979.GetMessageSize(identifier539, sizeCacheId);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}
		/// <summary>
		/// Error reply: an int at tag 1, then five optional strings at tags 2 to 6.
		/// </summary>
		public class identifier540 : identifier954 {
			private object cachedSizeId;
			private int cachedSize;
			public int identifier541 {
				get;
				set;
			}

			public string identifier542 {
				get;
				set;
			}

			public string identifier543 {
				get;
				set;
			}

			public string identifier544 {
				get;
				set;
			}

			public string identifier545 {
				get;
				set;
			}

			public string identifier546 {
				get;
				set;
			}


			public void Serialize(identifier980 writer, object sizeCacheId) {
				// Zero is the default and is not written. A reader that never sees tag 1 keeps 0,
				// so a zero value cannot be told apart from an absent one.
				if (identifier541 != 0) {
					writer.WriteTag(1, identifier958.Varint);
					writer.WriteInt32(identifier541);
				}

				if (identifier542 != null) {
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier542);
				}

				if (identifier543 != null) {
					writer.WriteTag(3, identifier958.LengthDelimited);
					writer.WriteString(identifier543);
				}

				if (identifier544 != null) {
					writer.WriteTag(4, identifier958.LengthDelimited);
					writer.WriteString(identifier544);
				}

				if (identifier545 != null) {
					writer.WriteTag(5, identifier958.LengthDelimited);
					writer.WriteString(identifier545);
				}

				if (identifier546 != null) {
					writer.WriteTag(6, identifier958.LengthDelimited);
					writer.WriteString(identifier546);
				}
			}

			public void Deserialize(identifier978 reader) {
				int tag;
				identifier958 wireType;
				while (reader.ReadHeader(out tag, out wireType)) {
					switch (tag) {
						case 1: {
							if (wireType == identifier958.Varint) {
								identifier541 = reader.ReadInt32();
							} else {
								throw new identifier973.identifier974(1, "ErrorCode");
							}
						}
						break;
						case 2: {
							if (wireType == identifier958.LengthDelimited) {
								identifier542 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(2, "Message");
							}
						}
						break;
						case 3: {
							if (wireType == identifier958.LengthDelimited) {
								identifier543 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(3, "UsernameError");
							}
						}
						break;
						case 4: {
							if (wireType == identifier958.LengthDelimited) {
								identifier544 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(4, "PasswordError");
							}
						}
						break;
						case 5: {
							if (wireType == identifier958.LengthDelimited) {
								identifier545 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(5, "EmailError");
							}
						}
						break;
						case 6: {
							if (wireType == identifier958.LengthDelimited) {
								identifier546 = reader.ReadString();
							} else {
								throw new identifier973.identifier974(6, "CaptchaError");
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

			public int CalculateSize(object sizeCacheId) {
				if (cachedSizeId == sizeCacheId) {
					return cachedSize;
				}
				
				int size = 0;
			    // Uses the same zero test as Serialize, so the cached size matches the bytes
			    // written.
			    if (identifier541 != 0) {
					size += identifier979.GetTagSize(1);
					size += identifier979.GetInt32Size(identifier541);
			    }

				if (identifier542 != null) {
					size += identifier979.GetTagSize(2);
					size += identifier979.GetStringSize(identifier542);
				}

				if (identifier543 != null) {
					size += identifier979.GetTagSize(3);
					size += identifier979.GetStringSize(identifier543);
				}

				if (identifier544 != null) {
					size += identifier979.GetTagSize(4);
					size += identifier979.GetStringSize(identifier544);
				}

				if (identifier545 != null) {
					size += identifier979.GetTagSize(5);
					size += identifier979.GetStringSize(identifier545);
				}

				if (identifier546 != null) {
					size += identifier979.GetTagSize(6);
					size += identifier979.GetStringSize(identifier546);
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;

				return size;
			}
		}
		
	}
}
