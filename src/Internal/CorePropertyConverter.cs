using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Converts between the core property bags (CoreObject, CoreValue) and the wire
	/// messages: properties (ObjectProperty), values (ValueObject) and array entries
	/// (ArrayProperty). DateTime travels as milliseconds since 1970-01-01 UTC, and comes back as
	/// a UTC time.
	/// </summary>
	internal static class CorePropertyConverter
	{
		public static List<Channel.ObjectProperty> GetProperties(BuyItemInfo item)
		{
			return GetProperties(item.Core);
		}

		/// <summary>
		/// A null object gives an empty list.
		/// </summary>
		public static List<Channel.ObjectProperty> GetProperties(DatabaseObject obj)
		{
			return obj == null ? new List<Channel.ObjectProperty>() : GetProperties(obj.Core);
		}

		public static List<Channel.ObjectProperty> GetProperties(CoreObject<string> core)
		{
			return core.Values.Select(kv => new Channel.ObjectProperty { Name = kv.Key, Value = GetValue(kv.Value) }).ToList();
		}

		public static Channel.ValueObject GetValue(CoreValue value)
		{
			var result = new Channel.ValueObject { ValueType = value.DataType };
			object v = value.GetAsObject();
			switch (value.DataType)
			{
				case DataType.String: result.StringValue = (string)v; break;
				case DataType.Int: result.IntValue = (int)v; break;
				case DataType.UInt: result.UIntValue = (uint)v; break;
				case DataType.Long: result.LongValue = (long)v; break;
				case DataType.Bool: result.BoolValue = (bool)v; break;
				case DataType.Float: result.FloatValue = (float)v; break;
				case DataType.Double: result.DoubleValue = (double)v; break;
				case DataType.ByteArray: result.ByteArrayValue = (byte[])v; break;
				case DataType.DateTime: result.DateTimeValue = ToMilliUnixTime((DateTime)v); break;
				case DataType.Obj: result.ObjectProperties = GetProperties(((DatabaseObject)v).Core); break;
				case DataType.Array:
					result.ArrayProperties = ((DatabaseArray)v).Core.Values.OrderBy(kv => kv.Key)
						.Select(kv => new Channel.ArrayProperty { Index = kv.Key, Value = GetValue(kv.Value) }).ToList();
					break;
			}
			return result;
		}

		/// <summary>
		/// For index values given as plain objects: string, int, uint, long, bool, float,
		/// double, byte[] or DateTime.
		/// </summary>
		public static Channel.ValueObject GetValue(object value)
		{
			if (value is string) return GetValue(new CoreValue.StringValue((string)value));
			if (value is int) return GetValue(new CoreValue.IntValue((int)value));
			if (value is uint) return GetValue(new CoreValue.UIntValue((uint)value));
			if (value is long) return GetValue(new CoreValue.LongValue((long)value));
			if (value is bool) return GetValue(new CoreValue.BoolValue((bool)value));
			if (value is float) return GetValue(new CoreValue.FloatValue((float)value));
			if (value is double) return GetValue(new CoreValue.DoubleValue((double)value));
			if (value is byte[]) return GetValue(new CoreValue.ByteArrayValue((byte[])value));
			if (value is DateTime) return GetValue(new CoreValue.DateTimeValue((DateTime)value));
			throw new PlayerIOError(ErrorCode.GeneralError, "An index value cannot be of type " + (value == null ? "null" : value.GetType().Name));
		}

		/// <summary>
		/// The values of the array (none for null), then the extra value unless it is null.
		/// </summary>
		public static List<Channel.ValueObject> GetValues(object[] values, object extra)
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
		public static CoreObject<string> GetCore(List<Channel.ObjectProperty> properties)
		{
			return SetProperties(new CoreObject<string>(), properties);
		}

		/// <summary>
		/// Adds the properties to the core. A property without a value is left out.
		/// </summary>
		public static T SetProperties<T>(T core, List<Channel.ObjectProperty> properties) where T : CoreObject<string>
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

		public static CoreValue GetCoreValue(Channel.ValueObject value)
		{
			switch (value.ValueType)
			{
				case DataType.String: return new CoreValue.StringValue(value.StringValue ?? "");
				case DataType.Int: return new CoreValue.IntValue(value.IntValue);
				case DataType.UInt: return new CoreValue.UIntValue(value.UIntValue);
				case DataType.Long: return new CoreValue.LongValue(value.LongValue);
				case DataType.Bool: return new CoreValue.BoolValue(value.BoolValue);
				case DataType.Float: return new CoreValue.FloatValue(value.FloatValue);
				case DataType.Double: return new CoreValue.DoubleValue(value.DoubleValue);
				case DataType.ByteArray: return new CoreValue.ByteArrayValue(value.ByteArrayValue ?? new byte[0]);
				case DataType.DateTime: return new CoreValue.DateTimeValue(UnixTimeConverter.FromMilliUnixTime(value.DateTimeValue));
				case DataType.Obj:
					var obj = new DatabaseObject();
					SetProperties(obj.Core, value.ObjectProperties);
					return new CoreValue.DatabaseObjectValue(obj);
				case DataType.Array:
					// Entries go in index order; gaps close up, since an array core has none.
					var array = new DatabaseArray();
					if (value.ArrayProperties != null)
					{
						foreach (var entry in value.ArrayProperties.Where(e => e != null && e.Value != null).OrderBy(e => e.Index))
						{
							array.Core.Values[array.Count] = GetCoreValue(entry.Value);
						}
					}
					return new CoreValue.DatabaseArrayValue(array);
				default:
					throw new PlayerIOError(ErrorCode.GeneralError, "Unknown value type " + (int)value.ValueType);
			}
		}

		static long ToMilliUnixTime(DateTime value)
		{
			return (long)(value.ToUniversalTime() - UnixTimeConverter.FromMilliUnixTime(0)).TotalMilliseconds;
		}
	}
}
