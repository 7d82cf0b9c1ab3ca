using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class AchievementsTests {
		private readonly BackendFixture backend;
		public AchievementsTests(BackendFixture backend) { this.backend = backend; }

		/// <summary>
		/// Blocks on a progress call whose success callback hands back the updated achievement, and
		/// rethrows a failure.
		/// </summary>
		private static Achievement change(System.Action<Callback<Achievement>, Callback<PlayerIOError>> call) {
			return BackendFixture.Wait(call);
		}

		[Fact]
		public void RefreshReadsTheGameAchievementsAndKeepsThemWhenUnchanged() {
			var achievements = backend.Connect("ach-refresh").Achievements;
			BackendFixture.Wait((ok, fail) => achievements.Refresh(ok, fail));
			Assert.Equal(2, achievements.MyAchievements.Length);
			var collector = achievements.Get("collector");
			Assert.Equal("Collector", collector.Title);
			Assert.Equal(10u, collector.ProgressGoal);
			Assert.Equal(0u, collector.Progress);

			// A second Refresh must replace the cached list rather than add to it, so the count
			// stays at two.
			BackendFixture.Wait((ok, fail) => achievements.Refresh(ok, fail));
			Assert.Equal(2, achievements.MyAchievements.Length);
		}

		[Fact]
		public void ProgressAddThatReachesTheGoalRaisesCompletedOnce() {
			var achievements = backend.Connect("ach-add").Achievements;
			BackendFixture.Wait((ok, fail) => achievements.Refresh(ok, fail));
			var completed = new List<Achievement>();
			// The handler must be added before the progress calls, since only completions raised
			// afterwards are collected.
			achievements.OnCompleted += (sender, achievement) => completed.Add(achievement);

			// With a goal of 10, adding 6 gives 6, and another 6 passes the goal and reports
			// Completed. The later Refresh reads 10, so the stored progress is held at the goal
			// rather than 12.
			Assert.Equal(6u, change((ok, fail) => achievements.ProgressAdd("collector", 6, ok, fail)).Progress);
			Assert.Empty(completed);
			Assert.True(change((ok, fail) => achievements.ProgressAdd("collector", 6, ok, fail)).Completed);
			// An add after completion must not raise OnCompleted again, which Assert.Single checks
			// by failing on a second entry.
			change((ok, fail) => achievements.ProgressAdd("collector", 1, ok, fail));
			Assert.Equal("collector", Assert.Single(completed).Id);
			Assert.True(achievements.Get("collector").Completed);

			BackendFixture.Wait((ok, fail) => achievements.Refresh(ok, fail));
			Assert.Equal(10u, achievements.Get("collector").Progress);
		}

		[Fact]
		public void ProgressMaxWithALowerValueKeepsTheHigherOne() {
			var achievements = backend.Connect("ach-max").Achievements;
			// No Refresh first: the progress calls work without the list being loaded. ProgressMax
			// keeps the larger value, so max(7, 3) stays 7 and max(7, 9) gives 9.
			change((ok, fail) => achievements.ProgressSet("collector", 7, ok, fail));
			Assert.Equal(7u, change((ok, fail) => achievements.ProgressMax("collector", 3, ok, fail)).Progress);
			Assert.Equal(9u, change((ok, fail) => achievements.ProgressMax("collector", 9, ok, fail)).Progress);
		}

		[Fact]
		public void LoadReadsTheAchievementsOfTwoUsers() {
			var first = backend.Connect("ach-load1").Achievements;
			var second = backend.Connect("ach-load2").Achievements;
			change((ok, fail) => first.ProgressSet("collector", 4, ok, fail));
			change((ok, fail) => second.ProgressComplete("first-win", ok, fail));

			// The result maps each requested user id to that user's achievements. The second
			// user's collector stays uncompleted although the first user set progress on it, which
			// shows progress is kept per user.
			var loaded = BackendFixture.Wait<Dictionary<string, Achievement[]>>((ok, fail) => first.Load(new[] { "ach-load1", "ach-load2" }, ok, fail));
			Assert.Equal(4u, System.Array.Find(loaded["ach-load1"], a => a.Id == "collector").Progress);
			Assert.True(System.Array.Find(loaded["ach-load2"], a => a.Id == "first-win").Completed);
			Assert.False(System.Array.Find(loaded["ach-load2"], a => a.Id == "collector").Completed);
		}

		[Fact]
		public void AnUnknownAchievementIdFailsWithTheServerError() {
			var achievements = backend.Connect("ach-unknown").Achievements;
			// The server's error text is passed through in the message, with GeneralError as its
			// code.
			var error = Assert.Throws<PlayerIOError>(() => change((ok, fail) => achievements.ProgressAdd("no-such", 1, ok, fail)));
			Assert.Equal(ErrorCode.GeneralError, error.ErrorCode);
			Assert.Contains("Unknown achievement: no-such", error.Message);
		}
	}
}
