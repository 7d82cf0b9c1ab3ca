using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Client-side copy of the current user's achievements, kept in step with the server through a
	/// version string. Progress changes replace the changed achievement in the copy.
	/// </summary>
	internal class AchievementsImpl : Achievements
	{
		private Channel channel;
		private string version;
		private Achievement[] myAchievements;

		public override event AchievementCompletedEventHandler OnCompleted;

		public AchievementsImpl(Channel channel)
		{
			this.channel = channel;
		}

		public override Achievement[] MyAchievements
		{
			get
			{
				if (myAchievements == null) { throw notLoaded(); }
				return myAchievements;
			}
		}

		public override Achievement Get(string achievementId)
		{
			if (myAchievements == null) { throw notLoaded(); }
			return Array.Find(myAchievements, a => a.Id == achievementId);
		}

		/// <summary>
		/// Sends the held version; the list is rebuilt only when the reply's version differs, so
		/// the server need not resend an unchanged list.
		/// </summary>
		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.AchievementsRefresh(version, output =>
			{
				if (myAchievements == null || version != output.Version)
				{
					version = output.Version;
					myAchievements = convert(output.Achievements);
				}
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		/// <summary>
		/// A user the reply leaves out is left out of the result too.
		/// </summary>
		public override void Load(string[] userIds, Callback<Dictionary<string, Achievement[]>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.AchievementsLoad(userIds == null ? new List<string>() : new List<string>(userIds), output =>
			{
				var result = new Dictionary<string, Achievement[]>();
				if (output != null)
				{
					foreach (var user in output)
					{
						result[user.UserId] = convert(user.Achievements);
					}
				}
				if (successCallback != null) { successCallback(result); }
			}, errorCallback);
		}

		public override void ProgressSet(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.AchievementsProgressSet(achievementId, progress, output => changed(output.Achievement, output.CompletedNow, successCallback), errorCallback);
		}

		public override void ProgressAdd(string achievementId, int progressDelta, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.AchievementsProgressAdd(achievementId, progressDelta, output => changed(output.Achievement, output.CompletedNow, successCallback), errorCallback);
		}

		public override void ProgressMax(string achievementId, int progress, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.AchievementsProgressMax(achievementId, progress, output => changed(output.Achievement, output.CompletedNow, successCallback), errorCallback);
		}

		public override void ProgressComplete(string achievementId, Callback<Achievement> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.AchievementsProgressComplete(achievementId, output => changed(output.Achievement, output.CompletedNow, successCallback), errorCallback);
		}

		/// <summary>
		/// Puts the changed achievement in place of the held one with the same id (or adds it),
		/// raises OnCompleted when this change completed it, then reports it to the caller.
		/// </summary>
		private void changed(Channel.Achievement message, bool completedNow, Callback<Achievement> successCallback)
		{
			Achievement achievement = message == null ? null : new Achievement(message);
			if (achievement != null && myAchievements != null)
			{
				var list = new List<Achievement>(myAchievements);
				int index = list.FindIndex(a => a.Id == achievement.Id);
				if (index >= 0) { list[index] = achievement; } else { list.Add(achievement); }
				myAchievements = list.ToArray();
			}
			if (completedNow && achievement != null)
			{
				var handler = OnCompleted;
				if (handler != null) { handler(this, achievement); }
			}
			if (successCallback != null) { successCallback(achievement); }
		}

		private static Achievement[] convert(List<Channel.Achievement> achievements)
		{
			var list = new List<Achievement>();
			if (achievements != null)
			{
				foreach (var achievement in achievements)
				{
					list.Add(new Achievement(achievement));
				}
			}
			return list.ToArray();
		}

		private static PlayerIOError notLoaded()
		{
			return new PlayerIOError(ErrorCode.GeneralError, "Cannot access achievements before Refresh() has been called.");
		}
	}
}
