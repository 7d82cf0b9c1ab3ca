using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		/// <summary>
		/// Reply message, with one property per field number from 1 to 17. Null strings, null
		/// lists, zero uints and false are left off the wire, and a reader sees them as absent.
		/// </summary>
		public class identifier621 : identifier954
		{
			private string instanceId;
			private string joinedClusterName;
			private uint maxPlayersPerRoom;
			private uint maxCpuWatchTime;
			private uint maxRoomMb;
			private bool codescanGameCode;
			private byte[] encryptionKey;
			private List<identifier76.identifier141> validEndpoints;
			private string developmentServerRequiredVersion;
			private string developmentServerLatestVersion;
			private string developmentServerDownloadUrl;
			private string developmentServerReleaseNotes;
			private List<string> apiEndpoints;
			private uint maxRoomCloseApiRequests;
			private string apiServerName;
			private string apiServerVersion;
			private string activityLog;
			public string identifier622
			{
				get { return instanceId; }
				set { instanceId = value; }
			}
			public string identifier623
			{
				get { return joinedClusterName; }
				set { joinedClusterName = value; }
			}
			public uint identifier624
			{
				get { return maxPlayersPerRoom; }
				set { maxPlayersPerRoom = value; }
			}
			public uint identifier625
			{
				get { return maxCpuWatchTime; }
				set { maxCpuWatchTime = value; }
			}
			public uint identifier626
			{
				get { return maxRoomMb; }
				set { maxRoomMb = value; }
			}
			public bool identifier627
			{
				get { return codescanGameCode; }
				set { codescanGameCode = value; }
			}
			public byte[] identifier628
			{
				get { return encryptionKey; }
				set { encryptionKey = value; }
			}
			public List<identifier76.identifier141> identifier629
			{
				get { return validEndpoints; }
				set { validEndpoints = value; }
			}
			public string identifier630
			{
				get { return developmentServerRequiredVersion; }
				set { developmentServerRequiredVersion = value; }
			}
			public string identifier631
			{
				get { return developmentServerLatestVersion; }
				set { developmentServerLatestVersion = value; }
			}
			public string identifier632
			{
				get { return developmentServerDownloadUrl; }
				set { developmentServerDownloadUrl = value; }
			}
			public string identifier633
			{
				get { return developmentServerReleaseNotes; }
				set { developmentServerReleaseNotes = value; }
			}
			public List<string> identifier634
			{
				get { return apiEndpoints; }
				set { apiEndpoints = value; }
			}
			public uint identifier635
			{
				get { return maxRoomCloseApiRequests; }
				set { maxRoomCloseApiRequests = value; }
			}
			public string identifier636
			{
				get { return apiServerName; }
				set { apiServerName = value; }
			}
			public string identifier637
			{
				get { return apiServerVersion; }
				set { apiServerVersion = value; }
			}
			public string identifier638
			{
				get { return activityLog; }
				set { activityLog = value; }
			}
			/// <summary>
			/// Writes fields in ascending number order. Each guard here must match the one in
			/// CalculateSize, because nested message lengths come from that method under the same
			/// cache id.
			/// </summary>
			public void Serialize(identifier980 writer, object sizeCacheId)
			{
				if (identifier622 != null)
				{
					writer.WriteTag(1, identifier958.LengthDelimited);
					writer.WriteString(identifier622);
				}
				if (identifier623 != null)
				{
					writer.WriteTag(2, identifier958.LengthDelimited);
					writer.WriteString(identifier623);
				}
				if (identifier624 != 0)
				{
					writer.WriteTag(3, identifier958.Varint);
					writer.WriteUInt32(identifier624);
				}
				if (identifier625 != 0)
				{
					writer.WriteTag(4, identifier958.Varint);
					writer.WriteUInt32(identifier625);
				}
				if (identifier626 != 0)
				{
					writer.WriteTag(5, identifier958.Varint);
					writer.WriteUInt32(identifier626);
				}
				if (identifier627)
				{
					writer.WriteTag(6, identifier958.Varint);
					writer.WriteBool(identifier627);
				}
				if (identifier628 != null)
				{
					writer.WriteTag(7, identifier958.LengthDelimited);
					writer.WriteBytes(identifier628);
				}
				// Each non-null element is written as its own field 8 entry, length-prefixed. Null
				// elements are skipped without a gap, so a reader gets fewer entries than the list
				// holds.
				if (identifier629 != null && identifier629.Count > 0)
				{
					foreach (identifier76.identifier141 element in identifier629)
					{
						if(element == null) continue;
						writer.WriteTag(8, identifier958.LengthDelimited);
						// Passes the same cache id through, so the nested size used for the length
						// prefix is the one cached during sizing.
						writer.WriteMessage(element, sizeCacheId);
					}
				}
				if (identifier630 != null)
				{
					writer.WriteTag(9, identifier958.LengthDelimited);
					writer.WriteString(identifier630);
				}
				if (identifier631 != null)
				{
					writer.WriteTag(10, identifier958.LengthDelimited);
					writer.WriteString(identifier631);
				}
				if (identifier632 != null)
				{
					writer.WriteTag(11, identifier958.LengthDelimited);
					writer.WriteString(identifier632);
				}
				if (identifier633 != null)
				{
					writer.WriteTag(12, identifier958.LengthDelimited);
					writer.WriteString(identifier633);
				}
				// Same rule as field 8: one tag per string, and null entries are dropped.
				if (identifier634 != null && identifier634.Count > 0)
				{
					foreach (string element in identifier634)
					{
						if(element == null) continue;
						writer.WriteTag(13, identifier958.LengthDelimited);
						writer.WriteString(element);
					}
				}
				if (identifier635 != 0)
				{
					writer.WriteTag(14, identifier958.Varint);
					writer.WriteUInt32(identifier635);
				}
				if (identifier636 != null)
				{
					writer.WriteTag(15, identifier958.LengthDelimited);
					writer.WriteString(identifier636);
				}
				if (identifier637 != null)
				{
					writer.WriteTag(16, identifier958.LengthDelimited);
					writer.WriteString(identifier637);
				}
				if (identifier638 != null)
				{
					writer.WriteTag(17, identifier958.LengthDelimited);
					writer.WriteString(identifier638);
				}
			}
			
			
			/// <summary>
			/// Same scheme as the request parser. A wrong wire type for a known field throws, and
			/// unknown numbers are skipped. A scalar field that repeats keeps the last value read.
			/// </summary>
			public void Deserialize(identifier978 reader)
			{
				int i, ti;
				identifier958 wt;
				while (reader.ReadHeader(out i, out wt))
				{
					ti = i;
					switch(ti)
					{
						case 1:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(1, "InstanceId");
							}
							identifier622 = reader.ReadString();
							break;
						case 2:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(2, "JoinedClusterName");
							}
							identifier623 = reader.ReadString();
							break;
						case 3:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(3, "MaxPlayersPerRoom");
							}
							identifier624 = reader.ReadUInt32();
							break;
						case 4:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(4, "MaxCPUWatchTime");
							}
							identifier625 = reader.ReadUInt32();
							break;
						case 5:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(5, "MaxRoomMB");
							}
							identifier626 = reader.ReadUInt32();
							break;
						case 6:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(6, "CodescanGameCode");
							}
							identifier627 = reader.ReadBool();
							break;
						case 7:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(7, "EncryptionKey");
							}
							identifier628 = reader.ReadBytes();
							break;
						case 8:
							if(wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(8, "ValidEndpoints");
							}
							// Each field 8 occurrence parses into a fresh element appended to the
							// list. A list left from an earlier use is not cleared.
							if (identifier629 == null) identifier629 = new List<identifier76.identifier141>();
							identifier629.Add(reader.ReadMessage<identifier76.identifier141>(new identifier76.identifier141()));
							break;
						case 9:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(9, "DevelopmentServerRequiredVersion");
							}
							identifier630 = reader.ReadString();
							break;
						case 10:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(10, "DevelopmentServerLatestVersion");
							}
							identifier631 = reader.ReadString();
							break;
						case 11:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(11, "DevelopmentServerDownloadUrl");
							}
							identifier632 = reader.ReadString();
							break;
						case 12:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(12, "DevelopmentServerReleaseNotes");
							}
							identifier633 = reader.ReadString();
							break;
						case 13:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(13, "APIEndpoints");
							}
							// API endpoints accumulate one string per occurrence, just as the
							// endpoint list does.
							if (identifier634 == null) identifier634 = new List<string>();
							identifier634.Add(reader.ReadString());
							break;
						case 14:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(14, "MaxRoomCloseAPIRequests");
							}
							identifier635 = reader.ReadUInt32();
							break;
						case 15:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(15, "ApiServerName");
							}
							identifier636 = reader.ReadString();
							break;
						case 16:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(16, "ApiServerVersion");
							}
							identifier637 = reader.ReadString();
							break;
						case 17:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(17, "ActivityLog");
							}
							identifier638 = reader.ReadString();
							break;
						default:
							reader.Skip(i, wt);
							break;
					}
				}
			}

			private object cachedSizeId;
			private int cachedSize;

			/// <summary>
			/// The skip rules must match Serialize exactly. Any difference would make a length
			/// prefix disagree with the bytes written.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The cache is keyed by object identity. A new id object is needed to force a
				// recount after fields change.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier622 != null)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier622);
				}
				if(identifier623 != null)
				{
					size += identifier979.GetTagSize(2) + identifier979.GetStringSize(identifier623);
				}
				if(identifier624 != 0)
				{
					size += identifier979.GetTagSize(3) + identifier979.GetUInt32Size(identifier624);
				}
				if(identifier625 != 0)
				{
					size += identifier979.GetTagSize(4) + identifier979.GetUInt32Size(identifier625);
				}
				if(identifier626 != 0)
				{
					size += identifier979.GetTagSize(5) + identifier979.GetUInt32Size(identifier626);
				}
				if(identifier627)
				{
					size += identifier979.GetTagSize(6) + identifier979.GetBoolSize(identifier627);
				}
				if(identifier628 != null)
				{
					size += identifier979.GetTagSize(7) + identifier979.GetBytesSize(identifier628);
				}
				if(identifier629 != null && identifier629.Count > 0)
				{
					foreach(identifier76.identifier141 element in identifier629)
					{
						if(element == null) continue;
						// Nested sizes are computed under the same id, so each element also caches
						// its own size for the write pass.
						size += identifier979.GetTagSize(8) + identifier979.GetMessageSize(element, sizeCacheId);
					}
				}
				if(identifier630 != null)
				{
					size += identifier979.GetTagSize(9) + identifier979.GetStringSize(identifier630);
				}
				if(identifier631 != null)
				{
					size += identifier979.GetTagSize(10) + identifier979.GetStringSize(identifier631);
				}
				if(identifier632 != null)
				{
					size += identifier979.GetTagSize(11) + identifier979.GetStringSize(identifier632);
				}
				if(identifier633 != null)
				{
					size += identifier979.GetTagSize(12) + identifier979.GetStringSize(identifier633);
				}
				if(identifier634 != null && identifier634.Count > 0)
				{
					foreach(string element in identifier634)
					{
						if(element == null) continue;
						size += identifier979.GetTagSize(13) + identifier979.GetStringSize(element);
					}
				}
				if(identifier635 != 0)
				{
					size += identifier979.GetTagSize(14) + identifier979.GetUInt32Size(identifier635);
				}
				if(identifier636 != null)
				{
					size += identifier979.GetTagSize(15) + identifier979.GetStringSize(identifier636);
				}
				if(identifier637 != null)
				{
					size += identifier979.GetTagSize(16) + identifier979.GetStringSize(identifier637);
				}
				if(identifier638 != null)
				{
					size += identifier979.GetTagSize(17) + identifier979.GetStringSize(identifier638);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}
}
