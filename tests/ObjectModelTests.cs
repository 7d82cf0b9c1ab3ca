/*
 * Checks DatabaseObject and DatabaseArray. A sample holding every value kind is turned into wire
 * properties, serialized, read back and compared deeply, and dotted paths are used to get, set,
 * remove and clear nested values. Sample creates each container before it writes into it, because
 * setting through a path throws when an intermediate key or array index is absent.
 */
using System;
using System.Linq;
using PlayerIOClient.Internal;
using Xunit;

namespace PlayerIOClient.Tests {
	public class ObjectModelTests {
		static DatabaseObject Sample() {
			var obj = new DatabaseObject().Set("s", "text").Set("empty", "").Set("i", -3).Set("zero", 0).Set("u", 4u).Set("l", 5L << 40)
				.Set("b", true).Set("f", 1.5f).Set("d", 2.25).Set("bytes", new byte[] { 1, 2 })
				.Set("when", new DateTime(2020, 1, 2, 3, 4, 5, 678, DateTimeKind.Utc))
				.Set("o", new DatabaseObject()).Set("a", new DatabaseArray());
			// "a.0" on the empty array and "a.2.0" on the new array show that an index equal to
			// the count extends the array. "a.1.deep" writes inside the object just stored at
			// index 1.
			return obj.Set("o.name", "inner").Set("a.0", 7).Set("a.1", new DatabaseObject()).Set("a.1.deep", false).Set("a.2", new DatabaseArray()).Set("a.2.0", 1.0);
		}

		/// <summary>
		/// Types must match exactly, so an int that came back as a long would fail. Objects are
		/// compared by their sorted property names and then by each value, and arrays by count and
		/// then by each element.
		/// </summary>
		static void AssertSame(object expected, object actual) {
			Assert.Equal(expected.GetType(), actual.GetType());
			if (expected is DatabaseObject) {
				var e = (DatabaseObject)expected;
				Assert.Equal(e.Properties.OrderBy(p => p), ((DatabaseObject)actual).Properties.OrderBy(p => p));
				foreach (var name in e.Properties) AssertSame(e[name], ((DatabaseObject)actual)[name]);
			} else if (expected is DatabaseArray) {
				Assert.Equal(((DatabaseArray)expected).Count, ((DatabaseArray)actual).Count);
				for (int i = 0; i < ((DatabaseArray)expected).Count; i++) AssertSame(((DatabaseArray)expected)[i], ((DatabaseArray)actual)[i]);
			} else {
				Assert.Equal(expected, actual);
			}
		}

		[Fact]
		public void ABagSetThroughExpressionsSurvivesTheWireWithEveryType() {
			var obj = Sample();
			var bytes = Serializer.Serialize(new Channel.NewBigDBObject { Properties = CorePropertyConverter.GetProperties(obj) });
			var back = new DatabaseObject();
			CorePropertyConverter.SetProperties(back.Core, Serializer.Deserialize<Channel.NewBigDBObject>(bytes).Properties);
			AssertSame(obj, back);
			// Proves the sample covers the whole DataType enum: the number of distinct data types
			// among the top-level values equals the enum's member count.
			Assert.Equal(Enum.GetValues(typeof(DataType)).Length, obj.Core.Values.Values.Select(v => v.DataType).Distinct().Count());
		}

		[Fact]
		public void GettersRemoveAndClearOnNestedPaths() {
			var obj = Sample();
			Assert.Throws<PlayerIOError>(() => obj.GetString("missing"));
			Assert.Throws<PlayerIOError>(() => obj.GetInt("o.missing"));
			// A path that runs through a string or past the end of an array falls back to the
			// default instead of throwing.
			Assert.Equal("def", obj.GetString("s.x", "def"));
			Assert.Equal(9, obj.GetInt("a.7", 9));
			// GetBytes and GetArray return null for a missing key, while GetString and GetInt
			// throw.
			Assert.Null(obj.GetBytes("missing"));
			Assert.Null(obj.GetArray("o.missing"));
			// A wrong type throws even when a default is supplied.
			Assert.Throws<PlayerIOError>(() => obj.GetInt("s"));
			Assert.Throws<PlayerIOError>(() => obj.GetString("i", "def"));
			// Reads may widen the value: the int -3 reads as a long, and the float 1.5 reads as a
			// double.
			Assert.Equal(-3L, obj.GetLong("i"));
			Assert.Equal(1.5, obj.GetDouble("f"));
			Assert.Throws<PlayerIOError>(() => obj.Set("nothere.x", 1));
			Assert.Throws<PlayerIOError>(() => obj.Set("a.9", 1));

			// Setting a string to null removes its key. Removing a.0 shifts the stored object down
			// to index 0, so a.0.deep now reads false and the array holds 2 items.
			obj.Remove("o.name").Remove("a.0").Set("s", (string)null);
			Assert.False(obj.Contains("o.name") || obj.Contains("s"));
			Assert.False(obj.GetBool("a.0.deep"));
			Assert.Equal(2, obj.GetArray("a").Count);
			obj.GetObject("a.0").Clear();
			Assert.False(obj.Contains("a.0.deep"));
			obj.Clear();
			Assert.Equal(0, obj.Count);
		}
	}
}
