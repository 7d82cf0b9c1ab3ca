/*
 * Defines the wire messages and call wrappers for completing achievement progress, for a group of
 * player-insight requests (refresh, setting segments, tracking invitations, events and external
 * payments), and the arguments for a simple connect. Each message class writes only its
 * non-default fields as numbered, tagged records. It reads records back by field number and skips
 * any number it does not know. It computes its encoded size with a one-entry cache keyed by an
 * object the caller supplies. Each caller class keeps its request parameters in public fields,
 * builds a fresh arguments message on every call and passes it to Channel.Call with a fixed method
 * number. Call returns the converted result directly, while CallAsync sends the reply through a
 * private success handler that converts it before the user callback runs; Channel must be assigned
 * before either call.
 */
using System;
using PlayerIOClient.Internal;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.CompilerServices;

#region IOS+Achievements.cs
namespace PlayerIOClient.Internal {
	using Message = IMessageLite;
	public abstract partial class Channel
    {
        /// <summary>
        /// Result of method 286. Field 1 holds the nested Achievement as a length-delimited
        /// message, and field 2 holds the CompletedNow flag as a varint.
        /// </summary>
        public class AchievementsProgressCompleteResult : Message {
			/// <summary>
			/// Identity of the object last passed to CalculateSize. It is compared by reference, so
			/// cachedSize is reused only when that exact object is supplied again.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private Achievement achievement;
			public Achievement Achievement {
				get {
					return achievement;
				}
				set {
					this.achievement = value;
				}
			}
			
			private bool completedNow;
			public bool CompletedNow {
				get {
					return completedNow;
				}
				set {
					this.completedNow = value;
				}
			}
			
			/// <summary>
			/// Writes only the fields that differ from their defaults. A null Achievement and a
			/// false CompletedNow produce no bytes, so a result with both unset encodes to nothing.
			/// The same sizeCacheId is passed to the nested write, so the nested size computed by
			/// CalculateSize under that id can be matched.
			/// </summary>
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.Achievement != null) {
			    writer.WriteTag(1, BufferWireType.LengthDelimited);
			    writer.WriteMessage(this.Achievement, sizeCacheId);
			  }
			  // For example, CompletedNow true writes tag 2 with varint wire type and then the
			  // bool. False writes nothing, and the reader then leaves the field at its default of
			  // false.
			  if (this.CompletedNow != false) {
			    writer.WriteTag(2, BufferWireType.Varint);
			    writer.WriteBool(this.CompletedNow);
			  }
			}
			
			/// <summary>
			/// Reads headers until ReadHeader reports that none remain. A single-valued field that
			/// appears twice keeps the later value. A known field number with the wrong wire type
			/// throws InvalidBufferException with that number and the field name. Unknown numbers
			/// are skipped, so extra fields from a sender still decode.
			/// </summary>
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      // A new Achievement is filled by the reader each time field 1 appears, and
				      // it replaces any earlier one rather than merging into it.
				      this.Achievement = reader.ReadMessage<Achievement>(new Achievement());
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "Achievement");
				    break;
				  case 2:
				    if (tag == BufferWireType.Varint) {
				      this.CompletedNow = reader.ReadBool();
				    }
				    else throw new BufferExceptions.InvalidBufferException(2, "CompletedNow");
				    break;
				  default:
				    // Unknown field numbers are consumed according to their wire type, so the next
				    // header lines up correctly.
				    reader.Skip(field, tag);
				    break;
			  }
			}
			
			/// <summary>
			/// Adds tag size plus value size for exactly the fields Serialize writes, so both
			/// methods must change together. The total is cached against sizeCacheId. If a property
			/// changes and this is called again with the same id, the old size comes back, so a new
			/// id object is needed after any edit.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  if (this.Achievement != null) {
			    sizeOfValue += BufferSize.GetTagSize(1) + BufferSize.GetMessageSize(this.Achievement, sizeCacheId);
			  }
			  if (this.CompletedNow != false) {
			    sizeOfValue += BufferSize.GetTagSize(2) + BufferSize.GetBoolSize(this.CompletedNow);
			  }
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
			
		}
		
        /// <summary>
        /// Caller for method 286. AchievementId is copied into a new arguments message on every
        /// call, and subclasses supply Convert to turn the raw result into T.
        /// </summary>
        public abstract class AchievementsProgressCompleteCaller<T> { public IOSkull Channel;
    		private bool inUse;
    		private Callback<T> onSuccess;
			public System.String AchievementId;
			public abstract T Convert(AchievementsProgressCompleteResult output);
			/// <summary>
			/// Uses the Channel.Call overload without callbacks and returns Convert of its result.
			/// This path neither checks nor sets inUse, so it can run any number of times on one
			/// instance.
			/// </summary>
			public T Call() {
				return Convert(Channel.Call<AchievementsProgressCompleteArguments, AchievementsProgressCompleteResult, PlayerIOError>(286, new AchievementsProgressCompleteArguments { AchievementId = AchievementId }));
			}
            /// <summary>
            /// Once set, inUse is not cleared anywhere in this class. Each instance therefore
            /// accepts a single CallAsync, and a second one throws even after the first has
            /// finished, so a new caller is needed per asynchronous request. onError is handed
            /// straight to the channel, so failures skip Convert.
            /// </summary>
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
    			this.onSuccess = onSuccess;
                Channel.Call<AchievementsProgressCompleteArguments, AchievementsProgressCompleteResult, PlayerIOError>(286, new AchievementsProgressCompleteArguments { AchievementId = AchievementId }, new Callback<AchievementsProgressCompleteResult>(success), onError);
            }
            /// <summary>
            /// Runs Convert before the user callback, even when onSuccess is null. If Convert
            /// throws, onSuccess is not reached.
            /// </summary>
            void success(AchievementsProgressCompleteResult output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }

        }
		
		/// <summary>
		/// Arguments for method 301, which carry no fields. Serialize writes nothing, the computed
		/// size is always 0, and Deserialize skips every record that arrives.
		/// </summary>
		public class PlayerInsightRefreshArguments : Message {
			private object cachedSizeId;
			private int cachedSize;
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) reader.Skip(field, tag);
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
		/// <summary>
		/// Reply for method 301. Field 1 holds the nested player insight state as a
		/// length-delimited message, and a null State is not written.
		/// </summary>
		public class PlayerInsightRefreshSuccess : Message {
			private object cachedSizeId;
			private int cachedSize;
			private PlayerInsightState state;
			public PlayerInsightState State {
				get {
					return state;
				}
				set {
					this.state = value;
				}
			}
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.State != null) {
			    writer.WriteTag(1, BufferWireType.LengthDelimited);
			    writer.WriteMessage(this.State, sizeCacheId);
			  }
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      // A fresh PlayerInsightState is decoded for each field-1 record and replaces
				      // any previous one.
				      this.State = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "State");
				    break;
				  default:
				    reader.Skip(field, tag);
				    break;
			  }
			}
			
			/// <summary>
			/// The size is zero when State is null. Otherwise it is the tag plus the nested message
			/// size computed under the same cache id.
			/// </summary>
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  if (this.State != null) {
			    sizeOfValue += BufferSize.GetTagSize(1) + BufferSize.GetMessageSize(this.State, sizeCacheId);
			  }
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
        /// <summary>
        /// Caller for method 301, which takes no parameters. Each call builds an empty arguments
        /// message, and Convert maps the returned state wrapper to T.
        /// </summary>
        public abstract class PlayerInsightRefreshCaller<T> { public IOSkull Channel;
    		private bool inUse;
    		private Callback<T> onSuccess;
			public abstract T Convert(PlayerInsightRefreshSuccess output);
			public T Call() {
				return Convert(Channel.Call<PlayerInsightRefreshArguments, PlayerInsightRefreshSuccess, PlayerIOError>(301, new PlayerInsightRefreshArguments()));
			}
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
    			this.onSuccess = onSuccess;
                Channel.Call<PlayerInsightRefreshArguments, PlayerInsightRefreshSuccess, PlayerIOError>(301, new PlayerInsightRefreshArguments(), new Callback<PlayerInsightRefreshSuccess>(success), onError);
            }
            void success(PlayerInsightRefreshSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }

        }
		
		/// <summary>
		/// Arguments for method 304. Segments is a repeated string field 1, with one tagged record
		/// per entry rather than a packed list.
		/// </summary>
		public class PlayerInsightSetSegmentsArguments : Message {
			private object cachedSizeId;
			private int cachedSize;
			private List<string> segments;
			public List<string> Segments {
				get {
					return segments;
				}
				set {
					this.segments = value;
				}
			}
			
			/// <summary>
			/// Each non-null entry becomes its own field-1 record, and null entries are dropped.
			/// For example, the list a, null, b writes two records, and the receiver rebuilds a
			/// two-item list. A null or empty list writes nothing.
			/// </summary>
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.Segments != null && this.Segments.Count > 0) {
				  foreach (string listItem in this.Segments) {
				    if (listItem != null) {
				      writer.WriteTag(1, BufferWireType.LengthDelimited);
			          writer.WriteString(listItem);
				    }
				  }
			  }
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      // The list is created lazily on the first field-1 record, so input with no
				      // segments leaves Segments null rather than empty. If the instance already
				      // held a list, the decoded items are appended to it.
				      if (this.Segments == null) {
						  this.Segments = new List<string>();
				      }
				      this.Segments.Add(reader.ReadString());
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "Segments");
				    break;
				  default:
				    reader.Skip(field, tag);
				    break;
			  }
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  if (this.Segments != null && this.Segments.Count > 0) {
				  // Skips the same null entries as Serialize, so the computed size matches the
				  // bytes actually written.
				  foreach (string listItem in this.Segments) {
				    if (listItem != null) {
				      sizeOfValue += BufferSize.GetTagSize(1) + BufferSize.GetStringSize(listItem);
				    }
				  }
			  }
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
		/// <summary>
		/// Reply for method 304, with the same layout as the refresh reply: the player insight
		/// state in field 1.
		/// </summary>
		public class PlayerInsightSetSegmentsSuccess : Message {
			private object cachedSizeId;
			private int cachedSize;
			private PlayerInsightState state;
			public PlayerInsightState State {
				get {
					return state;
				}
				set {
					this.state = value;
				}
			}
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.State != null) {
			    writer.WriteTag(1, BufferWireType.LengthDelimited);
			    writer.WriteMessage(this.State, sizeCacheId);
			  }
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.State = reader.ReadMessage<PlayerInsightState>(new PlayerInsightState());
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "State");
				    break;
				  default:
				    reader.Skip(field, tag);
				    break;
			  }
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  if (this.State != null) {
			    sizeOfValue += BufferSize.GetTagSize(1) + BufferSize.GetMessageSize(this.State, sizeCacheId);
			  }
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
        /// <summary>
        /// Caller for method 304. The Segments list reference is placed into each new arguments
        /// message as-is, so changes made to that list before a call are what gets sent.
        /// </summary>
        public abstract class PlayerInsightSetSegmentsCaller<T> { public IOSkull Channel;
    		private bool inUse;
    		private Callback<T> onSuccess;
			public System.Collections.Generic.List<System.String> Segments;
			public abstract T Convert(PlayerInsightSetSegmentsSuccess output);
			public T Call() {
				return Convert(Channel.Call<PlayerInsightSetSegmentsArguments, PlayerInsightSetSegmentsSuccess, PlayerIOError>(304, new PlayerInsightSetSegmentsArguments { Segments = Segments }));
			}
            public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
    			this.onSuccess = onSuccess;
                Channel.Call<PlayerInsightSetSegmentsArguments, PlayerInsightSetSegmentsSuccess, PlayerIOError>(304, new PlayerInsightSetSegmentsArguments { Segments = Segments }, new Callback<PlayerInsightSetSegmentsSuccess>(success), onError);
            }
            void success(PlayerInsightSetSegmentsSuccess output) {
                T result = Convert(output);
                if (onSuccess != null) onSuccess(result);
            }

        }
		
		/// <summary>
		/// Arguments for method 307, made of two optional strings in fields 1 and 2. A null string
		/// is omitted, while an empty string is still written because only null is tested.
		/// </summary>
		public class PlayerInsightTrackInvitedByArguments : Message {
			private object cachedSizeId;
			private int cachedSize;
			private string invitingUserId;
			public string InvitingUserId {
				get {
					return invitingUserId;
				}
				set {
					this.invitingUserId = value;
				}
			}
			
			private string invitationChannel;
			public string InvitationChannel {
				get {
					return invitationChannel;
				}
				set {
					this.invitationChannel = value;
				}
			}
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.InvitingUserId != null) {
			    writer.WriteTag(1, BufferWireType.LengthDelimited);
			    writer.WriteString(this.InvitingUserId);
			  }
			  if (this.InvitationChannel != null) {
			    writer.WriteTag(2, BufferWireType.LengthDelimited);
			    writer.WriteString(this.InvitationChannel);
			  }
			}
			
			/// <summary>
			/// Each string field keeps the last value read. A non-length-delimited record under
			/// field 1 or 2 throws instead of being skipped.
			/// </summary>
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.InvitingUserId = reader.ReadString();
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "InvitingUserId");
				    break;
				  case 2:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.InvitationChannel = reader.ReadString();
				    }
				    else throw new BufferExceptions.InvalidBufferException(2, "InvitationChannel");
				    break;
				  default:
				    reader.Skip(field, tag);
				    break;
			  }
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  if (this.InvitingUserId != null) {
			    sizeOfValue += BufferSize.GetTagSize(1) + BufferSize.GetStringSize(this.InvitingUserId);
			  }
			  if (this.InvitationChannel != null) {
			    sizeOfValue += BufferSize.GetTagSize(2) + BufferSize.GetStringSize(this.InvitationChannel);
			  }
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
		/// <summary>
		/// Reply for method 307, with no fields. Any records that arrive are skipped, and its size
		/// is always 0.
		/// </summary>
		public class PlayerInsightTrackInvitedBySuccess : Message {
			private object cachedSizeId;
			private int cachedSize;
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) reader.Skip(field, tag);
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
        /// <summary>
        /// Non-generic caller for method 307. It has no Convert, and a successful reply is reduced
        /// to a parameterless callback.
        /// </summary>
        public class PlayerInsightTrackInvitedByCaller { public IOSkull Channel;
    		private bool inUse;
    		private Callback onSuccess;
			public System.String InvitingUserId;
			public System.String InvitationChannel;
			public void Call() {
				// The decoded reply is discarded, so this call returns nothing to its caller.
				Channel.Call<PlayerInsightTrackInvitedByArguments, PlayerInsightTrackInvitedBySuccess, PlayerIOError>(307, new PlayerInsightTrackInvitedByArguments { InvitingUserId = InvitingUserId, InvitationChannel = InvitationChannel });
			}
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
    			this.onSuccess = onSuccess;
                Channel.Call<PlayerInsightTrackInvitedByArguments, PlayerInsightTrackInvitedBySuccess, PlayerIOError>(307, new PlayerInsightTrackInvitedByArguments { InvitingUserId = InvitingUserId, InvitationChannel = InvitationChannel }, new Callback<PlayerInsightTrackInvitedBySuccess>(success), onError);
            }
            /// <summary>
            /// The reply carries no data, so it is ignored and only the signal of success is passed
            /// on.
            /// </summary>
            void success(PlayerInsightTrackInvitedBySuccess output) {
                if (onSuccess != null) onSuccess();
            }

        }
		
		/// <summary>
		/// Arguments for method 311. Events is a repeated field 1, and each record is one nested
		/// Event message.
		/// </summary>
		public class PlayerInsightTrackEventsArguments : Message {
			private object cachedSizeId;
			private int cachedSize;
			private List<Event> events;
			public List<Event> Events {
				get {
					return events;
				}
				set {
					this.events = value;
				}
			}
			
			/// <summary>
			/// Each non-null event is written as its own length-delimited nested message using the
			/// same sizeCacheId. Null entries are left out, and a null or empty list produces no
			/// bytes.
			/// </summary>
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.Events != null && this.Events.Count > 0) {
				  foreach (Event listItem in this.Events) {
				    if (listItem != null) {
				      writer.WriteTag(1, BufferWireType.LengthDelimited);
			          writer.WriteMessage(listItem, sizeCacheId);
				    }
				  }
			  }
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      // The list is created on the first event record and reused afterwards, so
				      // decoding into an instance that already has events appends to them.
				      if (this.Events == null) {
				    	  this.Events = new List<Event>();
				      }
				      this.Events.Add(reader.ReadMessage<Event>(new Event()));
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "Events");
				    break;
				  default:
				    reader.Skip(field, tag);
				    break;
			  }
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  if (this.Events != null && this.Events.Count > 0) {
				  foreach (Event listItem in this.Events) {
				    if (listItem != null) {
				      sizeOfValue += BufferSize.GetTagSize(1) + BufferSize.GetMessageSize(listItem, sizeCacheId);
				    }
				  }
			  }
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
		/// <summary>
		/// One tracked event, with a type string in field 1 and an int value in field 2, written as
		/// a varint.
		/// </summary>
		public class Event : Message {
			private object cachedSizeId;
			private int cachedSize;
			private string eventType;
			public string EventType {
				get {
					return eventType;
				}
				set {
					this.eventType = value;
				}
			}
			
			private int value;
			public int Value {
				get {
					return this.value;
				}
				set {
					this.value = value;
				}
			}
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.EventType != null) {
			    writer.WriteTag(1, BufferWireType.LengthDelimited);
			    writer.WriteString(this.EventType);
			  }
			  // A Value of 0 is not written, and a reader that sees no field 2 also ends with 0,
			  // so zero and absent cannot be told apart. For example, Value 5 writes tag 2
			  // followed by varint 5, while Value 0 writes nothing.
			  if (this.Value != 0) {
			    writer.WriteTag(2, BufferWireType.Varint);
			    writer.WriteInt32(this.Value);
			  }
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.EventType = reader.ReadString();
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "EventType");
				    break;
				  case 2:
				    if (tag == BufferWireType.Varint) {
				      this.Value = reader.ReadInt32();
				    }
				    else throw new BufferExceptions.InvalidBufferException(2, "Value");
				    break;
				  default:
				    reader.Skip(field, tag);
				    break;
			  }
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  if (this.EventType != null) {
			    sizeOfValue += BufferSize.GetTagSize(1) + BufferSize.GetStringSize(this.EventType);
			  }
			  // Mirrors the zero test in Serialize. An Event with a null type and value 0 has size
			  // 0 and encodes to an empty nested message.
			  if (this.Value != 0) {
			    sizeOfValue += BufferSize.GetTagSize(2) + BufferSize.GetInt32Size(this.Value);
			  }
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
		/// <summary>
		/// Reply for method 311, with no fields. It decodes by skipping everything and always sizes
		/// to 0.
		/// </summary>
		public class PlayerInsightTrackEventsSuccess : Message {
			private object cachedSizeId;
			private int cachedSize;
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) reader.Skip(field, tag);
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
        /// <summary>
        /// Caller for method 311. The Events list reference goes into each new arguments message,
        /// and success is reported through a parameterless callback.
        /// </summary>
        public class PlayerInsightTrackEventsCaller { public IOSkull Channel;
    		private bool inUse;
    		private Callback onSuccess;
			public System.Collections.Generic.List<Event> Events;
			public void Call() {
				Channel.Call<PlayerInsightTrackEventsArguments, PlayerInsightTrackEventsSuccess, PlayerIOError>(311, new PlayerInsightTrackEventsArguments { Events = Events });
			}
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
    			this.onSuccess = onSuccess;
                Channel.Call<PlayerInsightTrackEventsArguments, PlayerInsightTrackEventsSuccess, PlayerIOError>(311, new PlayerInsightTrackEventsArguments { Events = Events }, new Callback<PlayerInsightTrackEventsSuccess>(success), onError);
            }
            void success(PlayerInsightTrackEventsSuccess output) {
                if (onSuccess != null) onSuccess();
            }

        }
		
		/// <summary>
		/// Arguments for method 314. Currency is a string in field 1, and Amount is an int in field
		/// 2; a null currency or an amount of 0 is omitted.
		/// </summary>
		public class PlayerInsightTrackExternalPaymentArguments : Message {
			private object cachedSizeId;
			private int cachedSize;
			private string currency;
			public string Currency {
				get {
					return currency;
				}
				set {
					this.currency = value;
				}
			}
			
			private int amount;
			public int Amount {
				get {
					return amount;
				}
				set {
					this.amount = value;
				}
			}
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.Currency != null) {
			    writer.WriteTag(1, BufferWireType.LengthDelimited);
			    writer.WriteString(this.Currency);
			  }
			  // For example, Amount 250 writes tag 2 and varint 250. An Amount of 0 writes
			  // nothing, so the receiver reads 0 by default.
			  if (this.Amount != 0) {
			    writer.WriteTag(2, BufferWireType.Varint);
			    writer.WriteInt32(this.Amount);
			  }
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.Currency = reader.ReadString();
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "Currency");
				    break;
				  case 2:
				    if (tag == BufferWireType.Varint) {
				      this.Amount = reader.ReadInt32();
				    }
				    else throw new BufferExceptions.InvalidBufferException(2, "Amount");
				    break;
				  default:
				    reader.Skip(field, tag);
				    break;
			  }
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  if (this.Currency != null) {
			    sizeOfValue += BufferSize.GetTagSize(1) + BufferSize.GetStringSize(this.Currency);
			  }
			  if (this.Amount != 0) {
			    sizeOfValue += BufferSize.GetTagSize(2) + BufferSize.GetInt32Size(this.Amount);
			  }
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
		/// <summary>
		/// Reply for method 314, with no fields. Every incoming record is skipped.
		/// </summary>
		public class PlayerInsightTrackExternalPaymentSuccess : Message {
			private object cachedSizeId;
			private int cachedSize;
			
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			}
			
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) reader.Skip(field, tag);
			}
			
			public int CalculateSize(object sizeCacheId) {
			  if (this.cachedSizeId == sizeCacheId) return this.cachedSize;
			  int sizeOfValue = 0;
			  this.cachedSizeId = sizeCacheId;
			  this.cachedSize = sizeOfValue;
			  return sizeOfValue;
			}
		}
		
        /// <summary>
        /// Caller for method 314. Amount is a value-type field that starts at 0, and an unset
        /// Amount therefore adds no field 2 to the request.
        /// </summary>
        public class PlayerInsightTrackExternalPaymentCaller { public IOSkull Channel;
    		private bool inUse;
    		private Callback onSuccess;
			public System.String Currency;
			public System.Int32 Amount;
			public void Call() {
				Channel.Call<PlayerInsightTrackExternalPaymentArguments, PlayerInsightTrackExternalPaymentSuccess, PlayerIOError>(314, new PlayerInsightTrackExternalPaymentArguments { Currency = Currency, Amount = Amount });
			}
            public void CallAsync(Callback onSuccess, Callback<PlayerIOError> onError) {
				if (inUse) {
					throw new Exception("Caller already in use");
				}
				inUse = true;
    			this.onSuccess = onSuccess;
                Channel.Call<PlayerInsightTrackExternalPaymentArguments, PlayerInsightTrackExternalPaymentSuccess, PlayerIOError>(314, new PlayerInsightTrackExternalPaymentArguments { Currency = Currency, Amount = Amount }, new Callback<PlayerInsightTrackExternalPaymentSuccess>(success), onError);
            }
            void success(PlayerInsightTrackExternalPaymentSuccess output) {
                if (onSuccess != null) onSuccess();
            }

        }
    	
	
		public partial class SimpleConnectArguments : Message {
			private object cachedSizeId;
			private int cachedSize;
			/// <summary>
			/// GameId is field 1. The six properties of this message take field numbers 1 to 6 in
			/// the order they are declared.
			/// </summary>
			private string gameId;
			public string GameId {
				get {
					return gameId;
				}
				set {
					this.gameId = value;
				}
			}
			
			private string usernameOrEmail;
			public string UsernameOrEmail {
				get {
					return usernameOrEmail;
				}
				set {
					this.usernameOrEmail = value;
				}
			}
			
			private string password;
			public string Password {
				get {
					return password;
				}
				set {
					this.password = value;
				}
			}
			
			/// <summary>
			/// Repeated field 4, with one string record per non-null segment.
			/// </summary>
			private List<string> playerInsightSegments;
			public List<string> PlayerInsightSegments {
				get {
					return playerInsightSegments;
				}
				set {
					this.playerInsightSegments = value;
				}
			}
			
			private string clientAPI;
			public string ClientAPI {
				get {
					return clientAPI;
				}
				set {
					this.clientAPI = value;
				}
			}
			
			/// <summary>
			/// Repeated field 6, with one nested ClientInfo message per non-null entry.
			/// </summary>
			private List<ClientInfo> clientInfo;
			public List<ClientInfo> ClientInfo {
				get {
					return clientInfo;
				}
				set {
					this.clientInfo = value;
				}
			}
			
			/// <summary>
			/// Writes the fields in ascending number order. Strings appear only when non-null, and
			/// each repeated field emits one record per non-null item. For example, a GameId plus
			/// two segments and everything else null writes records 1, 4 and 4.
			/// </summary>
			public void Serialize(WriteBuffer writer, object sizeCacheId) {
			  if (this.GameId != null) {
			    writer.WriteTag(1, BufferWireType.LengthDelimited);
			    writer.WriteString(this.GameId);
			  }
			  if (this.UsernameOrEmail != null) {
			    writer.WriteTag(2, BufferWireType.LengthDelimited);
			    writer.WriteString(this.UsernameOrEmail);
			  }
			  if (this.Password != null) {
			    writer.WriteTag(3, BufferWireType.LengthDelimited);
			    writer.WriteString(this.Password);
			  }
			  if (this.PlayerInsightSegments != null && this.PlayerInsightSegments.Count > 0) {
				  foreach (string listItem in this.PlayerInsightSegments) {
				    if (listItem != null) {
				      writer.WriteTag(4, BufferWireType.LengthDelimited);
			          writer.WriteString(listItem);
				    }
				  }
			  }
			  if (this.ClientAPI != null) {
			    writer.WriteTag(5, BufferWireType.LengthDelimited);
			    writer.WriteString(this.ClientAPI);
			  }
			  if (this.ClientInfo != null && this.ClientInfo.Count > 0) {
				  foreach (ClientInfo listItem in this.ClientInfo) {
				    if (listItem != null) {
				      writer.WriteTag(6, BufferWireType.LengthDelimited);
			          writer.WriteMessage(listItem, sizeCacheId);
				    }
				  }
			  }
			}
			
			/// <summary>
			/// Single string fields 1, 2, 3 and 5 keep their last occurrence. Repeated fields 4 and
			/// 6 accumulate across records into lists created lazily. Any known field with the
			/// wrong wire type throws, and unknown numbers are skipped.
			/// </summary>
			public void Deserialize(ReadBuffer reader) {
			  int field;
			  BufferWireType tag;
			  while (reader.ReadHeader(out field, out tag)) switch (field) {
				  case 1:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.GameId = reader.ReadString();
				    }
				    else throw new BufferExceptions.InvalidBufferException(1, "GameId");
				    break;
				  case 2:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.UsernameOrEmail = reader.ReadString();
				    }
				    else throw new BufferExceptions.InvalidBufferException(2, "UsernameOrEmail");
				    break;
				  case 3:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.Password = reader.ReadString();
				    }
				    else throw new BufferExceptions.InvalidBufferException(3, "Password");
				    break;
				  case 4:
				    if (tag == BufferWireType.LengthDelimited) {
				      if (this.PlayerInsightSegments == null) {
						  this.PlayerInsightSegments = new List<string>();
				      }
				      this.PlayerInsightSegments.Add(reader.ReadString());
				    }
				    else throw new BufferExceptions.InvalidBufferException(4, "PlayerInsightSegments");
				    break;
				  case 5:
				    if (tag == BufferWireType.LengthDelimited) {
				      this.ClientAPI = reader.ReadString();
				    }
				    else throw new BufferExceptions.InvalidBufferException(5, "ClientAPI");
				    break;
				  case 6:
				    if (tag == BufferWireType.LengthDelimited) {
				      if (this.ClientInfo == null) {
				    	  this.ClientInfo = new List<ClientInfo>();
				      }
				      // Each field-6 record is decoded into a new ClientInfo and appended, so the
				      // order on the wire is kept in the list.
				      this.ClientInfo.Add(reader.ReadMessage<ClientInfo>(new ClientInfo()));
				    }
				    else throw new BufferExceptions.InvalidBufferException(6, "ClientInfo");
				    break;
				  default:
				    reader.Skip(field, tag);
				    break;
			  }
			}
		}
	}
}
#endregion
