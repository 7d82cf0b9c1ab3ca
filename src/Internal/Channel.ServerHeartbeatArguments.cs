/*
 * Defines the data of a server heartbeat message: a server id, counts, CPU and memory figures,
 * lists of running rooms and game usage, API request counters and a server time. Each is exposed
 * as a property over a private field, and every property is a plain get and set with no checks.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public partial class ServerHeartbeatArguments : IMessageLite
		{
			/// <summary>
			/// The per-id size cache used by CalculateSize in the other half (ServerHeartbeatArguments in
			/// ProtobufProtocol.cs).
			/// </summary>
			private object cachedSizeId;
			/// <summary>
			/// Holds the total stored for cachedSizeId; it is only meaningful while that id is the
			/// one being passed in.
			/// </summary>
			private int cachedSize;
			/// <summary>
			/// The generic field names map to properties by position: text backs ServerId, and
			/// intValue1 to intValue7 back AppDomains through FreeMemory in declaration order.
			/// </summary>
			private string text;
			private int intValue1;
			private int intValue2;
			private int intValue3;
			private int intValue4;
			private int intValue5;
			private int intValue6;
			private int intValue7;
			/// <summary>
			/// firstList backs RunningRooms and secondList backs UsedResources. Neither list is
			/// created here, so both read as null until set.
			/// </summary>
			private List<RoomsData> firstList;
			private List<GameUsage> secondList;
			/// <summary>
			/// uintValue1 to uintValue6 back APIRequests through APIRequestsTime in order, and
			/// longValue backs ServerUnixTimeUtc.
			/// </summary>
			private uint uintValue1;
			private uint uintValue2;
			private uint uintValue3;
			private uint uintValue4;
			private uint uintValue5;
			private uint uintValue6;
			private long longValue;
			public string ServerId
			{
				get { return text; }
				set { text = value; }
			}
			public int AppDomains
			{
				get { return intValue1; }
				set { intValue1 = value; }
			}
			public int ServerTypes
			{
				get { return intValue2; }
				set { intValue2 = value; }
			}
			public int MachineCPU
			{
				get { return intValue3; }
				set { intValue3 = value; }
			}
			public int ProcessCPU
			{
				get { return intValue4; }
				set { intValue4 = value; }
			}
			public int MemoryUsage
			{
				get { return intValue5; }
				set { intValue5 = value; }
			}
			public int AvaliableMemory
			{
				get { return intValue6; }
				set { intValue6 = value; }
			}
			public int FreeMemory
			{
				get { return intValue7; }
				set { intValue7 = value; }
			}
			public List<RoomsData> RunningRooms
			{
				get { return firstList; }
				set { firstList = value; }
			}
			public List<GameUsage> UsedResources
			{
				get { return secondList; }
				set { secondList = value; }
			}
			public uint APIRequests
			{
				get { return uintValue1; }
				set { uintValue1 = value; }
			}
			public uint APIRequestsError
			{
				get { return uintValue2; }
				set { uintValue2 = value; }
			}
			public uint APIRequestsFailed
			{
				get { return uintValue3; }
				set { uintValue3 = value; }
			}
			public uint APIRequestsExecuting
			{
				get { return uintValue4; }
				set { uintValue4 = value; }
			}
			public uint APIRequestsQueued
			{
				get { return uintValue5; }
				set { uintValue5 = value; }
			}
			public uint APIRequestsTime
			{
				get { return uintValue6; }
				set { uintValue6 = value; }
			}
			public long ServerUnixTimeUtc
			{
				get { return longValue; }
				set { longValue = value; }
			}
		}
	}
}
