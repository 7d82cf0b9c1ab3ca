using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>
	/// The achievements of the game and the current user's progress in each. MyAchievements and
	/// Get read what the last Refresh brought back, kept up to date by the progress changes.
	/// </summary>
	public abstract class Achievements
	{
		/// <summary>
		/// Raised when a progress change made through this object completes an achievement.
		/// </summary>
		public abstract event AchievementCompletedEventHandler OnCompleted;

		/// <summary>
		/// The current user's achievements. Reading it before a Refresh throws.
		/// </summary>
		public abstract Achievement[] MyAchievements { get; }

		/// <summary>
		/// Returns the achievement with the given id, or null when there is none. Throws before a
		/// Refresh.
		/// </summary>
		public abstract Achievement Get(string achievementId);

		/// <summary>
		/// Reads the current user's achievements.
		/// </summary>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Reads other users' achievements; the result maps each user id to that user's
		/// achievements.
		/// </summary>
		public abstract void Load(string[] userIds, Callback<Dictionary<string, Achievement[]>> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sets the progress of an achievement to the given value.
		/// </summary>
		public abstract void ProgressSet(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Adds the given delta, which may be negative, to the progress of an achievement.
		/// </summary>
		public abstract void ProgressAdd(string achievementId, int progressDelta, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sets the progress of an achievement to the given value if that is more than the current
		/// progress.
		/// </summary>
		public abstract void ProgressMax(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sets the progress of an achievement to its goal, completing it.
		/// </summary>
		public abstract void ProgressComplete(string achievementId, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// The short overloads pass null for the callbacks they leave out.
		/// </summary>
		public void Refresh() { Refresh(null, null); }
		public void Refresh(Callback successCallback) { Refresh(successCallback, null); }
		public void Load(string[] userIds, Callback<Dictionary<string, Achievement[]>> successCallback) { Load(userIds, successCallback, null); }
		public void ProgressSet(string achievementId, int progress) { ProgressSet(achievementId, progress, null, null); }
		public void ProgressSet(string achievementId, int progress, Callback<Achievement> successCallback) { ProgressSet(achievementId, progress, successCallback, null); }
		public void ProgressAdd(string achievementId, int progressDelta) { ProgressAdd(achievementId, progressDelta, null, null); }
		public void ProgressAdd(string achievementId, int progressDelta, Callback<Achievement> successCallback) { ProgressAdd(achievementId, progressDelta, successCallback, null); }
		public void ProgressMax(string achievementId, int progress) { ProgressMax(achievementId, progress, null, null); }
		public void ProgressMax(string achievementId, int progress, Callback<Achievement> successCallback) { ProgressMax(achievementId, progress, successCallback, null); }
		public void ProgressComplete(string achievementId) { ProgressComplete(achievementId, null, null); }
		public void ProgressComplete(string achievementId, Callback<Achievement> successCallback) { ProgressComplete(achievementId, successCallback, null); }
	}

	/// <summary>
	/// One achievement and a user's progress in it.
	/// </summary>
	public class Achievement
	{
		public string Id { get; private set; }
		public string Title { get; private set; }
		public string Description { get; private set; }
		public string ImageUrl { get; private set; }

		/// <summary>
		/// The progress at which the achievement is completed.
		/// </summary>
		public uint ProgressGoal { get; private set; }

		public uint Progress { get; private set; }

		/// <summary>
		/// When the progress last changed (UTC).
		/// </summary>
		public DateTime LastUpdated { get; private set; }

		/// <summary>
		/// True once Progress has reached ProgressGoal.
		/// </summary>
		public bool Completed { get { return Progress >= ProgressGoal; } }

		internal Achievement(Channel.Achievement achievement)
		{
			Id = achievement.Identifier;
			Title = achievement.Title;
			Description = achievement.Description;
			ImageUrl = achievement.ImageUrl;
			ProgressGoal = achievement.ProgressGoal;
			Progress = achievement.Progress;
			LastUpdated = UnixTimeConverter.FromMilliUnixTime(achievement.LastUpdated);
		}
	}
}
