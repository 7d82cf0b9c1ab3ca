using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class identifier76
	{
		public partial class identifier640 : identifier954
		{
			/// <summary>
			/// This pair is presumably a per-id size cache like the one in the other messages,
			/// though no method here reads or writes it.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;
			private string text;
			private int intValue1;
			private int intValue2;
			private int intValue3;
			private int intValue4;
			private int intValue5;
			private int intValue6;
			private int intValue7;
			private List<identifier658> firstList;
			private List<identifier664> secondList;
			private uint uintValue1;
			private uint uintValue2;
			private uint uintValue3;
			private uint uintValue4;
			private uint uintValue5;
			private uint uintValue6;
			private long longValue;
			/// <summary>
			/// Each property below reads and writes its backing field directly, with no checks.
			/// Null, zero and negative values are stored as given. The lists are shared by
			/// reference, so changes made through a returned list show up in this object.
			/// </summary>
			public string identifier641
			{
				get { return text; }
				set { text = value; }
			}
			public int identifier642
			{
				get { return intValue1; }
				set { intValue1 = value; }
			}
			public int identifier643
			{
				get { return intValue2; }
				set { intValue2 = value; }
			}
			public int identifier644
			{
				get { return intValue3; }
				set { intValue3 = value; }
			}
			public int identifier645
			{
				get { return intValue4; }
				set { intValue4 = value; }
			}
			public int identifier646
			{
				get { return intValue5; }
				set { intValue5 = value; }
			}
			public int identifier647
			{
				get { return intValue6; }
				set { intValue6 = value; }
			}
			public int identifier648
			{
				get { return intValue7; }
				set { intValue7 = value; }
			}
			public List<identifier658> identifier649
			{
				get { return firstList; }
				set { firstList = value; }
			}
			public List<identifier664> identifier650
			{
				get { return secondList; }
				set { secondList = value; }
			}
			public uint identifier651
			{
				get { return uintValue1; }
				set { uintValue1 = value; }
			}
			public uint identifier652
			{
				get { return uintValue2; }
				set { uintValue2 = value; }
			}
			public uint identifier653
			{
				get { return uintValue3; }
				set { uintValue3 = value; }
			}
			public uint identifier654
			{
				get { return uintValue4; }
				set { uintValue4 = value; }
			}
			public uint identifier655
			{
				get { return uintValue5; }
				set { uintValue5 = value; }
			}
			public uint identifier656
			{
				get { return uintValue6; }
				set { uintValue6 = value; }
			}
			public long identifier657
			{
				get { return longValue; }
				set { longValue = value; }
			}
		}
	}
}
