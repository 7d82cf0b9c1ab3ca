// Stand-in for the game backend: achievements (Refresh 271, Load 274, ProgressSet 277, ProgressAdd
// 280, ProgressMax 283, ProgressComplete 286). Definitions come from BackendSettings.Achievements;
// progress is kept in memory per user.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	public partial class BackendServer {
		/// <summary>Progress per user id, then per achievement id: the progress and when it last changed (unix ms).</summary>
		public readonly Dictionary<string, Dictionary<string, KeyValuePair<uint, long>>> AchievementProgress = new Dictionary<string, Dictionary<string, KeyValuePair<uint, long>>>();
		/// <summary>Per user id, a number raised on every change of that user's progress; its text is the version.</summary>
		public readonly Dictionary<string, int> AchievementVersions = new Dictionary<string, int>();

		/// <summary>
		/// Refresh answers the version and, unless the caller sent that version, the caller's list.
		/// Load answers each asked user's list. A progress change keeps the progress within 0 and
		/// the goal, and answers CompletedNow only when this change reached the goal.
		/// </summary>
		private void RegisterAchievements() {
			On<Channel.AchievementsRefreshArguments, Channel.AchievementsRefreshSuccess>(271, (session, args) => {
				var userId = Require(session).UserId;
				lock (this) {
					var version = achievementVersion(userId);
					return new Channel.AchievementsRefreshSuccess { Version = version, Achievements = version == args.LastVersion ? null : achievementsOf(userId) };
				}
			});
			On<Channel.GetAchievementsInput, Channel.GetAchievementsOutput>(274, (session, args) => {
				Require(session);
				var output = new Channel.GetAchievementsOutput { UserAchievements = new List<Channel.UserAchievements>() };
				lock (this) foreach (var userId in args.UserIds ?? new List<string>())
					output.UserAchievements.Add(new Channel.UserAchievements { UserId = userId, Achievements = achievementsOf(userId) });
				return output;
			});
			On<Channel.SetAchievementProgressMessage, Channel.SetAchievementProgressResult>(277, (session, args) =>
				changeProgress(session, args.AchievementId, (current, goal) => args.Progress));
			On<Channel.IncrementAchievementProgressMessage, Channel.SetAchievementProgressResult>(280, (session, args) =>
				changeProgress(session, args.AchievementId, (current, goal) => current + args.ProgressDelta));
			On<Channel.AchievementsProgressMaxArguments, Channel.SetAchievementProgressResult>(283, (session, args) =>
				changeProgress(session, args.AchievementId, (current, goal) => Math.Max(current, args.Progress)));
			On<Channel.AchievementsProgressCompleteArguments, Channel.SetAchievementProgressResult>(286, (session, args) =>
				changeProgress(session, args.AchievementId, (current, goal) => goal));
		}

		private Channel.SetAchievementProgressResult changeProgress(Session session, string achievementId, Func<long, long, long> change) {
			var userId = Require(session).UserId;
			var definition = Settings.Achievements.Find(a => a.Identifier == achievementId);
			if (definition == null) throw new BackendError(ErrorCode.GeneralError, "Unknown achievement: " + achievementId);
			lock (this) {
				var current = progressOf(userId, achievementId).Key;
				var progress = (uint)Math.Min(Math.Max(change(current, definition.ProgressGoal), 0), definition.ProgressGoal);
				if (progress != current) {
					AchievementProgress[userId][achievementId] = new KeyValuePair<uint, long>(progress, (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds);
					AchievementVersions[userId] = AchievementVersions.ContainsKey(userId) ? AchievementVersions[userId] + 1 : 1;
				}
				return new Channel.SetAchievementProgressResult { Achievement = achievement(userId, definition), CompletedNow = current < definition.ProgressGoal && progress >= definition.ProgressGoal };
			}
		}

		private string achievementVersion(string userId) {
			return AchievementVersions.ContainsKey(userId) ? AchievementVersions[userId].ToString() : "0";
		}

		private KeyValuePair<uint, long> progressOf(string userId, string achievementId) {
			if (!AchievementProgress.ContainsKey(userId)) AchievementProgress[userId] = new Dictionary<string, KeyValuePair<uint, long>>();
			KeyValuePair<uint, long> progress;
			AchievementProgress[userId].TryGetValue(achievementId, out progress);
			return progress;
		}

		private List<Channel.Achievement> achievementsOf(string userId) {
			return Settings.Achievements.ConvertAll(definition => achievement(userId, definition));
		}

		private Channel.Achievement achievement(string userId, Channel.Achievement definition) {
			var progress = progressOf(userId, definition.Identifier);
			return new Channel.Achievement {
				Identifier = definition.Identifier, Title = definition.Title, Description = definition.Description, ImageUrl = definition.ImageUrl,
				ProgressGoal = definition.ProgressGoal, Progress = progress.Key, LastUpdated = progress.Value
			};
		}
	}
}
