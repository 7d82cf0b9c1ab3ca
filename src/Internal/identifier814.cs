using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Converts between the core property bags (identifier829, identifier833) and the wire
	/// messages: properties (identifier198), values (identifier201) and array entries
	/// (identifier214). DateTime travels as milliseconds since 1970-01-01 UTC, and comes back as
	/// a UTC time.
	/// </summary>
	internal static class identifier814
	{
		public static List<identifier76.identifier198> GetProperties(BuyItemInfo item)
		{
			return GetProperties(item.Core);
		}

		/// <summary>
		/// A null object gives an empty list.
		/// </summary>
		public static List<identifier76.identifier198> GetProperties(DatabaseObject obj)
		{
			return obj == null ? new List<identifier76.identifier198>() : GetProperties(obj.Core);
		}

		public static List<identifier76.identifier198> GetProperties(identifier829<string> core)
		{
			return core.Values.Select(kv => new identifier76.identifier198 { Name = kv.Key, Value = GetValue(kv.Value) }).ToList();
		}

		public static identifier76.identifier201 GetValue(identifier833 value)
		{
			var result = new identifier76.identifier201 { identifier202 = value.DataType };
			object v = value.GetAsObject();
			switch (value.DataType)
			{
				case DataType.String: result.identifier203 = (string)v; break;
				case DataType.Int: result.identifier204 = (int)v; break;
				case DataType.UInt: result.identifier205 = (uint)v; break;
				case DataType.Long: result.identifier206 = (long)v; break;
				case DataType.Bool: result.identifier207 = (bool)v; break;
				case DataType.Float: result.identifier208 = (float)v; break;
				case DataType.Double: result.identifier209 = (double)v; break;
				case DataType.ByteArray: result.identifier210 = (byte[])v; break;
				case DataType.DateTime: result.identifier211 = ToMilliUnixTime((DateTime)v); break;
				case DataType.Obj: result.identifier213 = GetProperties(((DatabaseObject)v).Core); break;
				case DataType.Array:
					result.identifier212 = ((DatabaseArray)v).Core.Values.OrderBy(kv => kv.Key)
						.Select(kv => new identifier76.identifier214 { identifier215 = kv.Key, identifier216 = GetValue(kv.Value) }).ToList();
					break;
			}
			return result;
		}

		/// <summary>
		/// For index values given as plain objects: string, int, uint, long, bool, float,
		/// double, byte[] or DateTime.
		/// </summary>
		public static identifier76.identifier201 GetValue(object value)
		{
			if (value is string) return GetValue(new identifier833.StringValue((string)value));
			if (value is int) return GetValue(new identifier833.IntValue((int)value));
			if (value is uint) return GetValue(new identifier833.UIntValue((uint)value));
			if (value is long) return GetValue(new identifier833.LongValue((long)value));
			if (value is bool) return GetValue(new identifier833.BoolValue((bool)value));
			if (value is float) return GetValue(new identifier833.FloatValue((float)value));
			if (value is double) return GetValue(new identifier833.DoubleValue((double)value));
			if (value is byte[]) return GetValue(new identifier833.ByteArrayValue((byte[])value));
			if (value is DateTime) return GetValue(new identifier833.DateTimeValue((DateTime)value));
			throw new PlayerIOError(ErrorCode.GeneralError, "An index value cannot be of type " + (value == null ? "null" : value.GetType().Name));
		}

		/// <summary>
		/// The values of the array (none for null), then the extra value unless it is null.
		/// </summary>
		public static List<identifier76.identifier201> GetValues(object[] values, object extra)
		{
			var list = (values ?? new object[0]).Select(v => GetValue(v)).ToList();
			if (extra != null)
			{
				list.Add(GetValue(extra));
			}
			return list;
		}

		/// <summary>
		/// A new core holding the properties, as a vault item keeps them.
		/// </summary>
		public static identifier829<string> GetCore(List<identifier76.identifier198> properties)
		{
			return SetProperties(new identifier829<string>(), properties);
		}

		/// <summary>
		/// Adds the properties to the core. A property without a value is left out.
		/// </summary>
		public static T SetProperties<T>(T core, List<identifier76.identifier198> properties) where T : identifier829<string>
		{
			if (properties != null)
			{
				foreach (var p in properties.Where(p => p != null && p.Name != null && p.Value != null))
				{
					core.Values[p.Name] = GetCoreValue(p.Value);
				}
			}
			return core;
		}

		public static identifier833 GetCoreValue(identifier76.identifier201 value)
		{
			switch (value.identifier202)
			{
				case DataType.String: return new identifier833.StringValue(value.identifier203 ?? "");
				case DataType.Int: return new identifier833.IntValue(value.identifier204);
				case DataType.UInt: return new identifier833.UIntValue(value.identifier205);
				case DataType.Long: return new identifier833.LongValue(value.identifier206);
				case DataType.Bool: return new identifier833.BoolValue(value.identifier207);
				case DataType.Float: return new identifier833.FloatValue(value.identifier208);
				case DataType.Double: return new identifier833.DoubleValue(value.identifier209);
				case DataType.ByteArray: return new identifier833.ByteArrayValue(value.identifier210 ?? new byte[0]);
				case DataType.DateTime: return new identifier833.DateTimeValue(identifier792.FromMilliUnixTime(value.identifier211));
				case DataType.Obj:
					var obj = new DatabaseObject();
					SetProperties(obj.Core, value.identifier213);
					return new identifier833.DatabaseObjectValue(obj);
				case DataType.Array:
					// Entries go in index order; gaps close up, since an array core has none.
					var array = new DatabaseArray();
					if (value.identifier212 != null)
					{
						foreach (var entry in value.identifier212.Where(e => e != null && e.identifier216 != null).OrderBy(e => e.identifier215))
						{
							array.Core.Values[array.Count] = GetCoreValue(entry.identifier216);
						}
					}
					return new identifier833.DatabaseArrayValue(array);
				default:
					throw new PlayerIOError(ErrorCode.GeneralError, "Unknown value type " + (int)value.identifier202);
			}
		}

		static long ToMilliUnixTime(DateTime value)
		{
			return (long)(value.ToUniversalTime() - identifier792.FromMilliUnixTime(0)).TotalMilliseconds;
		}
	}
}
