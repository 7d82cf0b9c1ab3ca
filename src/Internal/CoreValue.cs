/*
 * Wraps one boxed value with a DataType tag that the nested sealed kinds set to match the CLR type
 * they accept. Each typed getter passes its wanted tag to As, which checks it against the stored
 * tag before the getter unboxes, so a matching tag means the cast succeeds. GetLong and GetDouble
 * first convert the narrower numeric kinds, and ToString renders the value for display in a
 * culture-independent form.
 */
using System;
using System.Globalization;
using PlayerIOClient;

namespace PlayerIOClient.Internal {

	/// <summary>
	/// One typed value in a core property bag. Only the nested kinds below can be created.
	/// A getter of another type throws a PlayerIOError, except for the widenings GetLong on
	/// Int/UInt and GetDouble on Int/UInt/Long/Float.
	/// </summary>
	internal abstract class CoreValue {
		readonly object value;

		public DataType DataType { get; private set; }

		CoreValue(DataType dataType, object value) {
			DataType = dataType;
			this.value = value;
		}

		public object GetAsObject() {
			return value;
		}

		public string GetString() { return (string)As(DataType.String); }
		public int GetInt() { return (int)As(DataType.Int); }
		public uint GetUInt() { return (uint)As(DataType.UInt); }
		public bool GetBool() { return (bool)As(DataType.Bool); }
		public float GetFloat() { return (float)As(DataType.Float); }
		public byte[] GetBytes() { return (byte[])As(DataType.ByteArray); }
		public DateTime GetDateTime() { return (DateTime)As(DataType.DateTime); }
		public DatabaseObject GetObject() { return (DatabaseObject)As(DataType.Obj); }
		public DatabaseArray GetArray() { return (DatabaseArray)As(DataType.Array); }

		public long GetLong() {
			if (DataType == DataType.Int || DataType == DataType.UInt) {
				// Convert.ToInt64 accepts either a boxed int or a boxed uint; a plain (long) cast
				// would throw, since unboxing needs the exact type. A UIntValue of 4000000000
				// returns 4000000000.
				return Convert.ToInt64(value);
			}
			return (long)As(DataType.Long);
		}

		public double GetDouble() {
			if (DataType == DataType.Int || DataType == DataType.UInt || DataType == DataType.Long || DataType == DataType.Float) {
				// Converts for the same reason as GetLong; a FloatValue of 0.1f comes back as
				// about 0.10000000149, the float's exact value, not 0.1.
				return Convert.ToDouble(value);
			}
			return (double)As(DataType.Double);
		}

		object As(DataType wanted) {
			if (DataType != wanted) {
				// A LongValue read with GetString throws with "The value is of type Long, not
				// String".
				throw new PlayerIOError(ErrorCode.GeneralError, "The value is of type " + DataType + ", not " + wanted);
			}
			return value;
		}

		public override string ToString() {
			switch (DataType) {
				case DataType.String: return "\"" + value + "\"";
				case DataType.Bool: return (bool)value ? "true" : "false";
				case DataType.ByteArray: return "bytes[" + ((byte[])value).Length + "]";
				// The round-trip "o" format with the invariant culture keeps the text the same
				// under any thread culture.
				case DataType.DateTime: return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
				// Numbers land here too; the invariant culture prints 1.5 as "1.5" even where the
				// local decimal separator is a comma.
				default: return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		public sealed class StringValue : CoreValue { public StringValue(string value) : base(DataType.String, value) { } }
		public sealed class IntValue : CoreValue { public IntValue(int value) : base(DataType.Int, value) { } }
		public sealed class UIntValue : CoreValue { public UIntValue(uint value) : base(DataType.UInt, value) { } }
		public sealed class LongValue : CoreValue { public LongValue(long value) : base(DataType.Long, value) { } }
		public sealed class BoolValue : CoreValue { public BoolValue(bool value) : base(DataType.Bool, value) { } }
		public sealed class FloatValue : CoreValue { public FloatValue(float value) : base(DataType.Float, value) { } }
		public sealed class DoubleValue : CoreValue { public DoubleValue(double value) : base(DataType.Double, value) { } }
		public sealed class ByteArrayValue : CoreValue { public ByteArrayValue(byte[] value) : base(DataType.ByteArray, value) { } }
		public sealed class DateTimeValue : CoreValue { public DateTimeValue(DateTime value) : base(DataType.DateTime, value) { } }
		public sealed class DatabaseObjectValue : CoreValue { public DatabaseObjectValue(DatabaseObject value) : base(DataType.Obj, value) { } }
		public sealed class DatabaseArrayValue : CoreValue { public DatabaseArrayValue(DatabaseArray value) : base(DataType.Array, value) { } }
	}
}
