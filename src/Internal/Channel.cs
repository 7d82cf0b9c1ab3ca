/*
 * Defines the wire messages for achievement requests and replies on a Channel, plus generic caller
 * classes that send them. Each message class writes its non-default fields as tagged fields in
 * Serialize, reads them back in Deserialize by looping over tag headers, and computes its encoded
 * length in CalculateSize, caching that length against a token object supplied by the caller. Each
 * caller copies its public fields into a fresh request message, passes it to Channel.Call with a
 * fixed number, and turns the reply into T through an abstract Convert that subclasses supply.
 * Reply messages nest Achievement as an embedded message, and GetAchievementsOutput nests lists of
 * UserAchievements that each hold their own list of Achievement.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class Achievement : IMessage
		{
	  		/// <summary>
	  		/// Reads headers until ReadHeader returns false and assigns each known field by its
	  		/// number. A known number that arrives with the wrong wire type throws InvalidArgument
	  		/// carrying that number and the property name, while any other number goes to Skip
	  		/// instead of failing. Nothing is reset first, so a field missing from the input keeps
	  		/// whatever value the instance already held.
	  		/// </summary>
	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Deserialize(Deserializer reader)
	        {
	            int __tag;
	            WireFormat __type;
	            while (reader.ReadHeader(out __tag, out __type))
	            {
	                switch(__tag)
	                {
	                    // The break inside the if leaves the switch, and the else branch always
	                    // throws, so control never falls through to the next case.
	                    case 1:
	                        if (__type == WireFormat.LengthDelimited)
	                        {
	                            Identifier = reader.ReadString();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(1, "Identifier");
	                        }
	                    case 2:
	                        if (__type == WireFormat.LengthDelimited)
	                        {
	                            Title = reader.ReadString();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(2, "Title");
	                        }
	                    case 3:
	                        if (__type == WireFormat.LengthDelimited)
	                        {
	                            Description = reader.ReadString();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(3, "Description");
	                        }
	                    case 4:
	                        if (__type == WireFormat.LengthDelimited)
	                        {
	                            ImageUrl = reader.ReadString();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(4, "ImageUrl");
	                        }
	                    // Fields 5 to 7 must arrive as varints; a length-delimited or other wire
	                    // type for them is rejected just like a mismatched string field.
	                    case 5:
	                        if (__type == WireFormat.Varint)
	                        {
	                            ProgressGoal = reader.ReadUInt32();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(5, "ProgressGoal");
	                        }
	                    case 6:
	                        if (__type == WireFormat.Varint)
	                        {
	                            Progress = reader.ReadUInt32();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(6, "Progress");
	                        }
	                    case 7:
	                        if (__type == WireFormat.Varint)
	                        {
	                            LastUpdated = reader.ReadInt64();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(7, "LastUpdated");
	                        }
				        // Unrecognised field numbers are handed to Skip with their wire type, so
				        // input with extra fields still decodes the fields listed above.
				        default:
				            reader.Skip(__tag, __type);
				            break;
				    }
				}
			}

		  	/// <summary>
		  	/// Returns the stored length when called again with the same token; because both sides
		  	/// are typed object, the comparison is by reference, not by value. Otherwise each field
		  	/// counts only when it differs from its default (non-null string, non-zero number), as
		  	/// tag size plus value size. For example, with only Identifier and Progress set, the
		  	/// result is GetTagSize(1) + GetStringSize(Identifier) + GetTagSize(6) +
		  	/// GetUInt32Size(Progress); with every field at its default, it is 0.
		  	/// </summary>
		  	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		    public int CalculateSize(object sizeCacheId)
		    {
				// A field changed after the last call with this same token is not reflected; a
				// different token object is needed to force a new count.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				var size = 0;
				if(Identifier != null)
				{
					size += PBuffer.GetTagSize(1) + PBuffer.GetStringSize(Identifier);
				}
				if(Title != null)
				{
					size += PBuffer.GetTagSize(2) + PBuffer.GetStringSize(Title);
				}
				if(Description != null)
				{
					size += PBuffer.GetTagSize(3) + PBuffer.GetStringSize(Description);
				}
				if(ImageUrl != null)
				{
					size += PBuffer.GetTagSize(4) + PBuffer.GetStringSize(ImageUrl);
				}
				if(ProgressGoal != 0)
				{
					size += PBuffer.GetTagSize(5) + PBuffer.GetUInt32Size(ProgressGoal);
				}
				if(Progress != 0)
				{
					size += PBuffer.GetTagSize(6) + PBuffer.GetUInt32Size(Progress);
				}
				if(LastUpdated != 0)
				{
					size += PBuffer.GetTagSize(7) + PBuffer.GetInt64Size(LastUpdated);
				}
				// Storing the token together with the size lets the next call with that token
				// return at the check above.
				cachedSizeId = sizeCacheId; cachedSize = size;
				return size;
		    }
		}

		/// <summary>
		/// Base for sending a refresh request; a subclass supplies Convert to map the reply to T.
		/// Channel has to be assigned before Call or CallAsync, because both dereference it.
		/// </summary>
		public abstract class RefreshAchievementsCaller<T>
		{
			public Channel Channel;
			/// <summary>
			/// Set by the first CallAsync and cleared nowhere in this class, so each instance
			/// accepts CallAsync once; Call does not look at it.
			/// </summary>
			bool inUse;
			/// <summary>
			/// Held so that the private success handler can forward the converted result after the
			/// reply arrives.
			/// </summary>
			Callback<T> onSuccess;
			
			/// <summary>
			/// Read when Call or CallAsync builds the request, so assigning it afterwards does not
			/// change a request already built.
			/// </summary>
			public string LastVersion;
	
			public abstract T Convert(RefreshAchievementsOutput output);
		
			/// <summary>
			/// Uses the Channel.Call overload that returns the reply directly, then runs Convert on
			/// it; 271 is the same value CallAsync passes for this request type.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<RefreshAchievementsInput, RefreshAchievementsOutput, PlayerIOError>(271, new RefreshAchievementsInput {LastVersion = LastVersion}));
			}
			/// <summary>
			/// Marks the caller busy and stores onSuccess before sending, then registers the
			/// private success method rather than onSuccess, so the reply passes through Convert
			/// first. onError goes to the channel unchanged, so errors reach it without conversion.
			/// Any later CallAsync on this instance throws before anything is sent.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<RefreshAchievementsInput, RefreshAchievementsOutput, PlayerIOError>(271, new RefreshAchievementsInput {LastVersion = LastVersion}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Converts first and invokes onSuccess only when one was supplied; if Convert throws,
			/// onSuccess is not reached.
			/// </summary>
			void success(RefreshAchievementsOutput output) {
				var converted = Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		}
		
		/// <summary>
		/// Same pattern as RefreshAchievementsCaller, sending UserIds with 274 and converting a
		/// GetAchievementsOutput.
		/// </summary>
		public abstract class GetAchievementsCaller<T>
		{
			public Channel Channel;
			bool inUse;
			Callback<T> onSuccess;
			
			/// <summary>
			/// The request is built with this list reference itself, so the field and the request
			/// share one list instead of a copy.
			/// </summary>
			public List<string> UserIds;
	
			public abstract T Convert(GetAchievementsOutput output);
		
			/// <summary>
			/// Synchronous path: the reply comes back as the return value of Channel.Call and goes
			/// straight into Convert.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<GetAchievementsInput, GetAchievementsOutput, PlayerIOError>(274, new GetAchievementsInput {UserIds = UserIds}));
			}
			/// <summary>
			/// A second CallAsync on the same instance throws, because inUse is set by the first
			/// one and not cleared.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<GetAchievementsInput, GetAchievementsOutput, PlayerIOError>(274, new GetAchievementsInput {UserIds = UserIds}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			/// <summary>
			/// onSuccess may be null; the conversion still runs, but its result is then discarded.
			/// </summary>
			void success(GetAchievementsOutput output) {
				var converted = Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		}

        /// <summary>
        /// Request listing user ids as repeated string field 1, one tagged entry per id.
        /// </summary>
        public class GetAchievementsInput : IMessage
        {
            /// <summary>
            /// Token and length from the last CalculateSize. They start at null and 0, so a null
            /// token on a fresh instance matches and returns 0 without counting.
            /// </summary>
            object cachedSizeId;
            int cachedSize;
            List<string> userIds;
            public List<string> UserIds
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get { return userIds; }
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set { userIds = value; }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // A null or empty list writes nothing. Null elements are skipped, so a list of
                // "a", null, "b" writes two tag-1 entries, and reading those back yields a
                // two-element list.
                if (UserIds != null && UserIds.Count > 0)
                {
                    foreach (string element in UserIds)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireFormat.LengthDelimited);
                            writer.WriteString(element);
                        }
                    }
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Deserialize(Deserializer reader)
            {
                int __tag;
                WireFormat __type;
                // The list is created on the first tag-1 entry and then appended to in arrival
                // order. Decoding into an instance that already has a list adds to it rather than
                // replacing it, and input with no tag 1 leaves UserIds null, so an empty list does
                // not round-trip as empty.
                while (reader.ReadHeader(out __tag, out __type))
                {
                    switch (__tag)
                    {
                        case 1:
                            if (__type == WireFormat.LengthDelimited)
                            {
                                if (UserIds == null) UserIds = new List<string>();
                                UserIds.Add(reader.ReadString());
                                break;
                            }
                            else
                            {
                                throw new ProtocolBufferException.InvalidArgument(1, "UserIds");
                            }
                        default:
                            reader.Skip(__tag, __type);
                            break;
                    }
                }
            }

            /// <summary>
            /// Counts exactly the elements Serialize writes, using the same null and empty checks,
            /// so the size matches the written bytes. For ids "a" and "bc" the total is 2 ×
            /// GetTagSize(1) + GetStringSize("a") + GetStringSize("bc").
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CalculateSize(object sizeCacheId)
            {
                if (cachedSizeId == sizeCacheId) return cachedSize;
                var size = 0;
                if (UserIds != null && UserIds.Count > 0)
                {
                    foreach (string element in UserIds)
                    {
                        if (element != null)
                        {
                            size += PBuffer.GetTagSize(1) + PBuffer.GetStringSize(element);
                        }
                    }
                }
                cachedSizeId = sizeCacheId; cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Reply holding one UserAchievements per entry in repeated embedded-message field 1.
        /// </summary>
        public class GetAchievementsOutput : IMessage
        {
            object cachedSizeId;
            int cachedSize;
            List<UserAchievements> userAchievements;
            public List<UserAchievements> UserAchievements
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get { return userAchievements; }
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set { userAchievements = value; }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // Null entries are skipped, so only non-null UserAchievements are written, each
                // under tag 1 as a length-delimited message.
                if (UserAchievements != null && UserAchievements.Count > 0)
                {
                    foreach (UserAchievements element in UserAchievements)
                    {
                        if (element != null)
                        {
                            writer.WriteTag(1, WireFormat.LengthDelimited);
                            // The caller's token is passed along with each nested message rather
                            // than a new one.
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Deserialize(Deserializer reader)
            {
                int __tag;
                WireFormat __type;
                while (reader.ReadHeader(out __tag, out __type))
                {
                    switch (__tag)
                    {
                        case 1:
                            if (__type == WireFormat.LengthDelimited)
                            {
                                // Each entry decodes into a fresh UserAchievements handed to
                                // ReadMessage, then is appended, so the list order follows the
                                // input order.
                                if (UserAchievements == null) UserAchievements = new List<UserAchievements>();
                                UserAchievements.Add(reader.ReadMessage<UserAchievements>(new UserAchievements()));
                                break;
                            }
                            else
                            {
                                throw new ProtocolBufferException.InvalidArgument(1, "UserAchievements");
                            }
                        default:
                            reader.Skip(__tag, __type);
                            break;
                    }
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CalculateSize(object sizeCacheId)
            {
                // A repeat call with the same token returns the stored total without visiting the
                // nested messages.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                var size = 0;
                if (UserAchievements != null && UserAchievements.Count > 0)
                {
                    foreach (UserAchievements element in UserAchievements)
                    {
                        if (element != null)
                        {
                            // The token is passed down to GetMessageSize so the nested sizes are
                            // taken under the same token as this total.
                            size += PBuffer.GetTagSize(1) + PBuffer.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId; cachedSize = size;
                return size;
            }
        }

        /// <summary>
        /// One user's id in string field 1 together with that user's achievements in repeated
        /// embedded field 2.
        /// </summary>
        public class UserAchievements : IMessage
        {
            object cachedSizeId;
            int cachedSize;

            string userId;
            public string UserId
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get { return userId; }
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set { userId = value; }
            }
            List<Achievement> achievements;
            public List<Achievement> Achievements
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get { return achievements; }
                [System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set { achievements = value; }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Serialize(CodedOutputStream writer, object sizeCacheId)
            {
                // UserId is written first, then the achievements, each only when present; a null
                // UserId and an empty list produce zero bytes.
                if (UserId != null)
                {
                    writer.WriteTag(1, WireFormat.LengthDelimited);
                    writer.WriteString(UserId);
                }
                if (Achievements != null && Achievements.Count > 0)
                {
                    foreach (Achievement element in Achievements)
                    {
                        if (element != null)
                        {
                            // Each non-null Achievement gets its own tag-2 header, so the list
                            // becomes repeated entries rather than one block.
                            writer.WriteTag(2, WireFormat.LengthDelimited);
                            writer.WriteMessage(element, sizeCacheId);
                        }
                    }
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Deserialize(Deserializer reader)
            {
                int __tag;
                WireFormat __type;
                while (reader.ReadHeader(out __tag, out __type))
                {
                    switch (__tag)
                    {
                        case 1:
                            if (__type == WireFormat.LengthDelimited)
                            {
                                // A second tag-1 entry overwrites the first, so the last UserId in
                                // the input wins.
                                UserId = reader.ReadString();
                                break;
                            }
                            else
                            {
                                throw new ProtocolBufferException.InvalidArgument(1, "UserId");
                            }
                        case 2:
                            if (__type == WireFormat.LengthDelimited)
                            {
                                // Each tag-2 entry becomes a new Achievement appended to the list,
                                // which is created on first use and otherwise added to.
                                if (Achievements == null) Achievements = new List<Achievement>();
                                Achievements.Add(reader.ReadMessage<Achievement>(new Achievement()));
                                break;
                            }
                            else
                            {
                                throw new ProtocolBufferException.InvalidArgument(2, "Achievements");
                            }
                        default:
                            reader.Skip(__tag, __type);
                            break;
                    }
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CalculateSize(object sizeCacheId)
            {
                // Same reference check as the other messages; with a new token the string and
                // every non-null Achievement are counted again.
                if (cachedSizeId == sizeCacheId) return cachedSize;
                var size = 0;
                if (UserId != null)
                {
                    size += PBuffer.GetTagSize(1) + PBuffer.GetStringSize(UserId);
                }
                if (Achievements != null && Achievements.Count > 0)
                {
                    foreach (Achievement element in Achievements)
                    {
                        if (element != null)
                        {
                            // Null achievements add nothing here, matching Serialize, which skips
                            // them.
                            size += PBuffer.GetTagSize(2) + PBuffer.GetMessageSize(element, sizeCacheId);
                        }
                    }
                }
                cachedSizeId = sizeCacheId; cachedSize = size;
                return size;
            }
        }

		/// <summary>
		/// Request to set progress: the achievement id as string field 1 and progress as a signed
		/// 32-bit varint in field 2.
		/// </summary>
		public class SetAchievementProgressMessage : IMessage
		{
			string achievementId;
			public string AchievementId
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return achievementId; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { achievementId = value; }
			}
			int progress;
			public int Progress
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return progress; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { progress = value; }
			}

	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Serialize(CodedOutputStream writer, object sizeCacheId)
	        {
				// A null id and a zero Progress are both left out, so setting progress to 0 sends
				// no field 2, and decoding into a fresh instance leaves Progress at 0.
				if(AchievementId != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				if(Progress != 0)
				{
					writer.WriteTag(2, WireFormat.Varint);
					writer.WriteInt32(Progress);
				}
			}

	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Deserialize(Deserializer reader)
	        {
	            int __tag;
	            WireFormat __type;
	            // Same loop as the other messages: known fields with the right wire type are
	            // assigned, a wrong wire type throws, and other numbers are skipped.
	            while (reader.ReadHeader(out __tag, out __type))
	            {
	                switch(__tag)
	                {
	                    case 1:
	                        if (__type == WireFormat.LengthDelimited)
	                        {
	                            AchievementId = reader.ReadString();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(1, "AchievementId");
	                        }
	                    case 2:
	                        if (__type == WireFormat.Varint)
	                        {
	                            Progress = reader.ReadInt32();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(2, "Progress");
	                        }
				        default:
				            reader.Skip(__tag, __type);
				            break;
				    }
				}
			}

		    /// <summary>
		    /// Token and last computed length for CalculateSize, declared here after the
		    /// serialization methods but used the same way as in the other messages.
		    /// </summary>
		    object cachedSizeId;
		    int cachedSize;
		  	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		    public int CalculateSize(object sizeCacheId)
		    {
				// With AchievementId null and Progress 5, the result is GetTagSize(2) +
				// GetInt32Size(5); with both at their defaults it is 0.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				var size = 0;
				if(AchievementId != null)
				{
					size += PBuffer.GetTagSize(1) + PBuffer.GetStringSize(AchievementId);
				}
				if(Progress != 0)
				{
					size += PBuffer.GetTagSize(2) + PBuffer.GetInt32Size(Progress);
				}
				cachedSizeId = sizeCacheId; cachedSize = size;
				return size;
		    }
		}
		
		/// <summary>
		/// Sends AchievementId and Progress with 277 and converts the SetAchievementProgressResult
		/// reply into T.
		/// </summary>
		public abstract class SetAchievementProgressCaller<T>
		{
			public Channel Channel;
			bool inUse;
			Callback<T> onSuccess;
			
			/// <summary>
			/// Both fields are copied into a new SetAchievementProgressMessage on every call, so
			/// one caller can be reused for Call with different values.
			/// </summary>
			public string AchievementId;
			public int Progress;
	
			public abstract T Convert(SetAchievementProgressResult output);
		
			public T Call()
			{
				// Call has no busy check, unlike CallAsync, so it can run any number of times on
				// the same instance.
				return Convert(Channel.Call<SetAchievementProgressMessage, SetAchievementProgressResult, PlayerIOError>(277, new SetAchievementProgressMessage {AchievementId = AchievementId, Progress = Progress}));
			}
			/// <summary>
			/// Only the first CallAsync on an instance is accepted; the message is built from the
			/// current field values at that moment.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<SetAchievementProgressMessage, SetAchievementProgressResult, PlayerIOError>(277, new SetAchievementProgressMessage {AchievementId = AchievementId, Progress = Progress}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Converts the reply and forwards it to onSuccess when one was stored by CallAsync.
			/// </summary>
			void success(SetAchievementProgressResult output) {
				var converted = Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		}

		/// <summary>
		/// Reply with the updated Achievement as embedded field 1 and CompletedNow as a bool varint
		/// in field 2.
		/// </summary>
		public class SetAchievementProgressResult : IMessage
		{
			object cachedSizeId;
			int cachedSize;

			Achievement achievement;
			public Achievement Achievement
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return achievement; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { achievement = value; }
			}
			bool completedNow;
			public bool CompletedNow
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return completedNow; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { completedNow = value; }
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// A null Achievement writes no field 1, and a reply with no Achievement decodes
				// with Achievement left null.
				if(Achievement != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				// Only true is written; false is the default and stays absent from the output.
				if(CompletedNow != false)
				{
					writer.WriteTag(2, WireFormat.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void Deserialize(Deserializer reader)
			{
				int __tag;
				WireFormat __type;
				while (reader.ReadHeader(out __tag, out __type))
				{
					switch(__tag)
					{
						case 1:
							if (__type == WireFormat.LengthDelimited)
							{
								// A repeated field 1 replaces the earlier Achievement instead of
								// merging into it, because each occurrence decodes into a new
								// instance.
								Achievement = reader.ReadMessage<Achievement>(new Achievement());
								break;
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Achievement");
							}
						case 2:
							if (__type == WireFormat.Varint)
							{
								CompletedNow = reader.ReadBool();
								break;
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(2, "CompletedNow");
							}
						default:
							reader.Skip(__tag, __type);
							break;
					}
				}
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int CalculateSize(object sizeCacheId)
			{
				// The nested Achievement is sized under the same token, plus the bool only when it
				// is true; an empty result sizes to 0.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				var size = 0;
				if(Achievement != null)
				{
					size += PBuffer.GetTagSize(1) + PBuffer.GetMessageSize(Achievement, sizeCacheId);
				}
				if(CompletedNow != false)
				{
					size += PBuffer.GetTagSize(2) + PBuffer.GetBoolSize(CompletedNow);
				}
				cachedSizeId = sizeCacheId; cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Same layout as SetAchievementProgressMessage, but field 2 carries a change to progress
		/// rather than a new value.
		/// </summary>
		public class IncrementAchievementProgressMessage : IMessage
		{
			string achievementId;
			public string AchievementId
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return achievementId; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { achievementId = value; }
			}
			int progressDelta;
			public int ProgressDelta
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return progressDelta; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { progressDelta = value; }
			}

	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Serialize(CodedOutputStream writer, object sizeCacheId)
	        {
				if(AchievementId != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				// A zero delta is omitted, so a request with no change sends only the id.
				if(ProgressDelta != 0)
				{
					writer.WriteTag(2, WireFormat.Varint);
					writer.WriteInt32(ProgressDelta);
				}
			}

	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Deserialize(Deserializer reader)
	        {
	            int __tag;
	            WireFormat __type;
	            // Reads the id and delta back; a delta sent with a non-varint wire type throws
	            // InvalidArgument for field 2.
	            while (reader.ReadHeader(out __tag, out __type))
	            {
	                switch(__tag)
	                {
	                    case 1:
	                        if (__type == WireFormat.LengthDelimited)
	                        {
	                            AchievementId = reader.ReadString();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(1, "AchievementId");
	                        }
	                    case 2:
	                        if (__type == WireFormat.Varint)
	                        {
	                            ProgressDelta = reader.ReadInt32();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(2, "ProgressDelta");
	                        }
				        default:
				            reader.Skip(__tag, __type);
				            break;
				    }
				}
			}

		    object cachedSizeId;
		    int cachedSize;
		  	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		    public int CalculateSize(object sizeCacheId)
		    {
				// With AchievementId set and ProgressDelta 0, only GetTagSize(1) +
				// GetStringSize(AchievementId) is counted.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				var size = 0;
				if(AchievementId != null)
				{
					size += PBuffer.GetTagSize(1) + PBuffer.GetStringSize(AchievementId);
				}
				if(ProgressDelta != 0)
				{
					size += PBuffer.GetTagSize(2) + PBuffer.GetInt32Size(ProgressDelta);
				}
				cachedSizeId = sizeCacheId; cachedSize = size;
				return size;
		    }
		}
		
		/// <summary>
		/// Sends AchievementId and ProgressDelta with 280 and converts the
		/// IncrementAchievementProgressResult reply into T.
		/// </summary>
		public abstract class IncrementAchievementProgressCaller<T>
		{
			public Channel Channel;
			bool inUse;
			Callback<T> onSuccess;
			
			public string AchievementId;
			public int ProgressDelta;
	
			public abstract T Convert(IncrementAchievementProgressResult output);
		
			/// <summary>
			/// Each call builds a new request from the current field values and returns Convert's
			/// result.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<IncrementAchievementProgressMessage, IncrementAchievementProgressResult, PlayerIOError>(280, new IncrementAchievementProgressMessage {AchievementId = AchievementId, ProgressDelta = ProgressDelta}));
			}
			/// <summary>
			/// The inUse flag allows one CallAsync per instance; a later one throws "Caller already
			/// in use" without contacting the channel.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<IncrementAchievementProgressMessage, IncrementAchievementProgressResult, PlayerIOError>(280, new IncrementAchievementProgressMessage {AchievementId = AchievementId, ProgressDelta = ProgressDelta}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			/// <summary>
			/// Runs on the reply path set up in CallAsync; errors go to onError directly and never
			/// pass through here.
			/// </summary>
			void success(IncrementAchievementProgressResult output) {
				var converted = Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		}

		/// <summary>
		/// Same shape as SetAchievementProgressResult: the updated Achievement in field 1 and
		/// CompletedNow in field 2.
		/// </summary>
		public class IncrementAchievementProgressResult : IMessage
		{
			object cachedSizeId;
			int cachedSize;

			Achievement achievement;
			public Achievement Achievement
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return achievement; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { achievement = value; }
			}
			bool completedNow;
			public bool CompletedNow
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return completedNow; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { completedNow = value; }
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// Achievement is written as a nested length-delimited message, with the caller's
				// token passed along with it.
				if(Achievement != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				if(CompletedNow != false)
				{
					writer.WriteTag(2, WireFormat.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void Deserialize(Deserializer reader)
			{
				int __tag;
				WireFormat __type;
				while (reader.ReadHeader(out __tag, out __type))
				{
					switch(__tag)
					{
						case 1:
							if (__type == WireFormat.LengthDelimited)
							{
								// Each field-1 entry decodes into a new Achievement that replaces
								// any earlier one.
								Achievement = reader.ReadMessage<Achievement>(new Achievement());
								break;
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Achievement");
							}
						case 2:
							if (__type == WireFormat.Varint)
							{
								CompletedNow = reader.ReadBool();
								break;
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(2, "CompletedNow");
							}
						default:
							reader.Skip(__tag, __type);
							break;
					}
				}
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int CalculateSize(object sizeCacheId)
			{
				// The cached length is reused only for the identical token object; a new token
				// recounts both fields.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				var size = 0;
				if(Achievement != null)
				{
					size += PBuffer.GetTagSize(1) + PBuffer.GetMessageSize(Achievement, sizeCacheId);
				}
				if(CompletedNow != false)
				{
					size += PBuffer.GetTagSize(2) + PBuffer.GetBoolSize(CompletedNow);
				}
				cachedSizeId = sizeCacheId; cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Arguments with the same layout as SetAchievementProgressMessage: the id in field 1 and a
		/// signed 32-bit progress value in field 2.
		/// </summary>
		public class AchievementsProgressMaxArguments : IMessage
		{
			string achievementId;
			public string AchievementId
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return achievementId; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { achievementId = value; }
			}
			int progress;
			public int Progress
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return progress; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { progress = value; }
			}

	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Serialize(CodedOutputStream writer, object sizeCacheId)
	        {
				if(AchievementId != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(AchievementId);
				}
				// Zero progress is not written, so it cannot be told apart from an absent field
				// after decoding.
				if(Progress != 0)
				{
					writer.WriteTag(2, WireFormat.Varint);
					writer.WriteInt32(Progress);
				}
			}

	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Deserialize(Deserializer reader)
	        {
	            int __tag;
	            WireFormat __type;
	            // A wrong wire type for either field throws InvalidArgument naming it, and unknown
	            // numbers are skipped.
	            while (reader.ReadHeader(out __tag, out __type))
	            {
	                switch(__tag)
	                {
	                    case 1:
	                        if (__type == WireFormat.LengthDelimited)
	                        {
	                            AchievementId = reader.ReadString();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(1, "AchievementId");
	                        }
	                    case 2:
	                        if (__type == WireFormat.Varint)
	                        {
	                            Progress = reader.ReadInt32();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(2, "Progress");
	                        }
				        default:
				            reader.Skip(__tag, __type);
				            break;
				    }
				}
			}

		    object cachedSizeId;
		    int cachedSize;
		  	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		    public int CalculateSize(object sizeCacheId)
		    {
				// Example: both fields set gives GetTagSize(1) + GetStringSize(AchievementId) +
				// GetTagSize(2) + GetInt32Size(Progress).
				if(cachedSizeId == sizeCacheId) return cachedSize;
				var size = 0;
				if(AchievementId != null)
				{
					size += PBuffer.GetTagSize(1) + PBuffer.GetStringSize(AchievementId);
				}
				if(Progress != 0)
				{
					size += PBuffer.GetTagSize(2) + PBuffer.GetInt32Size(Progress);
				}
				cachedSizeId = sizeCacheId; cachedSize = size;
				return size;
		    }
		}
		
		/// <summary>
		/// Sends AchievementId and Progress with 283 and converts the AchievementsProgressMaxResult
		/// reply into T.
		/// </summary>
		public abstract class AchievementsProgressMaxCaller<T>
		{
			public Channel Channel;
			bool inUse;
			Callback<T> onSuccess;
			
			public string AchievementId;
			public int Progress;
	
			public abstract T Convert(AchievementsProgressMaxResult output);
		
			/// <summary>
			/// The value 283 matches CallAsync, so both paths send the same kind of request.
			/// </summary>
			public T Call()
			{
				return Convert(Channel.Call<AchievementsProgressMaxArguments, AchievementsProgressMaxResult, PlayerIOError>(283, new AchievementsProgressMaxArguments {AchievementId = AchievementId, Progress = Progress}));
			}
			/// <summary>
			/// Stores onSuccess and marks the instance busy before sending, so a second CallAsync
			/// throws even while the first is still pending.
			/// </summary>
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				if (!inUse) {
					inUse = true;
					this.onSuccess = onSuccess;
					Channel.Call<AchievementsProgressMaxArguments, AchievementsProgressMaxResult, PlayerIOError>(283, new AchievementsProgressMaxArguments {AchievementId = AchievementId, Progress = Progress}, success, onError);
				} else {
					throw new Exception("Caller already in use");
				}
			}
			/// <summary>
			/// The converted value goes to onSuccess only when one was given; otherwise it is
			/// dropped after conversion.
			/// </summary>
			void success(AchievementsProgressMaxResult output) {
				var converted = Convert(output);
				if (onSuccess != null) onSuccess(converted);
			}
		}

		/// <summary>
		/// Reply with the Achievement in embedded field 1 and CompletedNow in field 2, encoded the
		/// same way as the other progress results.
		/// </summary>
		public class AchievementsProgressMaxResult : IMessage
		{
			object cachedSizeId;
			int cachedSize;

			Achievement achievement;
			public Achievement Achievement
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return achievement; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { achievement = value; }
			}
			bool completedNow;
			public bool CompletedNow
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return completedNow; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { completedNow = value; }
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				if(Achievement != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteMessage(Achievement, sizeCacheId);
				}
				// CompletedNow is written only when true; false costs no bytes and is not counted
				// in CalculateSize either.
				if(CompletedNow != false)
				{
					writer.WriteTag(2, WireFormat.Varint);
					writer.WriteBool(CompletedNow);
				}
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void Deserialize(Deserializer reader)
			{
				int __tag;
				WireFormat __type;
				while (reader.ReadHeader(out __tag, out __type))
				{
					switch(__tag)
					{
						case 1:
							if (__type == WireFormat.LengthDelimited)
							{
								// A new Achievement is filled by ReadMessage and assigned,
								// replacing any earlier value of the property.
								Achievement = reader.ReadMessage<Achievement>(new Achievement());
								break;
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(1, "Achievement");
							}
						case 2:
							if (__type == WireFormat.Varint)
							{
								CompletedNow = reader.ReadBool();
								break;
							}
							else
							{
								throw new ProtocolBufferException.InvalidArgument(2, "CompletedNow");
							}
						default:
							reader.Skip(__tag, __type);
							break;
					}
				}
			}

			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int CalculateSize(object sizeCacheId)
			{
				// Same reference-based cache check; the nested Achievement is sized with the token
				// passed in here.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				var size = 0;
				if(Achievement != null)
				{
					size += PBuffer.GetTagSize(1) + PBuffer.GetMessageSize(Achievement, sizeCacheId);
				}
				if(CompletedNow != false)
				{
					size += PBuffer.GetTagSize(2) + PBuffer.GetBoolSize(CompletedNow);
				}
				cachedSizeId = sizeCacheId; cachedSize = size;
				return size;
			}
		}
		
		/// <summary>
		/// Arguments carrying only the achievement id as string field 1.
		/// </summary>
		public class AchievementsProgressCompleteArguments : IMessage
		{
			string achievementId;
			public string AchievementId
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				get { return achievementId; }
				[System.Diagnostics.DebuggerNonUserCodeAttribute()]
				set { achievementId = value; }
			}

	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Serialize(CodedOutputStream writer, object sizeCacheId)
	        {
				// A null id writes nothing, so this message can serialize to zero bytes.
				if(AchievementId != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(AchievementId);
				}
			}

	  		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	        public void Deserialize(Deserializer reader)
	        {
	            int __tag;
	            WireFormat __type;
	            // Only field 1 is recognised; any other field number is skipped, and field 1 with
	            // a non-length-delimited wire type throws.
	            while (reader.ReadHeader(out __tag, out __type))
	            {
	                switch(__tag)
	                {
	                    case 1:
	                        if (__type == WireFormat.LengthDelimited)
	                        {
	                            AchievementId = reader.ReadString();
	                            break;
	                        }
	                        else
	                        {
	                            throw new ProtocolBufferException.InvalidArgument(1, "AchievementId");
	                        }
				        default:
				            reader.Skip(__tag, __type);
				            break;
				    }
				}
			}

		    object cachedSizeId;
		    int cachedSize;
		  	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		    public int CalculateSize(object sizeCacheId)
		    {
				// The result is GetTagSize(1) + GetStringSize(AchievementId) when the id is set
				// and 0 when it is null.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				var size = 0;
				if(AchievementId != null)
				{
					size += PBuffer.GetTagSize(1) + PBuffer.GetStringSize(AchievementId);
				}
				cachedSizeId = sizeCacheId; cachedSize = size;
				return size;
		    }
		}
	}
}
