using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		public partial class identifier606 : identifier954
		{
			/// <summary>
			/// Reads fields until the reader reports no more headers. A known field number with the
			/// wrong wire type throws, naming the field. Unknown numbers are skipped, so fields
			/// added by a newer peer do not break parsing.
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
								throw new identifier973.identifier974(1, "ClusterAccessKey");
							}
							identifier607 = reader.ReadString();
							break;
						case 2:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(2, "IsDevelopmentServer");
							}
							identifier608 = reader.ReadBool();
							break;
						case 3:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(3, "Ports");
							}
							// Ports is a repeated field, with one header per value. The list is
							// created on the first entry and grows with each later one, so it
							// stays null when no port arrives.
							if (identifier609 == null) identifier609 = new List<int>();
							// Values are appended, so entries already in a reused instance are
							// kept ahead of the newly read ones.
							identifier609.Add(reader.ReadInt32());
							break;
						case 4:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(4, "MachineName");
							}
							identifier610 = reader.ReadString();
							break;
						case 5:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(5, "Version");
							}
							identifier611 = reader.ReadString();
							break;
						case 10:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(10, "MachineId");
							}
							identifier612 = reader.ReadString();
							break;
						case 11:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(11, "os");
							}
							identifier613 = reader.ReadString();
							break;
						case 12:
							if (wt != identifier958.LengthDelimited)
							{
								throw new identifier973.identifier974(12, "cpu");
							}
							identifier614 = reader.ReadString();
							break;
						case 13:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(13, "cpuCores");
							}
							identifier615 = reader.ReadUInt32();
							break;
						case 14:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(14, "cpuLogicalCores");
							}
							identifier616 = reader.ReadUInt32();
							break;
						case 15:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(15, "cpuAddressWidth");
							}
							identifier617 = reader.ReadUInt32();
							break;
						case 16:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(16, "cpuMaxClockSpeed");
							}
							identifier618 = reader.ReadUInt32();
							break;
						case 17:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(17, "ramMegabytes");
							}
							identifier619 = reader.ReadUInt32();
							break;
						case 18:
							if (wt != identifier958.Varint)
							{
								throw new identifier973.identifier974(18, "ramSpeed");
							}
							identifier620 = reader.ReadUInt32();
							break;
						// Skipping needs the wire type to know how many bytes to pass over.
						default:
							reader.Skip(i, wt);
							break;
					}
				}
			}

			/// <summary>
			/// Returns the encoded byte count. Calling again with the same cache id returns the
			/// stored result without recomputing, so a change made after the first call under that
			/// id is not reflected.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				if(identifier607 != null)
				{
					size += identifier979.GetTagSize(1) + identifier979.GetStringSize(identifier607);
				}
				// A false flag takes no space. Only true is counted, matching proto3-style default
				// omission.
				if(identifier608)
				{
					size += identifier979.GetTagSize(2) + identifier979.GetBoolSize(identifier608);
				}
				// Each port adds its own tag plus value, not one packed block.
				if(identifier609 != null && identifier609.Count > 0)
				{
					foreach(int v in identifier609)
					{
						size += identifier979.GetTagSize(3) + identifier979.GetInt32Size(v);
					}
				}
				if(identifier610 != null)
				{
					size += identifier979.GetTagSize(4) + identifier979.GetStringSize(identifier610);
				}
				if(identifier611 != null)
				{
					size += identifier979.GetTagSize(5) + identifier979.GetStringSize(identifier611);
				}
				if(identifier612 != null)
				{
					size += identifier979.GetTagSize(10) + identifier979.GetStringSize(identifier612);
				}
				if(identifier613 != null)
				{
					size += identifier979.GetTagSize(11) + identifier979.GetStringSize(identifier613);
				}
				if(identifier614 != null)
				{
					size += identifier979.GetTagSize(12) + identifier979.GetStringSize(identifier614);
				}
				// Zero is the default and takes no bytes. Each nonzero uint adds a tag plus a 1 to
				// 5 byte varint, for example 1 byte for 100 and 2 bytes for 300.
				if(identifier615 != 0)
				{
					size += identifier979.GetTagSize(13) + identifier979.GetUInt32Size(identifier615);
				}
				if(identifier616 != 0)
				{
					size += identifier979.GetTagSize(14) + identifier979.GetUInt32Size(identifier616);
				}
				if(identifier617 != 0)
				{
					size += identifier979.GetTagSize(15) + identifier979.GetUInt32Size(identifier617);
				}
				if(identifier618 != 0)
				{
					size += identifier979.GetTagSize(16) + identifier979.GetUInt32Size(identifier618);
				}
				if(identifier619 != 0)
				{
					size += identifier979.GetTagSize(17) + identifier979.GetUInt32Size(identifier619);
				}
				if(identifier620 != 0)
				{
					size += identifier979.GetTagSize(18) + identifier979.GetUInt32Size(identifier620);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}
}
