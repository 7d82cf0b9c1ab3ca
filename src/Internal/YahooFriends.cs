/*
 * Keeps a loaded snapshot of the user's Yahoo friends and blocked user ids, and opens related
 * dialogs over the channel. Refreshed must run before Friends, IsFriend or IsBlocked; until then
 * their data is null and they throw a not-loaded error. The dialog methods end by invoking the
 * caller's callback, in some cases after first reloading through yahoo.Refresh.
 */
using System.Collections.Generic;
using PlayerIOClient.Internal;
using PlayerIOClient;

namespace PlayerIOClient.Internal
{
	internal class YahooFriends : YahooRelations
	{
		internal Channel Channel;
		private Yahoo yahoo;
		private YahooProfile[] friends;
		private Dictionary<string, bool> friendLookup;
		private Dictionary<string, bool> blockedLookup;

		public YahooFriends(Channel channel, Yahoo yahoo)
		{
			this.Channel = channel;
			this.yahoo = yahoo;
		}
		
		/// <summary>
		/// Builds new lookup tables from a refresh result and replaces the whole dictionaries
		/// rather than clearing them. Dictionary.Add throws on a duplicate key, so a repeated
		/// friend id stops this after friends is assigned, and friendLookup keeps its earlier
		/// value.
		/// </summary>
		internal void Refreshed(Channel.SocialRefreshSuccess content)
		{
			// A null Friends list converts to an empty array, which still counts as loaded.
			friends = YahooUtility.ConvertToArray(content.Friends, delegate(Channel.SocialNetworkProfile f) { return new YahooFriendProfile(f); });

			var dictionary = new Dictionary<string, bool>();
			foreach (var friendRel in friends)
			{
				dictionary.Add(friendRel.UserId, true);
			}
			this.friendLookup = dictionary;

			var buser = new Dictionary<string, bool>();
			// A null Blocked list leaves an empty table, so IsBlocked then returns false instead
			// of throwing.
			if (content.Blocked != null)
			{
				foreach (var user in content.Blocked)
				{
					buser.Add(user, true);
				}
			}
			this.blockedLookup = buser;
		}

		public override YahooProfile[] Friends
		{
			get 
			{
				if (friends == null)
				{
					throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access friends before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
				}
				return friends;
			} 
		}

		public override bool IsFriend(string userId)
		{
			if (friendLookup == null)
			{
				throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access friends before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
			}
			return friendLookup.ContainsKey(userId);
		}

		public override bool IsBlocked(string userId)
		{
			if (blockedLookup == null)
			{
				throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access blocked users before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
			}
			return blockedLookup.ContainsKey(userId);
		}

		public override void ShowRequestFriendshipDialog(string userId, Callback closedCallback)
		{
			YahooImpl.ShowDialog("requestfriendship", new Dictionary<string, string> { { "userId", userId } }, this.Channel,
				result => { if (closedCallback != null) closedCallback(); });
		}

		public override void ShowRequestBlockUserDialog(string userId, Callback closedCallback)
		{
			YahooImpl.ShowDialog("requestblockuser", new Dictionary<string, string> { { "userId", userId } }, this.Channel,
				result =>
				{
					// The dialog result is ignored, and both lists are reloaded every time. The
					// callback runs after that reload, whether it succeeds or fails.
					yahoo.Refresh(() => {if (closedCallback != null) closedCallback();}, (a) => {if (closedCallback != null) closedCallback();});
				});
		}

		public override void ShowFriendsManager(Callback closedCallback)
		{
			// A reload happens before the callback only when the result contains an "updated" key;
			// otherwise the callback runs at once.
			YahooImpl.ShowDialog("friendsmanager", new Dictionary<string, string>(), this.Channel, 
				result => { if (result.ContainsKey("updated")) yahoo.Refresh(() => {if (closedCallback != null) closedCallback();}, (a) => {if (closedCallback != null) closedCallback();}); 
						    else { if (closedCallback != null) closedCallback(); } });
		}

		public override void ShowBlockedUsersManager(Callback closedCallback)
		{
			// Same flow as the friends manager: reload only on "updated", and the callback runs
			// after either outcome.
			YahooImpl.ShowDialog("blockedusersmanager", new Dictionary<string, string>(), this.Channel,
				result => { if (result.ContainsKey("updated")) yahoo.Refresh(() => {if (closedCallback != null) closedCallback();}, (a) => {if (closedCallback != null) closedCallback();}); 
						    else { if (closedCallback != null) closedCallback(); } });
		}
	}
}
