/*
 * Reads and sizes the protocol-buffer form of a join-cluster request, which carries an access key,
 * a development flag, a list of ports and machine details such as name, version, OS, CPU and RAM
 * figures. Deserialize walks the stream tag by tag, checks the wire type of each known field and
 * stores it. CalculateSize adds up the tag and value sizes of every field that is not at its
 * default, then caches the total under the id it was given. Both methods use the same field
 * numbers: 1 to 5 and 10 to 18.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class JoinClusterArguments : IMessageLite
		{
			/// <summary>
			/// Reads until ReadHeader reports no further header. Fields are not reset first, so
			/// deserializing into a used object keeps any field the stream omits and appends to an
			/// existing Ports list.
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
						// A known field number that arrives with the wrong wire type throws
						// InvalidArgument naming that field instead of being skipped, so one badly
						// typed field stops the whole read.
						case 1:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(1, "ClusterAccessKey");
							}
							ClusterAccessKey = reader.ReadString();
							break;
						case 2:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(2, "IsDevelopmentServer");
							}
							IsDevelopmentServer = reader.ReadBool();
							break;
						case 3:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(3, "Ports");
							}
							// Ports is repeated and unpacked: each varint entry under field 3 adds
							// one port, so entries 80, 443 and 8080 give a list of three in that
							// order.
							if (Ports == null) Ports = new List<int>();
							Ports.Add(reader.ReadInt32());
							break;
						case 4:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(4, "MachineName");
							}
							MachineName = reader.ReadString();
							break;
						case 5:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(5, "Version");
							}
							Version = reader.ReadString();
							break;
						case 10:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(10, "MachineId");
							}
							MachineId = reader.ReadString();
							break;
						case 11:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(11, "os");
							}
							Os = reader.ReadString();
							break;
						case 12:
							if (wt != WireFormat.LengthDelimited)
							{
								throw new ProtocolBufferException.InvalidArgument(12, "cpu");
							}
							Cpu = reader.ReadString();
							break;
						case 13:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(13, "cpuCores");
							}
							CpuCores = reader.ReadUInt32();
							break;
						case 14:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(14, "cpuLogicalCores");
							}
							CpuLogicalCores = reader.ReadUInt32();
							break;
						case 15:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(15, "cpuAddressWidth");
							}
							CpuAddressWidth = reader.ReadUInt32();
							break;
						case 16:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(16, "cpuMaxClockSpeed");
							}
							CpuMaxClockSpeed = reader.ReadUInt32();
							break;
						case 17:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(17, "ramMegabytes");
							}
							RamMegabytes = reader.ReadUInt32();
							break;
						case 18:
							if (wt != WireFormat.Varint)
							{
								throw new ProtocolBufferException.InvalidArgument(18, "ramSpeed");
							}
							RamSpeed = reader.ReadUInt32();
							break;
						// Unknown field numbers, such as 6 to 9, are skipped according to their
						// wire type, so extra fields in the stream are passed over rather than
						// rejected.
						default:
							reader.Skip(i, wt);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// The cache is keyed by reference equality on the id object, and passing the same
				// id again returns the stored total without looking at the fields. After changing
				// a field, a caller needs a new id to get a fresh size.
				if(cachedSizeId == sizeCacheId) return cachedSize;
				int size = 0;
				// Strings count whenever they are non-null, so an empty string still adds its tag
				// and length. The bool and uint fields count only when true or non-zero, matching
				// protobuf's omission of default values.
				if(ClusterAccessKey != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(1) + CodedOutputStreamComputeSize.GetStringSize(ClusterAccessKey);
				}
				if(IsDevelopmentServer)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(2) + CodedOutputStreamComputeSize.GetBoolSize(IsDevelopmentServer);
				}
				// Each port costs its own tag plus its value, because ports are sized as separate
				// entries rather than one packed block. Under the usual varint sizes, two ports
				// below 128 each take one tag byte and one value byte, 4 bytes in all.
				if(Ports != null && Ports.Count > 0)
				{
					foreach(int v in Ports)
					{
						size += CodedOutputStreamComputeSize.GetTagSize(3) + CodedOutputStreamComputeSize.GetInt32Size(v);
					}
				}
				if(MachineName != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(4) + CodedOutputStreamComputeSize.GetStringSize(MachineName);
				}
				if(Version != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(5) + CodedOutputStreamComputeSize.GetStringSize(Version);
				}
				if(MachineId != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(10) + CodedOutputStreamComputeSize.GetStringSize(MachineId);
				}
				if(Os != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(11) + CodedOutputStreamComputeSize.GetStringSize(Os);
				}
				if(Cpu != null)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(12) + CodedOutputStreamComputeSize.GetStringSize(Cpu);
				}
				if(CpuCores != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(13) + CodedOutputStreamComputeSize.GetUInt32Size(CpuCores);
				}
				if(CpuLogicalCores != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(14) + CodedOutputStreamComputeSize.GetUInt32Size(CpuLogicalCores);
				}
				if(CpuAddressWidth != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(15) + CodedOutputStreamComputeSize.GetUInt32Size(CpuAddressWidth);
				}
				// Under standard varint tag encoding, fields 16 to 18 need a two-byte tag, because
				// the tag value field << 3 reaches 128 at field 16.
				if(CpuMaxClockSpeed != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(16) + CodedOutputStreamComputeSize.GetUInt32Size(CpuMaxClockSpeed);
				}
				if(RamMegabytes != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(17) + CodedOutputStreamComputeSize.GetUInt32Size(RamMegabytes);
				}
				if(RamSpeed != 0)
				{
					size += CodedOutputStreamComputeSize.GetTagSize(18) + CodedOutputStreamComputeSize.GetUInt32Size(RamSpeed);
				}
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}
	}
}
