// Stand-in for the game backend: the Yahoo social network (SocialRefresh 601, SocialLoadProfiles 604),
// answered from the profiles, friends and blocked users that BackendSettings keeps per user.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	/// <summary>A social-network user's profile.</summary>
	public class SocialProfile {
		public string DisplayName, AvatarUrl, CountryCode;
		public DateTime LastOnline;
	}

	public partial class BackendServer {
		/// <summary>
		/// Only social-network sessions (Authenticate with a userToken) reach the social network.
		/// 601 gives the user's profile, the profiles of their friends and their blocked user ids;
		/// 604 gives the profiles of the known ones among the asked user ids, in the order asked.
		/// </summary>
		private void RegisterYahoo() {
			On<Channel.SocialRefreshArguments, Channel.SocialRefreshSuccess>(601, (session, args) => {
				var userId = requireSocial(session).UserId;
				lock (Settings) return new Channel.SocialRefreshSuccess {
					MyProfile = socialProfile(userId),
					Friends = socialList(Settings.SocialFriends, userId).ConvertAll(socialProfile),
					Blocked = socialList(Settings.SocialBlocked, userId)
				};
			});
			On<Channel.SocialLoadProfilesArguments, Channel.SocialLoadProfilesSuccess>(604, (session, args) => {
				requireSocial(session);
				var profiles = new List<Channel.SocialNetworkProfile>();
				lock (Settings) foreach (var userId in args.UserIds ?? new List<string>())
					if (Settings.SocialProfiles.ContainsKey(userId)) profiles.Add(socialProfile(userId));
				return new Channel.SocialLoadProfilesSuccess { Profiles = profiles };
			});
		}

		private static Session requireSocial(Session session) {
			if (!Require(session).IsSocialNetworkUser) throw new BackendError(ErrorCode.AccessDenied, "Not signed in as a social-network user");
			return session;
		}

		private static List<string> socialList(Dictionary<string, List<string>> lists, string userId) {
			List<string> list;
			return lists.TryGetValue(userId, out list) ? new List<string>(list) : new List<string>();
		}

		/// <summary>The user's profile; a user with no profile set has only a user id.</summary>
		private Channel.SocialNetworkProfile socialProfile(string userId) {
			SocialProfile p;
			if (!Settings.SocialProfiles.TryGetValue(userId, out p)) p = new SocialProfile();
			return new Channel.SocialNetworkProfile {
				UserId = userId, DisplayName = p.DisplayName, AvatarUrl = p.AvatarUrl,
				LastOnline = p.LastOnline == default(DateTime) ? 0 : (long)(p.LastOnline.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds,
				CountryCode = p.CountryCode
			};
		}
	}
}
