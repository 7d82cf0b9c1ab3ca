using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace PlayerIOClient {
	/// <summary>
	/// A multiplayer message: a type string followed by an ordered list of values. A value is one
	/// of string, int, uint, long, ulong, bool, float, double or byte[]; the typed getters return a
	/// value only as the type it was added with.
	/// </summary>
	public class Message : IEnumerable<object> {
		private readonly List<object> values = new List<object>();

		/// <summary>
		/// The type of the message, chosen by the game.
		/// </summary>
		public string Type { get; private set; }

		/// <summary>
		/// The number of values in the message.
		/// </summary>
		public int Count { get { return values.Count; } }

		/// <summary>
		/// The bytes of this message in the binary format, kept by the first send so that sending it
		/// again, or to other connections, does not serialize it again. Adding a value drops them.
		/// </summary>
		internal Segment SerializedCache_Binary;

		/// <summary>
		/// A run of Count bytes of Array from Start.
		/// </summary>
		internal class Segment {
			public readonly byte[] Array;
			public readonly int Start;
			public readonly int Count;

			public Segment(byte[] array) : this(array, 0, array.Length) { }

			public Segment(byte[] array, int start, int count) {
				Array = array;
				Start = start;
				Count = count;
			}
		}

		public Message(string type) {
			if (type == null) throw new ArgumentNullException("type");
			Type = type;
		}

		public Message(string type, params object[] parameters) : this(type) {
			Add(parameters);
		}

		/// <summary>
		/// Creates a message of the given type holding the given values in order.
		/// </summary>
		public static Message Create(string type, params object[] parameters) {
			return new Message(type, parameters);
		}

		/// <summary>
		/// The value at the given index, as it was added.
		/// </summary>
		public object this[uint index] { get { return values[(int)index]; } }

		public void Add(string value) { addValue(value); }
		public void Add(int value) { addValue(value); }
		public void Add(uint value) { addValue(value); }
		public void Add(long value) { addValue(value); }
		public void Add(ulong value) { addValue(value); }
		public void Add(bool value) { addValue(value); }
		public void Add(float value) { addValue(value); }
		public void Add(double value) { addValue(value); }
		public void Add(byte[] value) { addValue(value); }

		/// <summary>
		/// Adds each value in order. A null value, or one whose type a message cannot carry,
		/// throws; the values before it stay added.
		/// </summary>
		public void Add(params object[] parameters) {
			if (parameters == null) return;
			foreach (object value in parameters) {
				addValue(value);
			}
		}

		private void addValue(object value) {
			if (value == null) throw new ArgumentException("Messages cannot contain null values");
			if (!(value is string || value is int || value is uint || value is long || value is ulong ||
					value is bool || value is float || value is double || value is byte[])) {
				throw new ArgumentException("Messages cannot contain values of type " + value.GetType().FullName);
			}
			values.Add(value);
			SerializedCache_Binary = null;
		}

		public string GetString(uint index) { return get<string>(index); }
		public int GetInt(uint index) { return get<int>(index); }
		public uint GetUInt(uint index) { return get<uint>(index); }
		public long GetLong(uint index) { return get<long>(index); }
		public ulong GetULong(uint index) { return get<ulong>(index); }
		public bool GetBoolean(uint index) { return get<bool>(index); }
		public float GetFloat(uint index) { return get<float>(index); }
		public double GetDouble(uint index) { return get<double>(index); }
		public byte[] GetByteArray(uint index) { return get<byte[]>(index); }

		private T get<T>(uint index) {
			if (index >= values.Count) {
				throw new PlayerIOError(ErrorCode.GeneralError, "The message of type " + Type + " has no value at index " + index + " (it has " + values.Count + ")");
			}
			object value = values[(int)index];
			if (!(value is T)) {
				throw new PlayerIOError(ErrorCode.GeneralError, "The value at index " + index + " of the message of type " + Type + " is a " + value.GetType().Name + ", not a " + typeof(T).Name);
			}
			return (T)value;
		}

		public IEnumerator<object> GetEnumerator() {
			return values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return values.GetEnumerator();
		}

		/// <summary>
		/// Lists the type and each value with its index and type, one per line.
		/// </summary>
		public override string ToString() {
			StringBuilder builder = new StringBuilder();
			builder.Append("msg.Type = ").Append(Type).Append(", ").Append(values.Count).Append(" entries");
			for (int i = 0; i != values.Count; i++) {
				object value = values[i];
				byte[] bytes = value as byte[];
				builder.Append("\n  msg[").Append(i).Append("] = ")
					.Append(bytes != null ? BitConverter.ToString(bytes) : value.ToString())
					.Append("  (").Append(value.GetType().Name).Append(")");
			}
			return builder.ToString();
		}
	}
}
