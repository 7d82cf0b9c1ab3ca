using System.Linq;
using PlayerIOClient;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class BigDBTests {
		private readonly BackendFixture backend;
		public BigDBTests(BackendFixture backend) { this.backend = backend; }

		/// <summary>
		/// A missing key gives null rather than an error, which the delete test relies on.
		/// </summary>
		static DatabaseObject Load(BigDB db, string table, string key) {
			return BackendFixture.Wait<DatabaseObject>((ok, fail) => db.Load(table, key, ok, fail));
		}

		[Fact]
		public void CreateThenLoadKeysGivesTheSameValuesAndNullForAMissingKey() {
			var db = backend.Connect("bigdb-create").BigDB;
			// Mixes a string, an int, a nested object holding a double and an array of a string
			// and a long, so the round trip covers nested and typed values.
			var obj = new DatabaseObject().Set("name", "ann").Set("age", 30)
				.Set("stats", new DatabaseObject().Set("hp", 9.5)).Set("tags", new DatabaseArray().Add("a").Add(2L));
			var created = BackendFixture.Wait<DatabaseObject>((ok, fail) => db.CreateObject("Users", "create-1", obj, ok, fail));
			Assert.Equal("create-1", created.Key);

			var loaded = BackendFixture.Wait<DatabaseObject[]>((ok, fail) => db.LoadKeys("Users", new[] { "create-missing", "create-1" }, ok, fail));
			// Results follow the order of the requested keys, with null in the slot of a key that
			// has no object.
			Assert.Null(loaded[0]);
			Assert.Equal(obj.ToString(), loaded[1].ToString());
			Assert.Equal(9.5, loaded[1].GetDouble("stats.hp"));
			// GetValue returns the stored value boxed, so comparing with 2L also fails if it came
			// back as an int.
			Assert.Equal(2L, loaded[1].GetArray("tags").GetValue(1));
			// Creating an object under a key that already exists is refused.
			Assert.Throws<PlayerIOError>(() => BackendFixture.Wait<DatabaseObject>((ok, fail) => db.CreateObject("Users", "create-1", obj, ok, fail)));
		}

		[Fact]
		public void SaveWithAStaleVersionFailsUnderOptimisticLocksAndSucceedsWithout() {
			var db = backend.Connect("bigdb-save").BigDB;
			BackendFixture.Wait<DatabaseObject>((ok, fail) => db.CreateObject("Users", "save-1",
				new DatabaseObject().Set("name", "bo").Set("age", 1).Set("stats", new DatabaseObject()), ok, fail));
			var first = Load(db, "Users", "save-1");
			var second = Load(db, "Users", "save-1");

			// Both saves of first use optimistic locking and each moves the object's version on
			// past the one second loaded.
			BackendFixture.Wait((ok, fail) => first.Set("age", 2).Save(true, ok, fail));
			BackendFixture.Wait((ok, fail) => first.Set("age", 3).Save(true, ok, fail));
			second.Set("age", 4).Remove("stats");
			// The first argument turns optimistic locking on. second still carries the version
			// from its load, so the server refuses the save.
			Assert.Throws<PlayerIOError>(() => BackendFixture.Wait((ok, fail) => db.SaveChanges(true, false, new[] { second }, ok, fail)));
			// Without the lock, the same stale object is written over first's changes: age becomes
			// 4 and stats is gone, while name stays "bo".
			BackendFixture.Wait((ok, fail) => db.SaveChanges(false, false, new[] { second }, ok, fail));

			var saved = Load(db, "Users", "save-1");
			Assert.Equal(4, saved.GetInt("age"));
			Assert.Equal("bo", saved.GetString("name"));
			Assert.False(saved.Contains("stats"));
		}

		[Fact]
		public void LoadRangeLoadSingleAndDeleteRangeFollowTheIndex() {
			var db = backend.Connect("bigdb-range").BigDB;
			foreach (var score in new[] { 10, 20, 30, 40 })
				BackendFixture.Wait<DatabaseObject>((ok, fail) => db.CreateObject("Scores", "range-" + score, new DatabaseObject().Set("level", 5).Set("score", score), ok, fail));
			BackendFixture.Wait<DatabaseObject>((ok, fail) => db.CreateObject("Scores", "range-other", new DatabaseObject().Set("level", 6).Set("score", 25), ok, fail));

			// The value 5 fixes the first index property (level), and 15 to 40 bounds the score.
			// 10 falls below the start, and the limit of 2 stops after range-20 and range-30.
			// range-other has score 25 but level 6, so it is never a candidate.
			var range = BackendFixture.Wait<DatabaseObject[]>((ok, fail) => db.LoadRange("Scores", "byLevelScore", new object[] { 5 }, 15, 40, 2, ok, fail));
			Assert.Equal(new[] { "range-20", "range-30" }, range.Select(o => o.Key));
			var single = BackendFixture.Wait<DatabaseObject>((ok, fail) => db.LoadSingle("Scores", "byLevelScore", new object[] { 5, 40 }, ok, fail));
			Assert.Equal("range-40", single.Key);

			// A null start leaves the range open below, so stopping at 25 deletes the objects
			// scored 10 and 20.
			BackendFixture.Wait((ok, fail) => db.DeleteRange("Scores", "byLevelScore", new object[] { 5 }, null, 25, ok, fail));
			range = BackendFixture.Wait<DatabaseObject[]>((ok, fail) => db.LoadRange("Scores", "byLevelScore", new object[] { 5 }, null, null, 10, ok, fail));
			Assert.Equal(new[] { "range-30", "range-40" }, range.Select(o => o.Key));
		}

		[Fact]
		public void DeleteKeysLoadOrCreateAndThePlayerObject() {
			var db = backend.Connect("bigdb-player").BigDB;
			// A missing key creates an object with that key; the second call below loads the saved
			// one instead of making a new one.
			var made = BackendFixture.Wait<DatabaseObject>((ok, fail) => db.LoadOrCreate("Users", "player-new", ok, fail));
			Assert.Equal("player-new", made.Key);
			BackendFixture.Wait((ok, fail) => made.Set("x", 1).Save(ok, fail));
			Assert.Equal(1, BackendFixture.Wait<DatabaseObject>((ok, fail) => db.LoadOrCreate("Users", "player-new", ok, fail)).GetInt("x"));

			BackendFixture.Wait((ok, fail) => db.DeleteKeys("Users", new[] { "player-new" }, ok, fail));
			Assert.Null(Load(db, "Users", "player-new"));

			// The player object is keyed by the connected user id and loads even before it was
			// ever saved.
			var player = BackendFixture.Wait<DatabaseObject>((ok, fail) => db.LoadMyPlayerObject(ok, fail));
			Assert.Equal("bigdb-player", player.Key);
			BackendFixture.Wait((ok, fail) => player.Set("coins", 5).Save(true, ok, fail));
			Assert.Equal(5, BackendFixture.Wait<DatabaseObject>((ok, fail) => db.LoadMyPlayerObject(ok, fail)).GetInt("coins"));
		}
	}
}
