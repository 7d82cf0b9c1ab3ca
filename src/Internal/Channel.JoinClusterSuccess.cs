/*
 * Holds the reply to a join-cluster request and moves it to and from protocol-buffer form. The
 * reply carries an instance id and cluster name, room limits, an encryption key, lists of
 * endpoints and API endpoints, development-server version details and API server details.
 * Serialize writes field numbers 1 to 17 in ascending order, and Deserialize reads them back in
 * any order. CalculateSize totals the same fields by the same rules as Serialize, so a length
 * prefix computed from it matches the bytes written. A field is written and sized only when it is
 * non-null, true or non-zero, null entries inside either list are skipped by both methods, and the
 * computed size is cached per id object.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		/// <summary>
		/// Every property is a plain pass-through to its backing field with no checks, so null
		/// lists and null strings are legal and simply leave their fields out of the wire form.
		/// </summary>
		public class JoinClusterSuccess : IMessageLite
		{
			private string instanceId;
			private string joinedClusterName;
			private uint maxPlayersPerRoom;
			private uint maxCpuWatchTime;
			private uint maxRoomMb;
			private bool codescanGameCode;
			/// <summary>
			/// Carried as raw bytes in field 7. A non-null empty array is still written, with a
			/// zero length.
			/// </summary>
			private byte[] encryptionKey;
			/// <summary>
			/// Each entry is a nested Endpoint message under field 8. Deserialize creates the list
			/// on the first entry, so the list stays null when the reply has none.
			/// </summary>
			private List<Channel.Endpoint> validEndpoints;
			private string developmentServerRequiredVersion;
			private string developmentServerLatestVersion;
			private string developmentServerDownloadUrl;
			private string developmentServerReleaseNotes;
			/// <summary>
			/// Repeated strings under field 13, one tag per entry; the list is null until the first
			/// entry is read.
			/// </summary>
			private List<string> apiEndpoints;
			private uint maxRoomCloseApiRequests;
			private string apiServerName;
			private string apiServerVersion;
			private string activityLog;
			public string InstanceId
			{
				get { return instanceId; }
				set { instanceId = value; }
			}
			public string JoinedClusterName
			{
				get { return joinedClusterName; }
				set { joinedClusterName = value; }
			}
			public uint MaxPlayersPerRoom
			{
				get { return maxPlayersPerRoom; }
				set { maxPlayersPerRoom = value; }
			}
			public uint MaxCPUWatchTime
			{
				get { return maxCpuWatchTime; }
				set { maxCpuWatchTime = value; }
			}
			public uint MaxRoomMB
			{
				get { return maxRoomMb; }
				set { maxRoomMb = value; }
			}
			public bool CodescanGameCode
			{
				get { return codescanGameCode; }
				set { codescanGameCode = value; }
			}
			public byte[] EncryptionKey
			{
				get { return encryptionKey; }
				set { encryptionKey = value; }
			}
			public List<Channel.Endpoint> ValidEndpoints
			{
				get { return validEndpoints; }
				set { validEndpoints = value; }
			}
			public string DevelopmentServerRequiredVersion
			{
				get { return developmentServerRequiredVersion; }
				set { developmentServerRequiredVersion = value; }
			}
			public string DevelopmentServerLatestVersion
			{
				get { return developmentServerLatestVersion; }
				set { developmentServerLatestVersion = value; }
			}
			public string DevelopmentServerDownloadUrl
			{
				get { return developmentServerDownloadUrl; }
				set { developmentServerDownloadUrl = value; }
			}
			public string DevelopmentServerReleaseNotes
			{
				get { return developmentServerReleaseNotes; }
				set { developmentServerReleaseNotes = value; }
			}
			public List<string> APIEndpoints
			{
				get { return apiEndpoints; }
				set { apiEndpoints = value; }
			}
			public uint MaxRoomCloseAPIRequests
			{
				get { return maxRoomCloseApiRequests; }
				set { maxRoomCloseApiRequests = value; }
			}
			public string ApiServerName
			{
				get { return apiServerName; }
				set { apiServerName = value; }
			}
			public string ApiServerVersion
			{
				get { return apiServerVersion; }
				set { apiServerVersion = value; }
			}
			public string ActivityLog
			{
				get { return activityLog; }
				set { activityLog = value; }
			}
			/// <summary>
			/// The order of the checks sets the byte order of the output, ascending by field
			/// number. CalculateSize must cover exactly the same fields under the same conditions,
			/// or a length prefix built from it will not match what is written here.
			/// </summary>
			public void Serialize(CodedOutputStream writer, object sizeCacheId)
			{
				// Null strings are left out, but an empty string is written as its tag plus a zero
				// length.
				if (InstanceId != null)
				{
					writer.WriteTag(1, WireFormat.LengthDelimited);
					writer.WriteString(InstanceId);
				}
				if (JoinedClusterName != null)
				{
					writer.WriteTag(2, WireFormat.LengthDelimited);
					writer.WriteString(JoinedClusterName);
				}
				// Zero uints and a false CodescanGameCode are omitted, so a reader that gets no
				// field 3 to 6 sees the same default values.
				if (MaxPlayersPerRoom != 0)
				{
					writer.WriteTag(3, WireFormat.Varint);
					writer.WriteUInt32(MaxPlayersPerRoom);
				}
				if (MaxCPUWatchTime != 0)
				{
					writer.WriteTag(4, WireFormat.Varint);
					writer.WriteUInt32(MaxCPUWatchTime);
				}
				if (MaxRoomMB != 0)
				{
					writer.WriteTag(5, WireFormat.Varint);
					writer.WriteUInt32(MaxRoomMB);
				}
				if (CodescanGameCode)
				{
					writer.WriteTag(6, WireFormat.Varint);
					writer.WriteBool(CodescanGameCode);
				}
				if (EncryptionKey != null)
				{
					writer.WriteTag(7, WireFormat.LengthDelimited);
					writer.WriteBytes(EncryptionKey);
				}
				// Each endpoint is written as its own tagged, length-delimited message, and
				// sizeCacheId is passed on to each nested write. A null entry writes nothing, so a
				// list of a, null, b produces two field-8 entries and reads back as a list of two.
				if (ValidEndpoints != null && ValidEndpoints.Count > 0)
				{
					foreach (Channel.Endpoint element in ValidEndpoints)
					{
						if(element == null) continue;
						writer.WriteTag(8, WireFormat.LengthDelimited);
						writer.WriteMessage(element, sizeCacheId);
					}
				}
				if (DevelopmentServerRequiredVersion != null)
				{
					writer.WriteTag(9, WireFormat.LengthDelimited);
					writer.WriteString(DevelopmentServerRequiredVersion);
				}
				if (DevelopmentServerLatestVersion != null)
				{
					writer.WriteTag(10, WireFormat.LengthDelimited);
					writer.WriteString(DevelopmentServerLatestVersion);
				}
				if (DevelopmentServerDownloadUrl != null)
				{
					writer.WriteTag(11, WireFormat.LengthDelimited);
					writer.WriteString(DevelopmentServerDownloadUrl);
				}
				if (DevelopmentServerReleaseNotes != null)
				{
					writer.WriteTag(12, WireFormat.LengthDelimited);
					writer.WriteString(DevelopmentServerReleaseNotes);
				}
				// Null strings in APIEndpoints are dropped the same way, so the list read back can
				// be shorter than the one written.
				if (APIEndpoints != null && APIEndpoints.Count > 0)
				{
					foreach (string element in APIEndpoints)
					{
						if(element == null) continue;
						writer.WriteTag(13, WireFormat.LengthDelimited);
						writer.WriteString(element);
					}
				}
				if (MaxRoomCloseAPIRequests != 0)
				{
					writer.WriteTag(14, WireFormat.Varint);
					writer.WriteUInt32(MaxRoomCloseAPIRequests);
				}
				if (ApiServerName != null)
				{
					writer.WriteTag(15, WireFormat.LengthDelimited);
					writer.WriteString(ApiServerName);
				}
				if (ApiServerVersion != null)
				{
					writer.WriteTag(16, WireFormat.LengthDelimited);
					writer.WriteString(ApiServerVersion);
				}
				if (ActivityLog != null)
				{
					writer.WriteTag(17, WireFormat.LengthDelimited);
					writer.WriteString(ActivityLog);
				}
			}
			
			
			/// <summary>
			/// Reads until ReadHeader returns false. Nothing is cleared first, so reading into a
			/// used instance keeps fields the stream lacks and appends to existing lists.
			/// </summary>
			public void Deserialize(CodedInputStream reader)
			{
				int i, ti;
				WireFormat wt;
				while (reader.ReadHeader(out i, out wt))
				{
					ti = i;
					switch(ti)
					{
						case 1:
							// Each known field checks its wire type and throws InvalidArgument
							// naming the field on a mismatch, so a wrongly typed known field
							// aborts the read instead of being skipped.
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(1, "InstanceId");
							}
							InstanceId = reader.ReadString();
							break;
						case 2:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(2, "JoinedClusterName");
							}
							JoinedClusterName = reader.ReadString();
							break;
						case 3:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(3, "MaxPlayersPerRoom");
							}
							MaxPlayersPerRoom = reader.ReadUInt32();
							break;
						case 4:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(4, "MaxCPUWatchTime");
							}
							MaxCPUWatchTime = reader.ReadUInt32();
							break;
						case 5:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(5, "MaxRoomMB");
							}
							MaxRoomMB = reader.ReadUInt32();
							break;
						case 6:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(6, "CodescanGameCode");
							}
							CodescanGameCode = reader.ReadBool();
							break;
						case 7:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(7, "EncryptionKey");
							}
							EncryptionKey = reader.ReadBytes();
							break;
						case 8:
							if(wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(8, "ValidEndpoints");
							}
							// A fresh Endpoint is filled from the nested length-delimited bytes
							// and appended, so endpoints keep the order in which they appear in
							// the stream.
							if (ValidEndpoints == null) ValidEndpoints = new List<Channel.Endpoint>();
							ValidEndpoints.Add(reader.ReadMessage<Channel.Endpoint>(new Channel.Endpoint()));
							break;
						case 9:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(9, "DevelopmentServerRequiredVersion");
							}
							DevelopmentServerRequiredVersion = reader.ReadString();
							break;
						case 10:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(10, "DevelopmentServerLatestVersion");
							}
							DevelopmentServerLatestVersion = reader.ReadString();
							break;
						case 11:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(11, "DevelopmentServerDownloadUrl");
							}
							DevelopmentServerDownloadUrl = reader.ReadString();
							break;
						case 12:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(12, "DevelopmentServerReleaseNotes");
							}
							DevelopmentServerReleaseNotes = reader.ReadString();
							break;
						case 13:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(13, "APIEndpoints");
							}
							if (APIEndpoints == null) APIEndpoints = new List<string>();
							APIEndpoints.Add(reader.ReadString());
							break;
						case 14:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(14, "MaxRoomCloseAPIRequests");
							}
							MaxRoomCloseAPIRequests = reader.ReadUInt32();
							break;
						case 15:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(15, "ApiServerName");
							}
							ApiServerName = reader.ReadString();
							break;
						case 16:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(16, "ApiServerVersion");
							}
							ApiServerVersion = reader.ReadString();
							break;
						case 17:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(17, "ActivityLog");
							}
							ActivityLog = reader.ReadString();
							break;
						// Field numbers outside 1 to 17 are passed to Skip with their wire type
						// and discarded, so they are not kept for a later Serialize.
						default:
							reader.Skip(i, wt);
							break;
					}
				}
			}

			/// <summary>
			/// Holds the id of the last sizing pass and the total it produced. CalculateSize
			/// returns cachedSize without recomputing whenever it is handed the same id object
			/// again.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			public int CalculateSize(object sizeCacheId)
			{
				// The id is compared by reference, so setting properties between two calls with
				// the same id still returns the old total. A caller that changes fields must use a
				// new id.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(InstanceId != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(InstanceId);
				}
				if(JoinedClusterName != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetStringSize(JoinedClusterName);
				}
				if(MaxPlayersPerRoom != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetUInt32Size(MaxPlayersPerRoom);
				}
				if(MaxCPUWatchTime != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetUInt32Size(MaxCPUWatchTime);
				}
				if(MaxRoomMB != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetUInt32Size(MaxRoomMB);
				}
				if(CodescanGameCode)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(6) + CodedOutputStreamComputeSize.GetBoolSize(CodescanGameCode);
				}
				if(EncryptionKey != null)
				{
					// Sized with GetBytesSize to match the WriteBytes call in Serialize.
					size += CodedOutputStreamComputeSize.GetTagSize(7) + CodedOutputStreamComputeSize.GetBytesSize(EncryptionKey);
				}
				if(ValidEndpoints != null && ValidEndpoints.Count > 0)
				{
					// The same null-skip as in Serialize keeps this total equal to the bytes
					// written, and each endpoint is sized under the id passed in here.
					foreach(Channel.Endpoint element in ValidEndpoints)
					{
						if(element == null) continue;
						size += CodedOutputStreamComputeSize.GetTagSize(8) + CodedOutputStreamComputeSize.GetMessageSize(element, sizeCacheId);
					}
				}
				if(DevelopmentServerRequiredVersion != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(9) + CodedOutputStreamComputeSize.GetStringSize(DevelopmentServerRequiredVersion);
				}
				if(DevelopmentServerLatestVersion != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(10) + CodedOutputStreamComputeSize.GetStringSize(DevelopmentServerLatestVersion);
				}
				if(DevelopmentServerDownloadUrl != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(11) + CodedOutputStreamComputeSize.GetStringSize(DevelopmentServerDownloadUrl);
				}
				if(DevelopmentServerReleaseNotes != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(12) + CodedOutputStreamComputeSize.GetStringSize(DevelopmentServerReleaseNotes);
				}
				// Adds one tag per non-null entry, so n entries add n tags rather than one.
				if(APIEndpoints != null && APIEndpoints.Count > 0)
				{
					foreach(string element in APIEndpoints)
					{
						if(element == null) continue;
						size += CodedOutputStreamComputeSize.GetTagSize(13) + CodedOutputStreamComputeSize.GetStringSize(element);
					}
				}
				if(MaxRoomCloseAPIRequests != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(14) + CodedOutputStreamComputeSize.GetUInt32Size(MaxRoomCloseAPIRequests);
				}
				if(ApiServerName != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(15) + CodedOutputStreamComputeSize.GetStringSize(ApiServerName);
				}
				// Under standard varint tag encoding, fields 16 and 17 take two-byte tags, because
				// field << 3 reaches 128 at field 16.
				if(ApiServerVersion != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(16) + CodedOutputStreamComputeSize.GetStringSize(ApiServerVersion);
				}
				if(ActivityLog != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(17) + CodedOutputStreamComputeSize.GetStringSize(ActivityLog);
				}
				// The total is stored under the id only after every field has been added, so an
				// exception from a nested size leaves the previous cache in place.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}
}
